using System;

using Android.Graphics;

using BeldeLio.Core.Videos;

namespace BeldeLio.Data.LocalStorage.Videos
{
    public class VideoDataLocal : IVideoDataLocal
    {
        public VideoDataLocal()
        { 
        }

        #region IVideoDataLocal

        public string Sauvegarde(string __urlVideoTemporaire, string __urlDossierSauvegarde, string __extensionTypeVideo)
        {
            // Creation du dossier de sauvegarde des vidéos chargées
            CreationDossier(__urlDossierSauvegarde);

            // The file name is the current date and time, so two saves within the same second get
            // the same path and the earlier copy is deleted.
            string urlSauvegarde = System.IO.Path.Combine(__urlDossierSauvegarde, DateTime.Now.ToString("yyyyMMdd_HHmmss") + __extensionTypeVideo);

            // On supprime la vidéo si elle existe déjà
            Suppression(urlSauvegarde);

            // Copie de la vidéo vers le dossier
            System.IO.File.Copy(__urlVideoTemporaire, urlSauvegarde);

            return urlSauvegarde;
        }

        public void CreationDossier(string __urlDossierSauvegarde)
        {
            if (!System.IO.Directory.Exists(__urlDossierSauvegarde))
            {
                System.IO.Directory.CreateDirectory(__urlDossierSauvegarde);
            }
        }

        public void Suppression(string __urlVideo)
        {   
            if (System.IO.File.Exists(__urlVideo))
            {
                System.IO.File.Delete(__urlVideo);
            }
        }

        public VideoMobile SauvegardeImage(VideoMobile __videoMobile, string __urlImage, string __urlDossierSauvegarde, string __extensionTypeImage)
        {
            // Creation du dossier de sauvegarde des images
            CreationDossier(__urlDossierSauvegarde);

            // Names the image after UrlVimeo, so a second save for the same video replaces the
            // earlier image.
            string urlSauvegarde = System.IO.Path.Combine(__urlDossierSauvegarde, __videoMobile.UrlVimeo + __extensionTypeImage);

            // On supprime l'image si elle existe déjà
            Suppression(urlSauvegarde);

            return CopyImageWebOnDisk(__videoMobile, __urlImage, urlSauvegarde);
        }

        private VideoMobile CopyImageWebOnDisk(VideoMobile __videoMobile, string __urlImage, string __urlSauvegarde)
        {
            // On vérifie si le chemin du fichier est libre
            if (System.IO.File.Exists(__urlSauvegarde))
            {
                System.IO.File.Delete(__urlSauvegarde);
            }
            // Creates an empty file and disposes it at once so the handle is released before the
            // Java stream opens the path.
            System.IO.File.Create(__urlSauvegarde).Dispose();

            // Android
            var fos = new Java.IO.FileOutputStream(__urlSauvegarde);
            // Writes the raw ImagePreview bytes unchanged; nothing here decodes or compresses
            // them.
            fos.Write(__videoMobile.ImagePreview);
            fos.Close();

            // ImagePath is set only when the file exists after writing; otherwise the object comes
            // back with its earlier path.
            if (System.IO.File.Exists(__urlSauvegarde))
            {
                __videoMobile.ImagePath = __urlSauvegarde;
            }
            
            return __videoMobile;
        }

        /// <summary>
        /// Returns the same object untouched.
        /// </summary>
        private VideoMobile CompressionThumbnailVimeoiOS(VideoMobile __videoMobile)
        {
            return __videoMobile;
        }



        #endregion
    }
}
