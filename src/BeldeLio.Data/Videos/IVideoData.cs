/*
 * Declares the video data contract that VideoData implements. Read methods return arrays of
 * VideoMobile for a user, and save and delete methods cover video files, thumbnails and stored
 * rows. Server-facing operations follow one shape: an On...Completed event, a call, and a handler
 * taking (sender, EventArgs).
 */
using System;
using BeldeLio.Core.Videos;
using BeldeLio.SrvMetier.Core.Videos;

namespace BeldeLio.Data.Videos
{
    /// <summary>
    /// In VideoData, Dispose only clears references to its helpers and to the current video.
    /// </summary>
    public interface IVideoData : IDisposable
    {
        VideoMobile GetVideoInterne(int __ID);
        void CreationDossier(string __urlDossierSauvegarde);
        VideoMobile[] GetVideosInternes(int __utilisateurId);
        VideoMobile[] GetVideosEnvoiEnCours(int __utilisateurId);
        VideoMobile[] GetVideosEnvoyees(int __utilisateurId);

        /// <summary>
        /// In VideoData this is a single SQLite call with no server traffic.
        /// </summary>
        void InitilisationVideoEnvoiEnCours();

        string SauvegardeVideoLocal(string __urlVideoTemporaire, string __urlDossierSauvegarde, string __extensionTypeVideo);
        void SauvegardeDonneesVideoLocal(VideoMobile __videoMobile);
        event EventHandler OnSupprimerVideoCompleted;
        void SupprimerVideo(VideoMobile __videoMobile);
        /// <summary>
        /// In VideoData this handler runs when the server delete finishes, and it raises
        /// OnSupprimerVideoCompleted.
        /// </summary>
        void videoDataWCF_OnDeleteVideoCompleted(object sender, EventArgs e);
        void SuppressionVideoLocal(VideoMobile __videoMobile);
        void SuppressionVideoMobileLocalComplete(VideoMobile __videoMobile);
        /// <summary>
        /// In VideoData this deletes the folder's top-level files and the folder itself, then
        /// clears the video table even if the folder was absent.
        /// </summary>
        void SuppressionFichiersLocauxEtVidageBaseSQLite(string __urlDossierSauvegarde);
        event EventHandler OnNombreVideosModifieCompleted;
        void NombreVideosModifie(int __utilisateurId);
        void NombreVideosModifieCompleted(object sender, EventArgs e);
        event EventHandler OnSaveVideoCompleted;
        void SaveVideo(VideoMobile __videoMobile);
        void SaveVideoCompleted(object sender, EventArgs e);
        event EventHandler OnGetVideosCompleted;
        void GetVideos(int __utilisateurId);
        void GetVideosCompleted(object sender, EventArgs e);

        /// <summary>
        /// Unlike SauvegardeVideoLocal, this returns a VideoMobile, namely the result of the file
        /// helper's SauvegardeImage.
        /// </summary>
        VideoMobile SauvegardeImageLocal(VideoMobile __videoMobile, string __urlImage, string __urlDossierSauvegarde, string __extensionTypeImage);
    }
}
