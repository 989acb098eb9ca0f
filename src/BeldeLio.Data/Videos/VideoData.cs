/*
 * Implements the video contract by combining file helpers from FactoryDataLocal, a SQLite store
 * created and disposed per call, and service clients from FactoryDataWCF. Each server operation
 * subscribes a handler on a fresh client and starts an async call. The handler then raises this
 * class's public event, passing an Exception as sender on failure and the result otherwise.
 * SaveVideo and SupprimerVideo keep the video in _videoMobile so that their completion handlers
 * can update or delete it, and those handlers act on whatever the field holds when they run.
 * SaveVideo chains several steps: a local save, an upload, then a fetch of the user's server
 * videos to copy back the matching VideoId.
 */
using System;
using System.Collections.Generic;
using BeldeLio.Data.LocalStorage.Videos;
using BeldeLio.Data.Service;
using BeldeLio.Data.Service.Videos;
using BeldeLio.Core.Videos;
using BeldeLio.SrvMetier.Core.Videos;
using BeldeLio.Data.SQLite.Videos;
using BeldeLio.Data.Classes;
using BeldeLio.Data.Utilisateurs;
using BeldeLio.Data.LocalStorage;
using BeldeLio.Data.SQLite;
using System.IO;

namespace BeldeLio.Data.Videos
{
    public class VideoData : IVideoData, IDisposable
    {
        #region Variables
        private IVideoDataLocal _videoDataLocal;
        private IVideoDataWCF _videoDataWCF;

        /// <summary>
        /// Set by SaveVideo and SupprimerVideo and read by their completion handlers, because the
        /// service callbacks carry only a result and not the video.
        /// </summary>
        private VideoMobile _videoMobile;
        #endregion

