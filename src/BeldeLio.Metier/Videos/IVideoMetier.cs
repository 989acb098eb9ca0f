/*
 * Declares the video business contract that VideoMetier implements: local records and files,
 * upload of new or stored videos, the remote list, editing, deleting and wiping local data. Calls
 * that wait on the data layer are split into a request method, a public event and a Completed
 * handler that relays to that event. Callers learn of upload progress and upload end only through
 * OnByteVideoEnvoye and OnVideoEnvoye. ThreadDoitSArreter lets one thread keep later uploads from
 * starting.
 */
using System;
using System.Collections.Generic;

using BeldeLio.Data.Parametres;
using BeldeLio.Data.Classes;
using BeldeLio.Core.Utilisateur;
using BeldeLio.Data.Utilisateurs;
using BeldeLio.Core.Videos;

namespace BeldeLio.Metier.Videos
{
    /// <summary>
    /// Extends IDisposable so callers can hold an instance in a using block.
    /// </summary>
    public interface IVideoMetier : IDisposable
    {
        VideoMobile GetVideoInterne(Int32 __ID);
        VideoMobile SauvegardeVideoLocal(String __urlVideoTemporaire, String __urlCaptureEcran, String __urlDossierSauvegarde, Int32 __idUtilisateurEnCours);
        EnumRetourEnvoiVideo EnvoyerVideoNouvelle(String __urlVideoTemporaire, String __urlCaptureEcran, String __urlDossierSauvegarde, Int32 __idUtilisateurEnCours);

        EnumRetourEnvoiVideo EnvoyerVideoEnregistre(VideoMobile __videoMobile);

        void SauvegardeVideoLocalAutourDuTransfert(VideoMobile __videoMobile, EnumRetourEnvoiVideo __retourVideo);

        void SupprimerVideoLocal(String __urlVideo);

        void CreationDossier(String __urlDossierSauvegarde);

        VideoMobile[] GetVideosInternes(Int32 __utilisateurId);

        VideoMobile[] GetVideosEnvoyees(Int32 __utilisateurId);

        #region Methodes récupération videos distantes.

        // Event
        event EventHandler OnGetVideos;
        /// <summary>
        /// In VideoMetier this returns null when a server fetch is started; the list then arrives
        /// as the sender of OnGetVideos.
        /// </summary>
        List<VideoMobile> GetVideos(Int32 __utilisateurId, String __urlDossierSauvegardeVideo, String __extensionTypeVideo);
        void videoData_OnGetVideosCompleted(Object sender, EventArgs e);       

        // public event
        event EventHandler OnNombreVideosModifieCompleted;

        void NombreVideosModifie(Int32 __utilisateurId);
        void NombreVideosModifieCompleted(Object sender, EventArgs e);
        #endregion

        void SupprimerImageVideo(VideoMobile __videosMobile);
        void SupprimerImageVideo(String __urlImage);
        void ModificationVideo(VideoMobile __videoMobile);
        event EventHandler OnSupprimerVideoCompleted;

        void SupprimerVideo(VideoMobile __videoMobile);

        void videoMobileData_OnSupprimerVideoCompleted(Object sender, EventArgs e);

        void SuppressionVideoMobileLocalComplete(VideoMobile __videoMobile);
        void SuppressionFichiersLocauxEtVidageBaseSQLite(String __urlDossierSauvegarde);

        /// <summary>
        /// Sets a stop flag that the upload calls check before sending.
        /// </summary>
        void ThreadDoitSArreter(Boolean __flag);
        VideoMobile SauvegardeCompleteLocalVideoMobile(VideoMobile __videoMobile, String __urlDossierSauvegarde, Int32 __idUtilisateurEnCours);
        event EventHandler OnSaveVideoCompleted;
        void SaveVideo(VideoMobile __videoMobile);
        void SaveVideoCompleted(Object sender, EventArgs e);
        #region Events Architecture tierce

        // Events Architecture Tierce
        event EventHandler OnByteVideoEnvoye;
        
        event EventHandler OnVideoEnvoye;       

        #endregion

    }
}
