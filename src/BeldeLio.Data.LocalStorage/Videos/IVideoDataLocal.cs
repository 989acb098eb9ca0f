/*
 * Declares local file operations for videos and their preview images: folder creation, copying,
 * deletion and image saving.
 */
using BeldeLio.Core.Videos;

namespace BeldeLio.Data.LocalStorage.Videos
{
    public interface IVideoDataLocal
    {
        string Sauvegarde(string __urlVideoTemporaire, string __urlDossierSauvegarde, string __extensionTypeVideo);

        void CreationDossier(string __urlDossierSauvegarde);

        void Suppression(string __urlVideo);

        /// <summary>
        /// Implementations return the given VideoMobile, with ImagePath set once the image file
        /// exists.
        /// </summary>
        VideoMobile SauvegardeImage(VideoMobile __videoMobile, string __urlImage, string __urlDossierSauvegarde, string __extensionTypeImage);
    }
}