        #region Constructeurs
        public VideoData()
        {
            _videoDataLocal = FactoryDataLocal.CreateVideoDataLocal();
            _videoDataWCF = FactoryDataWCF.CreateVideoDataWCF();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Only clears references. The per-call SQLite stores are disposed by their own using
        /// blocks, not here.
        /// </summary>
        public void Dispose()
        {
            _videoDataLocal = null;
            _videoDataWCF = null;
            _videoMobile = null;
        }
        #endregion

        #region GetVideo

        /// <summary>
        /// Opens a SQLite store for this one read and disposes it on return; every SQLite access in
        /// this class follows this pattern.
        /// </summary>
        public VideoMobile GetVideoInterne(int __ID)
        {
            using (IVideoDataSQLite videoDataLocal = FactoryDataSQLite.CreateVideoDataSQLite()) {
                return videoDataLocal.Get(__ID);
            }
        }

        #endregion

        #region CreationDossier
        public void CreationDossier(string __urlDossierSauvegarde)
        {
            IVideoDataLocal videoDataLocal = FactoryDataLocal.CreateVideoDataLocal();
            videoDataLocal.CreationDossier(__urlDossierSauvegarde);
        }
        #endregion

        #region GetVideos
        public VideoMobile[] GetVideosInternes(int __utilisateurId)
        {
            using (IVideoDataSQLite videoDataLocal = FactoryDataSQLite.CreateVideoDataSQLite()) {
                return videoDataLocal.GetVideosInternes(__utilisateurId);
            }
        }

        public VideoMobile[] GetVideosEnvoiEnCours(int __utilisateurId)
        {
            using (IVideoDataSQLite videoDataLocal = FactoryDataSQLite.CreateVideoDataSQLite()) {
                return videoDataLocal.GetVideosEnvoiEnCours(__utilisateurId);
            }
        }

        public VideoMobile[] GetVideosEnvoyees(int __utilisateurId)
        {
            using (IVideoDataSQLite videoDataLocal = FactoryDataSQLite.CreateVideoDataSQLite()) {
                return videoDataLocal.GetVideosEnvoyees(__utilisateurId);
            }
        }
        #endregion

        #region Nombre vidéo
        public event EventHandler OnNombreVideosModifieCompleted;
        /// <summary>
        /// Runs online only. It counts the user's videos in SQLite and sends that count to the
        /// server; for example, 3 rows for user 7 sends (7, 3). Offline nothing is sent and
        /// OnNombreVideosModifieCompleted is never raised.
        /// </summary>
        public void NombreVideosModifie(int __utilisateurId)
        {
            if (Connectivite.ConnexionInternetEtablie())
            {
                IVideoDataWCF videoDataWCF = FactoryDataWCF.CreateVideoDataWCF();
                int nombre = 0;
                using (IVideoDataSQLite videoDataLocal = FactoryDataSQLite.CreateVideoDataSQLite())
                {
                    nombre = videoDataLocal.GetNombreVideos(__utilisateurId);
                }
                // The handler is subscribed before the async call starts, so the completion cannot
                // arrive unhandled.
                videoDataWCF.OnNombreVideosModifieCompleted += NombreVideosModifieCompleted;
                videoDataWCF.NombreVideosModifieAsync(__utilisateurId, nombre);
            }
        }

        /// <summary>
        /// An Exception sender is forwarded unchanged. Any other sender is cast to Boolean and
        /// forwarded, so a sender of another type makes the cast throw.
        /// </summary>
        public void NombreVideosModifieCompleted(object sender, EventArgs e)
        {
            if (sender is Exception)
            {
                if (OnNombreVideosModifieCompleted != null)
                    OnNombreVideosModifieCompleted(sender, e);
            }
            else
            {
                Boolean reponse = (Boolean)sender;
                if (OnNombreVideosModifieCompleted != null)
                    OnNombreVideosModifieCompleted(reponse, e);
            }
        }
        #endregion

        #region VideoEnvoiEnCoursVersEnAttente
        /// <summary>
        /// Makes one SQLite call that moves the rows in the send-in-progress state to the waiting
        /// state; no server call is made.
        /// </summary>
        public void InitilisationVideoEnvoiEnCours()
        {
            using (IVideoDataSQLite videoDataLocal = FactoryDataSQLite.CreateVideoDataSQLite())
            {
                videoDataLocal.PassageVideoEnvoiEnCoursVersEnAttente();
            }
        }
        #endregion

        #region SauvegardeVideoLocal

        public string SauvegardeVideoLocal(string __urlVideoTemporaire, string __urlDossierSauvegarde, string __extensionTypeVideo)
        {
            // Replaces the field with a fresh helper before each save.
            _videoDataLocal = FactoryDataLocal.CreateVideoDataLocal();
            return _videoDataLocal.Sauvegarde(__urlVideoTemporaire, __urlDossierSauvegarde, __extensionTypeVideo);
        }

        public VideoMobile SauvegardeImageLocal(VideoMobile __videoMobile, string __urlImage, string __urlDossierSauvegarde, string __extensionTypeImage)
        {
            IVideoDataLocal videoDataLocal = FactoryDataLocal.CreateVideoDataLocal();
            return videoDataLocal.SauvegardeImage(__videoMobile, __urlImage, __urlDossierSauvegarde, __extensionTypeImage);
        }

        /// <summary>
        /// SaveVideo and its completion handlers call this again after each change to EtatVideo or
        /// VideoId, so one upload can rewrite the row up to three times.
        /// </summary>
        public void SauvegardeDonneesVideoLocal(VideoMobile __videoMobile)
        {
            using (IVideoDataSQLite videoDataLocal = FactoryDataSQLite.CreateVideoDataSQLite())
            {
                    videoDataLocal.SaveParUrlVimeo(__videoMobile);
            }
        }
        #endregion

        #region SupprimerVideo
        public event EventHandler OnSupprimerVideoCompleted;
        /// <summary>
        /// Deletes on the server first. The SQLite row and the local files are removed only later,
        /// in the completion handler.
        /// </summary>
        public void SupprimerVideo(VideoMobile __videoMobile)
        {
            _videoMobile = __videoMobile;
            IVideoDataWCF videoDataWCF = FactoryDataWCF.CreateVideoDataWCF();
            videoDataWCF.OnDeleteVideoCompleted += new System.EventHandler(videoDataWCF_OnDeleteVideoCompleted);
            videoDataWCF.DeleteVideoAsync(ConvertisseursVideoMobile.ConvertionVideoMobileEnVideo(__videoMobile));
        }

        /// <summary>
        /// A Boolean true deletes the SQLite row of _videoMobile, then its thumbnail and local
        /// video file. A false answer leaves everything local in place. In both Boolean cases the
        /// answer is raised as sender.
        /// </summary>
        public void videoDataWCF_OnDeleteVideoCompleted(object sender, EventArgs e)
        {
            if (sender is Exception)
            {
                if (OnSupprimerVideoCompleted != null)
                    OnSupprimerVideoCompleted(sender, e);
            }
            else
            {
                Boolean reponse = (Boolean)sender;
                if (reponse == true)
                {
                    using (IVideoDataSQLite videoDataLocal = FactoryDataSQLite.CreateVideoDataSQLite())
                    {
                        videoDataLocal.Delete(_videoMobile);
                    }
                    SuppressionVideoLocal(_videoMobile);
                }

                if (OnSupprimerVideoCompleted != null)
                    OnSupprimerVideoCompleted(reponse, e);
            }
        }

        /// <summary>
        /// Removes the thumbnail at ImagePath when present, then asks the file helper to remove
        /// UrlInterne; the database is not touched.
        /// </summary>
        public void SuppressionVideoLocal(VideoMobile __videoMobile)
        {
            IVideoDataLocal videoDataLocal = FactoryDataLocal.CreateVideoDataLocal();

            SuppressionCaptureEcran(__videoMobile.ImagePath);
            videoDataLocal.Suppression(__videoMobile.UrlInterne);
        }

        /// <summary>
        /// File.Exists returns false for a null or missing path, so a video without a thumbnail is
        /// skipped instead of making File.Delete throw.
        /// </summary>
        private void SuppressionCaptureEcran(string __urlCaptureEcran)
        {
            if (System.IO.File.Exists(__urlCaptureEcran))
            {
                System.IO.File.Delete(__urlCaptureEcran);
            }
        }

        /// <summary>
        /// Removes a video locally without any server call: the SQLite row first, then the files.
        /// The second SuppressionCaptureEcran finds the thumbnail already gone and does nothing.
        /// </summary>
        public void SuppressionVideoMobileLocalComplete(VideoMobile __videoMobile)
        {
            using (IVideoDataSQLite videoDataLocal = FactoryDataSQLite.CreateVideoDataSQLite())
            {
                videoDataLocal.Delete(__videoMobile);
            }
            SuppressionVideoLocal(__videoMobile);
            SuppressionCaptureEcran(__videoMobile.ImagePath);
        }

        /// <summary>
        /// Only top-level files are deleted, and Directory.Delete without recursion needs an empty
        /// folder. A subfolder therefore makes it throw before the database is cleared.
        /// </summary>
        public void SuppressionFichiersLocauxEtVidageBaseSQLite(string __urlDossierSauvegarde)
        {
            //Supprimer le dossier sur le local Si il existe
            if (Directory.Exists(__urlDossierSauvegarde))
            {
                foreach (string fichierEnCours in Directory.EnumerateFiles 
                    (__urlDossierSauvegarde))
                {
                    File.Delete(fichierEnCours);
                }
                Directory.Delete(__urlDossierSauvegarde);
            }

            //Vider la BDD
            using (IVideoDataSQLite videoDataLocal = FactoryDataSQLite.CreateVideoDataSQLite())
            {
                // Runs whether or not the folder existed.
                videoDataLocal.DeleteAllItems();
            }
        }
        #endregion

        #region SaveVideo
        public event EventHandler OnSaveVideoCompleted;
        /// <summary>
        /// Offline, nothing is saved at all, not even locally, and no event is raised. Online, the
        /// local row is saved first and only a video in the EnvoiTermine state is uploaded.
        /// </summary>
        public void SaveVideo(VideoMobile __videoMobile)
        {            
            // The client is created here, but the handler is subscribed only on the upload path
            // below.
            IVideoDataWCF videoDataWCF = FactoryDataWCF.CreateVideoDataWCF();
            if (Connectivite.ConnexionInternetEtablie())
            {
                // Stored before the upload so that SaveVideoCompleted and the VideoId lookup can
                // update this same instance.
                _videoMobile = __videoMobile;
                SauvegardeDonneesVideoLocal(_videoMobile);
                // For any other state, SaveVideo returns after the local save without raising
                // OnSaveVideoCompleted.
                if (_videoMobile.EtatVideo == EnumRetourEnvoiVideo.EnvoiTermine)
                {
                    //Enregistrer la vidéo sur le serveur
                    videoDataWCF.OnSaveVideoCompleted += new System.EventHandler(SaveVideoCompleted);
                    Video video = ConvertisseursVideoMobile.ConvertionVideoMobileEnVideo(__videoMobile);
                    videoDataWCF.SaveVideoAsync(video);
                }
            }
        }

        /// <summary>
        /// A false answer marks the stored video as Erreur and saves it locally without raising
        /// OnSaveVideoCompleted. A true answer goes on to fetch the server id, and the event is
        /// raised only after that lookup. An Exception is forwarded as sender.
        /// </summary>
        public void SaveVideoCompleted(object sender, EventArgs e)
        {
            if (sender is Exception)
            {
                if (OnSaveVideoCompleted != null)
                    OnSaveVideoCompleted(sender, e);
            }
            else
            {
                Boolean reponse = (Boolean)sender;
                if (reponse == false)
                {
                    _videoMobile.EtatVideo = EnumRetourEnvoiVideo.Erreur;
                    SauvegardeDonneesVideoLocal(_videoMobile);
                }
                else
                {
                    RecuperationVideoId();
                }
            }
        }

        /// <summary>
        /// The save answer is only a Boolean, so the user's server video list is fetched and
        /// matched by UrlVimeo to learn the new id.
        /// </summary>
        private void RecuperationVideoId()
        {
            IVideoDataWCF videoDataWCF = FactoryDataWCF.CreateVideoDataWCF();
            videoDataWCF.OnGetVideosByUtilisateurIdCompleted += new System.EventHandler(GetVideosPourRecuperationVideoIdCompleted);
            videoDataWCF.GetVideosByUtilisateurIdAsync(_videoMobile.UtilisateurId);
        }

        /// <summary>
        /// Each entry whose UrlVimeo matches has its VideoId copied and the row saved again, so
        /// with duplicates the last one wins: for matches with ids 5 then 9, VideoId ends as 9.
        /// With no match or a null list, the event still fires with _videoMobile unchanged.
        /// </summary>
        public void GetVideosPourRecuperationVideoIdCompleted(object sender, EventArgs e)
        {
            if (sender is Exception)
            {
                if (OnSaveVideoCompleted != null)
                    OnSaveVideoCompleted(sender, e);
            }
            else
            {
                List<Video> videos = sender as List<Video>;
                if (videos != null)
                {
                    foreach (Video video in videos)
                    {
                        if (video.UrlVimeo == _videoMobile.UrlVimeo)
                        {
                            _videoMobile.VideoId = video.VideoId;
                            SauvegardeDonneesVideoLocal(_videoMobile);                            
                        }
                    }
                }

                if (OnSaveVideoCompleted != null)
                    OnSaveVideoCompleted(_videoMobile, e);
            }
        }
        #endregion

        #region GetVideos
        public event EventHandler OnGetVideosCompleted;

        /// <summary>
        /// Runs online only; offline there is no request and no event.
        /// </summary>
        public void GetVideos(int __utilisateurId)
        {
            IVideoDataWCF videoDataWCF = FactoryDataWCF.CreateVideoDataWCF();
            if (Connectivite.ConnexionInternetEtablie())
            {
                videoDataWCF.OnGetVideosByUtilisateurIdCompleted += new System.EventHandler(GetVideosCompleted);
                videoDataWCF.GetVideosByUtilisateurIdAsync(__utilisateurId);
            }
        }

        /// <summary>
        /// Converts each server Video to a VideoMobile. A null or non-list sender yields an empty
        /// list, so subscribers receive either an Exception or a List&lt;VideoMobile&gt;, never
        /// null.
        /// </summary>
        public void GetVideosCompleted(object sender, EventArgs e)
        {
            if (sender is Exception)
            {
                if (OnGetVideosCompleted != null)
                    OnGetVideosCompleted(sender, e);
            }
            else
            {
                List<VideoMobile> liste = new List<VideoMobile>();
                List<Video> videos = sender as List<Video>;
                if (videos != null)
                {
                    foreach (Video video in videos)
                    {
                        liste.Add(ConvertisseursVideoMobile.ConvertionVideoEnVideoMobile(video));
                    }
                }

                if (OnGetVideosCompleted != null)
                    OnGetVideosCompleted(liste, e);
            }
        }
        #endregion
    }
}
