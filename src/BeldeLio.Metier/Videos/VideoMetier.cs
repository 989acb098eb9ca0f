/*
 * Business layer for a user's videos, sitting between the screens, the data layer and a Vimeo
 * client. Each operation creates its own IVideoData or IVideoVimeo from the factories, mostly
 * inside a using block. An upload stores a local record as VideoEnAttente before sending and
 * rewrites it once the send completes, so a cut-off transfer stays pending in local storage.
 * Remote results arrive through handlers subscribed on the data objects. Those handlers use fields
 * set by the caller (user id, folder) and shared ContextMetier flags and counters, then relay the
 * results through this class's public events.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using System.IO;
using System.Linq;
using System.Net;

using BeldeLio.Metier.Videos;
using BeldeLio.Data.Classes;
using BeldeLio.Data;
using BeldeLio.Data.Videos;
using BeldeLio.Core.Videos;
using BeldeLio.VimeoAPI;
using BeldeLio.VimeoAPI.Videos;
using BeldeLio.iOS.Metier.Classes;

namespace BeldeLio.Metier.Videos
{
    public class VideoMetier : IVideoMetier, IDisposable
    {
        #region Variables privées.

        private Int32 _nbrErreurEnvoiVimeo;
        /// <summary>
        /// User whose list GetVideos last asked for; the GetVideos completion handler reads it, so
        /// it must be set before the server fetch starts.
        /// </summary>
        private Int32 _idUtilisateurCourant;
        /// <summary>
        /// Save folder from the last GetVideos call, where RecuperationVideos writes the images of
        /// server videos.
        /// </summary>
        private String _urlDossierSauvegarde;
        private String _extensionTypeVideo;
        /// <summary>
        /// Set false before a server fetch so that RecuperationVideos, called from the completion
        /// handler, adds the server list rather than the locally stored sent videos.
        /// </summary>
        private Boolean _flagAfficherListeVideosInternes;
        /// <summary>
        /// True only during ModificationVideo, so that SaveVideoCompleted does not mark the list
        /// for refresh.
        /// </summary>
        private Boolean _flagModificationVideo;
        /// <summary>
        /// Static and volatile: one stop request is seen by every instance and by upload code on
        /// any thread.
        /// </summary>
        private static volatile Boolean _flagThreadDoitSArreter;
        #endregion

        #region Events Architecture tierce

        // Events Architecture Tierce
        public event EventHandler OnByteVideoEnvoye;
        public event EventHandler OnVideoEnvoye;
        #endregion

        #region Thread

        /// <summary>
        /// Stores the flag for EnvoyerVideoEnregistre and passes it to a new Vimeo client, which is
        /// disposed right after. While the flag is true, each EnvoyerVideoEnregistre call returns
        /// ArretThread without opening the file, until false is set again.
        /// </summary>
        public void ThreadDoitSArreter(Boolean __flag)
        {
            _flagThreadDoitSArreter = __flag;
            using (IVideoVimeo videoVimeo = FactoryVimeo.CreateVideoVimeo())
            {
                videoVimeo.ThreadDoitSArreter(__flag);
            }
        }
        #endregion

        #region Methodes publiques.

        /// <summary>
        /// Reads one stored video by id through a data object created and disposed for this call;
        /// the three readers below follow the same short-lived pattern.
        /// </summary>
        public VideoMobile GetVideoInterne(Int32 __ID)
        {
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                return __data.GetVideoInterne(__ID);
            }
        }
        public void CreationDossier(String __urlDossierSauvegarde)
        {
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                __data.CreationDossier(__urlDossierSauvegarde);
            }
        }

        public VideoMobile[] GetVideosInternes(Int32 __utilisateurId)
        {
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                return __data.GetVideosInternes(__utilisateurId);
            }
        }

        public VideoMobile[] GetVideosEnvoyees(Int32 __utilisateurId)
        {
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                return __data.GetVideosEnvoyees(__utilisateurId);
            }
        }
        #endregion

        #region Methode du nombre de videos modifies.

        // Event public event
        public event EventHandler OnNombreVideosModifieCompleted;

        /// <summary>
        /// Asks the data layer only when online and relays its completion through
        /// NombreVideosModifieCompleted; when offline nothing is requested and no event is raised.
        /// </summary>
        public void NombreVideosModifie(Int32 __utilisateurId)
        {
            // Test connexion Internet.
            if (Connectivite.ConnexionInternetEtablie())
            {
                // Instance.                
                using (IVideoData __data = FactoryData.CreateVideoData())
                {
                    // Subscribed before the request, so a completion raised during the call still
                    // reaches this class.
                    __data.OnNombreVideosModifieCompleted += NombreVideosModifieCompleted;
                    __data.NombreVideosModifie(__utilisateurId);

                }

            }
        }
        /// <summary>
        /// Passes the data layer's sender and args through unchanged; with no subscriber the result
        /// is dropped.
        /// </summary>
        public void NombreVideosModifieCompleted(Object sender, EventArgs e)
        {
            if (OnNombreVideosModifieCompleted != null)
            {
                OnNombreVideosModifieCompleted(sender, e);
            }
        }
        #endregion

        #region Methodes récupérations videos distantes.

        // Event
        public event EventHandler OnGetVideos;
        /// <summary>
        /// Stores the arguments in fields for the completion handler. When online, with the shared
        /// refresh flag set and a positive user id, it starts a server fetch and returns null; the
        /// list comes later as the sender of OnGetVideos. Otherwise it returns at once the local
        /// videos plus the stored sent ones.
        /// </summary>
        public List<VideoMobile> GetVideos(Int32 __utilisateurId, String __urlDossierSauvegardeVideo, String __extensionTypeVideo)
        {                     
            // Declarations.
            List<VideoMobile> _listeVideos = null;

            // Attributs.
            _idUtilisateurCourant = __utilisateurId;
            _urlDossierSauvegarde = __urlDossierSauvegardeVideo;    
            _extensionTypeVideo = __extensionTypeVideo;
            Boolean _flagListeVideoAActualiser = ContextMetier.FlagListeVideosAActualiser;

           // Test liste videos à actualiser.
            if (Connectivite.ConnexionInternetEtablie() && _flagListeVideoAActualiser && __utilisateurId > 0)
            {                
                // Récupération liste des vidéos distantes.
                RecuperationVideosServeurMetier();
            }

            else
            {                
                _listeVideos = RecuperationVideos(_idUtilisateurCourant, null, true);
            }  
            return _listeVideos;
        }
        /// <summary>
        /// Clears the flag first, since the handler reads it to choose the server list over the
        /// stored sent videos.
        /// </summary>
        private void RecuperationVideosServeurMetier()
        {
            _flagAfficherListeVideosInternes = false;
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                __data.OnGetVideosCompleted += videoData_OnGetVideosCompleted;
                __data.GetVideos(_idUtilisateurCourant);
            }
        }

        /// <summary>
        /// The data layer's sender is taken as the server list; a sender of another type becomes
        /// null, leaving only local videos. The merged list is raised as the sender of OnGetVideos.
        /// With no subscriber the list is never built, so no images are saved and the counter and
        /// refresh flag stay as they were.
        /// </summary>
        public void videoData_OnGetVideosCompleted(Object sender, EventArgs e)
        {
            if (OnGetVideos != null)
            {
                OnGetVideos(RecuperationVideos(_idUtilisateurCourant, sender as List<VideoMobile>, _flagAfficherListeVideosInternes), e);
            }
        }
        /// <summary>
        /// Builds the list from all local videos and recounts ContextMetier.NombreVideosEnvoyees
        /// from zero: local videos in VideoEnAttente, plus either the stored sent videos or the
        /// server videos, whichever branch runs. Example: 3 local videos, 2 of them pending, and 4
        /// server videos give a list of 7 and a count of 6.
        /// </summary>
        private List<VideoMobile> RecuperationVideos(Int32 __utilisateurId, List<VideoMobile> __listeVideos, Boolean __flagAffichageVideoInternes)
        {
            // Récupération videos locales.
            VideoMobile[] _videosLocales = GetVideosInternes(__utilisateurId);
            List<VideoMobile> _videosMobiles = _videosLocales.ToList();
            ContextMetier.NombreVideosEnvoyees = 0;

            foreach (VideoMobile video in _videosMobiles)
            { 
                if (video.EtatVideo == EnumRetourEnvoiVideo.VideoEnAttente)
                {
                    ContextMetier.NombreVideosEnvoyees++;
                    
                }
            }
            // Récupération videos envoyées.
            if (__flagAffichageVideoInternes)
            {
                // Sent videos come from local storage here, with no network call, and each one is
                // counted.
                VideoMobile[] _arrayVideosVenantDuServeur = GetVideosEnvoyees(__utilisateurId);
                ContextMetier.NombreVideosEnvoyees += _arrayVideosVenantDuServeur.Length;
                _videosMobiles.AddRange(_arrayVideosVenantDuServeur.ToList());
            }
            else
            {
                // A null or empty server list adds nothing, though the refresh flag is still
                // cleared below.
                if (__listeVideos != null && __listeVideos.Count > 0)
                {
                    foreach (VideoMobile video in __listeVideos)
                    {
                        VideoMobile _videoCourante = video;                        
                                                                      
                        // Sauvegarde des images en local.
                        
                        using (IVideoData __data = FactoryData.CreateVideoData())
                        {
                            // The image is fetched from ContextMetier.UrlImagePitch followed by
                            // the video's Vimeo url and saved in the folder from GetVideos; the
                            // returned object replaces the current one.
                            _videoCourante = __data.SauvegardeImageLocal(_videoCourante, ContextMetier.UrlImagePitch + _videoCourante.UrlVimeo, _urlDossierSauvegarde, ContextMetier.ExtensionTypeImage);
                        }                       
                        // Marked sent before being stored, so the stored record is not counted as
                        // pending on a later local read.
                        _videoCourante.EtatVideo = EnumRetourEnvoiVideo.EnvoiTermine;

                        // Sauvegarde en local des données de la video.
                        using (IVideoData __data = FactoryData.CreateVideoData())
                        {
                            __data.SauvegardeDonneesVideoLocal(_videoCourante);
                        }
                        

                        // Ajout à la liste des videos a retourner.
                        _videosMobiles.Add(_videoCourante);
                        ContextMetier.NombreVideosEnvoyees++;
                    }
                }
            }
            // Indique que la liste des vidéos n'est plus à actualiser.
            ContextMetier.FlagListeVideosAActualiser = false;
            return _videosMobiles;
        }

        /// <summary>
        /// Downloads the whole image into memory, then writes it to the given path, creating or
        /// overwriting the file. Returns the path if the file then exists, else an empty string.
        /// Network and file errors propagate to the caller.
        /// </summary>
        public String SauvegardeImageLocal(String __urlImage, String __urlSauvegarde)
        {
            // Déclarations.            
            byte[] _photo;

            // Récupération de l'image en ligne.
            HttpWebRequest _requete = (HttpWebRequest)WebRequest.Create(__urlImage);
            WebResponse _reponse = _requete.GetResponse();
            Stream _streamReponse = _reponse.GetResponseStream();            
            using (MemoryStream _memoryStream = new MemoryStream())
            {
                // A network stream has no Length, so it is read to its end.
                _streamReponse.CopyTo(_memoryStream);
                _photo = _memoryStream.ToArray();
            }

            // Fermeture objets.
            _streamReponse.Close();
            _reponse.Close();

            // Sauvegarde en local. 
            FileStream _fileStream = new FileStream(__urlSauvegarde, FileMode.Create);
            BinaryWriter _binaryWriter = new BinaryWriter(_fileStream);

            try
            {
                _binaryWriter.Write(_photo);
            }
            finally
            {
                // Fermeture des objets.                
                _fileStream.Close();
                _binaryWriter.Close();                
            }

            // Vérification sauvegarde.
            if (File.Exists(__urlSauvegarde))
            {
                return __urlSauvegarde;
            }
            return String.Empty;
        }
        /// <summary>
        /// Deletes the video's image file if it is present; a missing file is a no-op, and the
        /// overload below does the same for a bare path.
        /// </summary>
        public void SupprimerImageVideo(VideoMobile __videosMobile)
        {
            if (File.Exists(__videosMobile.ImagePath))
            {
                File.Delete(__videosMobile.ImagePath);                
            }
        }
        public void SupprimerImageVideo(String __urlImage)
        {
            if (File.Exists(__urlImage))
            {
                File.Delete(__urlImage);
            }
        }
        #endregion

        #region Methodes pour la Vidéo.

        /// <summary>
        /// Builds a pending record for a new recording and stores it so the upload can be resumed
        /// after a network failure. The name is the path with the folder and one separator removed:
        /// folder /data/v (7 characters) and file /data/v/a.mp4 give a.mp4. A path shorter than the
        /// folder length plus one makes Remove throw.
        /// </summary>
        public VideoMobile SauvegardeVideoLocal(String __urlVideoTemporaire, String __urlCaptureEcran, String __urlDossierSauvegarde, Int32 __idUtilisateurEnCours)
        {
            // Info utiles à l'envoi Vimeo.
            VideoMobile _videoEnvoieVimeo = new VideoMobile();
            _videoEnvoieVimeo.ImagePath = __urlCaptureEcran;            
            _videoEnvoieVimeo.UrlInterne = __urlVideoTemporaire;
            _videoEnvoieVimeo.Nom = _videoEnvoieVimeo.UrlInterne.Remove(0, __urlDossierSauvegarde.Length + 1);
            _videoEnvoieVimeo.UtilisateurId = __idUtilisateurEnCours;           
            _videoEnvoieVimeo.EtatVideo = EnumRetourEnvoiVideo.VideoEnAttente;
            
            // Sauvegarde en local pour pouvoir reprendre au case du pépin réseau.
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                __data.SauvegardeDonneesVideoLocal(_videoEnvoieVimeo);
            }
            return _videoEnvoieVimeo;
        }
        /// <summary>
        /// Only UrlInterne is set on the object handed to the data layer, so that path is all it
        /// has to find the record.
        /// </summary>
        public void SupprimerVideoLocal(String __urlVideo)
        {
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                VideoMobile _videoMobile = new VideoMobile();
                _videoMobile.UrlInterne = __urlVideo;

                __data.SuppressionVideoLocal(_videoMobile);
            }
        }
        /// <summary>
        /// Stores the pending record first, so a failed send leaves it in local storage, then sends
        /// through EnvoyerVideoEnregistre.
        /// </summary>
        public EnumRetourEnvoiVideo EnvoyerVideoNouvelle(String __urlVideoTemporaire, String __urlCaptureEcran, 
            String __urlDossierSauvegarde, Int32 __idUtilisateurEnCours)
        {
            // Sauvegarde des infos de la vidéo en local.
           
           VideoMobile _videoMobile = SauvegardeVideoLocal(__urlVideoTemporaire, __urlCaptureEcran, __urlDossierSauvegarde, __idUtilisateurEnCours);
            
            // Envoi et persistance locale des données de la vidéo.
            return EnvoyerVideoEnregistre(_videoMobile);
        }


        /// <summary>
        /// Returns ArretThread without touching anything when a stop was requested, and
        /// VideoInexistante when the video file is gone.
        /// </summary>
        public EnumRetourEnvoiVideo EnvoyerVideoEnregistre(VideoMobile __videoMobile)
        {
            // On envoi la vidéo uniquement si le flag stop n'a pas été demandé.
            if (_flagThreadDoitSArreter == false)
            {
                // Envoi Vimeo.           
                if (File.Exists(__videoMobile.UrlInterne))
                {
                    // The stream stays open for the whole upload, since EnvoiVimeo returns inside
                    // this using block.
                    using (Stream stream = File.OpenRead(__videoMobile.UrlInterne))
                    {
                        // taille vidéo.
                        __videoMobile.Taille = (int)stream.Length;

                        // Sauvegarde en local indiquant que la vidéo est entrée en état d'être envoyé.
                        SauvegardeVideoLocalAutourDuTransfert(__videoMobile, EnumRetourEnvoiVideo.VideoEnAttente);

                        // Envoi Vimeo.
                        return EnvoiVimeo(stream, ref __videoMobile);
                    }
                }
                else
                {
                    return EnumRetourEnvoiVideo.VideoInexistante;
                }
            }
            return EnumRetourEnvoiVideo.ArretThread;
        }

        /// <summary>
        /// Only EnvoiTermine changes the stored state here; the other outcomes are just returned.
        /// A video refused for quota raises OnVideoEnvoye with false as sender.
        /// </summary>
        private EnumRetourEnvoiVideo EnvoiVimeo(Stream __stream, ref VideoMobile __videoMobile)
        {
            
        
            // The handler is removed before being added, so it is attached only once to this
            // client.
            using (IVideoVimeo videoVimeo = FactoryVimeo.CreateVideoVimeo())
            {
                // Abonnement events.
                videoVimeo.OnByteEnvoye -= videoVimeo_OnByteEnvoye;
                videoVimeo.OnByteEnvoye += videoVimeo_OnByteEnvoye;

                // Envoi vidéo à Vimeo.
                EnumRetourEnvoiVideo _etat = videoVimeo.Envoyer(__stream, ref __videoMobile);

                switch (_etat)
                {
                    case EnumRetourEnvoiVideo.EnvoiTermine:
                        // Sauvegarde videoMobile indiquant que la vidéo est envoyée.
                        SauvegardeVideoLocalAutourDuTransfert(__videoMobile, _etat);

                        if (OnVideoEnvoye != null)
                        {
                            OnVideoEnvoye(true, null);
                        }

                        break;

                    case EnumRetourEnvoiVideo.QuotaAtteint:
                        if (OnVideoEnvoye != null)
                        {
                            OnVideoEnvoye(false, null);
                        }
                        break;


                    // Here the record stays as saved before the send, in VideoEnAttente, so a
                    // later EnvoyerVideoEnregistre can pick it up.
                    case EnumRetourEnvoiVideo.Erreur:
                    case EnumRetourEnvoiVideo.ArretThread:
                        break;
                }
                return _etat;
            }
        }
        /// <summary>
        /// Forwards each progress notice from the Vimeo client with its sender and args.
        /// </summary>
        private void videoVimeo_OnByteEnvoye(object sender, EventArgs e)
        {
            if (OnByteVideoEnvoye != null)
            {
                OnByteVideoEnvoye(sender, e);
            }
        }
        private void videoVimeo_OnVideoEnvoye(object sender, EventArgs e)
        {
            if (OnVideoEnvoye != null)
            {
                OnVideoEnvoye(sender, e);
            }
        }

        /// <summary>
        /// Sets the state on the object itself. EnvoiTermine deletes the local record and saves it again
        /// with an empty internal path. ArretThread and Defaut are not saved, so the stored
        /// state stays at its previous value.
        /// </summary>
        public void SauvegardeVideoLocalAutourDuTransfert(VideoMobile __videoMobile, EnumRetourEnvoiVideo __retourVideo)
        {
            // Init.
            __videoMobile.EtatVideo = __retourVideo;
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                if (__retourVideo == EnumRetourEnvoiVideo.EnvoiTermine)
                {
                    // Suppression et nouvelle sauvegarde.
                    __data.SuppressionVideoLocal(__videoMobile);
                    __videoMobile.UrlInterne = String.Empty;
                    __data.SauvegardeDonneesVideoLocal(__videoMobile);

                }

                else if (__retourVideo == EnumRetourEnvoiVideo.QuotaAtteint
                    || __retourVideo == EnumRetourEnvoiVideo.VideoEnAttente
                    || __retourVideo == EnumRetourEnvoiVideo.Erreur)
                {
                    // Sauvegarde en local.  
                    __data.SauvegardeDonneesVideoLocal(__videoMobile);
                }
            }
        }
        #endregion

        #region Methodes sauvegarde videoMobile

        // Event public event et privé.
        public event EventHandler OnSaveVideoCompleted;

        /// <summary>
        /// The data object is not in a using block and stays subscribed; the outcome arrives
        /// through SaveVideoCompleted.
        /// </summary>
        public void SaveVideo(VideoMobile __videoMobile)
        {
           
           
                IVideoData __data = FactoryData.CreateVideoData();
                __data.OnSaveVideoCompleted += SaveVideoCompleted;
                __data.SaveVideo(__videoMobile);              
           
            
        }
        /// <summary>
        /// Marks the video list for refresh, except while ModificationVideo runs, then raises
        /// OnSaveVideoCompleted with a null sender and null args.
        /// </summary>
        public void SaveVideoCompleted(Object sender, EventArgs e)
        {
            // On indique que la liste des videos est a actualisé.
            if (_flagModificationVideo == false)
            {
                ContextMetier.FlagListeVideosAActualiser = true;
            }
            if (OnSaveVideoCompleted != null)
            {
                OnSaveVideoCompleted(null, null);
            }
        }
        #endregion

        #region Methodes Modification video

        /// <summary>
        /// The flag is set only for a video not sent, which SaveVideo only stores locally and for
        /// which no completion comes; it is cleared once SaveVideo returns, so a later save on this
        /// object still marks the list for refresh.
        /// </summary>
        public void ModificationVideo(VideoMobile __videoMobile)
        {
            if (__videoMobile.EtatVideo != EnumRetourEnvoiVideo.EnvoiTermine)
            {
                _flagModificationVideo = true;
            }
            SaveVideo(__videoMobile);
            _flagModificationVideo = false;
        } 
        #endregion

        #region Methode suppression vidéo

        //Event public event et privé.
        public event EventHandler OnSupprimerVideoCompleted;

        /// <summary>
        /// The Vimeo deletion goes first. Only when it succeeds is the local record deleted, with
        /// completion relayed through OnSupprimerVideoCompleted, and the image file removed. On
        /// failure nothing local changes and no event is raised.
        /// </summary>
        public void SupprimerVideo(VideoMobile __videoMobile)
        {
            bool supprimerVideo = false;
            // Instance.            
            using (IVideoVimeo __videoVimeo = FactoryVimeo.CreateVideoVimeo())
            {
                 supprimerVideo = __videoVimeo.SupprimerVideo(__videoMobile.UrlVimeo);
            }
            if (supprimerVideo.Equals(true))
            {
                IVideoData __data = FactoryData.CreateVideoData();
                __data.OnSupprimerVideoCompleted += videoMobileData_OnSupprimerVideoCompleted;
                __data.SupprimerVideo(__videoMobile);
            
                SupprimerImageVideo(__videoMobile);
            }
            
        }

        public void videoMobileData_OnSupprimerVideoCompleted(Object sender, EventArgs e)
        {
            if (OnSupprimerVideoCompleted != null)
            {
                OnSupprimerVideoCompleted(sender, e);
            }
        }
        #endregion

        #region Methode Suppression fichiers locaux et SQLite

        /// <summary>
        /// Passes the folder to the data layer, which does the whole wipe, inside a data object
        /// disposed after the call.
        /// </summary>
        public void SuppressionFichiersLocauxEtVidageBaseSQLite(String __urlDossierSauvegarde)
        {
            // Instance. 
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                __data.SuppressionFichiersLocauxEtVidageBaseSQLite(__urlDossierSauvegarde);
            }
        }

        #endregion

        #region Methode suppression videoMobile local

        /// <summary>
        /// Delegates to the data layer through a data object disposed after the call.
        /// </summary>
        public void SuppressionVideoMobileLocalComplete(VideoMobile __videoMobile)
        {
          
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                __data.SuppressionVideoMobileLocalComplete(__videoMobile);
            }
        }
        #endregion

        #region Methodes sauvegarde complète locale videoMobile.

        /// <summary>
        /// The state is set to VideoEnAttente, the state counted as pending in
        /// RecuperationVideos. The video's internal path must start with the save
        /// folder.
        /// </summary>
        public VideoMobile SauvegardeCompleteLocalVideoMobile(VideoMobile __videoMobile, String __urlDossierSauvegarde, Int32 __idUtilisateurEnCours)
        {
            

            // Préparation de l'objet videoMobile.
            __videoMobile.Nom = __videoMobile.UrlInterne.Remove(0, __urlDossierSauvegarde.Length + 1);
            // The title comes from shared ContextMetier state, not from the object; the same
            // object is changed in place and returned.
            __videoMobile.Titre = ContextMetier.TitreVideo;
            __videoMobile.UtilisateurId = __idUtilisateurEnCours;
            __videoMobile.EtatVideo = EnumRetourEnvoiVideo.VideoEnAttente;

            // Sauvegarde des données du videoMobile.
            using (IVideoData __data = FactoryData.CreateVideoData())
            {
                __data.SauvegardeDonneesVideoLocal(__videoMobile);
            }
            return __videoMobile;
        }
        #endregion

        /// <summary>
        /// Nothing to release here: data and Vimeo objects are created per call, not held in
        /// fields.
        /// </summary>
        public void Dispose()
        {
            
        }
    }
}
