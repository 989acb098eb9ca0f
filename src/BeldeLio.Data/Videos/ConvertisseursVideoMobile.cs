/*
 * Converts between the server Video and the locally stored VideoMobile. Going to mobile reduces
 * the owner to its UtilisateurId. Going back rebuilds a Utilisateur by loading the remembered user
 * from SQLite through UtilisateurData and replacing its id with the video's. Both directions start
 * from a new object, so a null input yields an empty one.
 */
using BeldeLio.SrvMetier.Core.Utilisateurs;
using BeldeLio.Core.Utilisateur;
using BeldeLio.SrvMetier.Core.Videos;
using BeldeLio.Core.Videos;
using BeldeLio.Data.Utilisateurs;
using BeldeLio.iOS.Data.Utilisateurs;

namespace BeldeLio.Data.Videos
{
    /// <summary>
    /// Classe des convertisseurs pour VideoMobile
    /// </summary>
    public class ConvertisseursVideoMobile
    {
		/// <summary>
        /// Converti un objet Video en un objet VideoMobile
        /// </summary>
        /// <param name="__video">Video à convertir</param>
        /// <returns>Video converti</returns>
        public static VideoMobile ConvertionVideoEnVideoMobile(Video __video)
        {
            VideoMobile __videoAConvertir = new VideoMobile();
            // Only the video itself is null-checked. Its Utilisateur must be set, because its id
            // is read directly.
            if (__video != null)
            {
                __videoAConvertir.VideoId = __video.VideoId;
                __videoAConvertir.Nom = __video.Nom;
                __videoAConvertir.UrlVimeo = __video.UrlVimeo;
                __videoAConvertir.ImagePath = __video.ImagePath;
                __videoAConvertir.ImagePreview = __video.ImagePreview;
                __videoAConvertir.Height = __video.Height;
                __videoAConvertir.Width = __video.Width;
                // The server's plural Commentaires maps to the singular Commentaire here, and back
                // again in the reverse method.
                __videoAConvertir.Commentaire = __video.Commentaires;
				__videoAConvertir.Titre = __video.Titre;
				__videoAConvertir.UtilisateurId = __video.Utilisateur.UtilisateurId;
				__videoAConvertir.Valide = __video.Valide;
                __videoAConvertir.DateEnregistrement = __video.DateEnregistrement;
                __videoAConvertir.DateModification = __video.DateModification;
            }
            return __videoAConvertir;
        }

        /// <summary>
        /// Converti un objet VideoMobile en un objet Video
        /// </summary>
        /// <param name="__videoMobile">VideoMobile à convertir</param>
        /// <returns>Video converti</returns>
        public static Video ConvertionVideoMobileEnVideo(VideoMobile __videoMobile)
        {
            Video __videoAConvertir = new Video();
            if (__videoMobile != null)
            {
                __videoAConvertir.VideoId = __videoMobile.VideoId;
                __videoAConvertir.Nom = __videoMobile.Nom;
                __videoAConvertir.UrlVimeo = __videoMobile.UrlVimeo;
                __videoAConvertir.ImagePreview = __videoMobile.ImagePreview;
                __videoAConvertir.ImagePath = __videoMobile.ImagePath;
                __videoAConvertir.Height = __videoMobile.Height;
                __videoAConvertir.Width = __videoMobile.Width;
                __videoAConvertir.Commentaires = __videoMobile.Commentaire;
				__videoAConvertir.Titre = __videoMobile.Titre;
				__videoAConvertir.Valide = __videoMobile.Valide;
                __videoAConvertir.DateEnregistrement = __videoMobile.DateEnregistrement;
                __videoAConvertir.DateModification = __videoMobile.DateModification;
				
				// Récupération de l'utilisateur
				IUtilisateurData iUtilisateurData = FactoryData.CreateUtilisateurData();
				// This reads the user flagged as remembered in SQLite. If none is returned, the
				// converter below turns the null into an empty Utilisateur.
				UtilisateurMobile __utilisateur = iUtilisateurData.GetUtilisateurSeSouvenir();
				Utilisateur __compte = ConvertisseursUtilisateurMobile.ConvertionUtilisateurMobileEnUtilisateur(__utilisateur);
				// The id is overwritten with the video's owner, so the attached Utilisateur has
				// that id but the other fields of the remembered user. For example, a video owned
				// by user 7 with remembered user 3 yields id 7 with user 3's name and email.
				__compte.UtilisateurId = __videoMobile.UtilisateurId;
				__videoAConvertir.Utilisateur = __compte;
            }
            return __videoAConvertir;
        }
    }
}
