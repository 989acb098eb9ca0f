namespace BeldeLio.Core.Videos
{
    /// <summary>
    /// Explicit numbers, because the state is stored with each video. Renumbering would change the
    /// meaning of saved rows.
    /// </summary>
    public enum EnumRetourEnvoiVideo : int
    {
        /// <summary>
        /// Value held by a VideoMobile that has not yet gone through an upload.
        /// </summary>
        Defaut = 0,

        /// <summary>
        /// l'utilisateur n'a plus le droit de charger de nouvelles vidéos
        /// </summary>
        QuotaAtteint = 1, 

        /// <summary>
        /// une vidéo est déjà en cours de transfert 
        /// </summary>
        EnvoiEnCours = 2,

        /// <summary>
        /// le transfert vers le serveur à aboutit
        /// </summary>
        EnvoiTermine = 3,

        /// <summary>
        /// l'appareil n'est pas connecté à internet ou n'a pas de réseau
        /// </summary>
        PasDeNet = 4,
        
        /// <summary>
        /// l'envoi a provoqué une exception inconnue
        /// </summary>
        Erreur = 5,

        /// <summary>
        /// accès exclusif d'une vidéo à l'envoi
        /// </summary>
        VideoEnAttente = 6,

        /// <summary>
        /// la vidéo n'existe plus sur le stockage d'android
        /// </summary>
        VideoInexistante = 7,

        /// <summary>
        /// l'envoi a été aborté
        /// </summary>
        ArretThread = 8,

        /// <summary>
        /// Erreur lors de l'enregistrement informations vidéos sur le serveur
        /// </summary>
        SauvegardeVideoServeurPasFaite = 9,
    }
}
