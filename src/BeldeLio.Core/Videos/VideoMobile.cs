/*
 * A stored record of a recorded video, with its local path, size and bytes sent, Vimeo URL,
 * preview image and path, dimensions, text fields and owning UtilisateurId. EtatVideo holds an
 * EnumRetourEnvoiVideo state.
 */
namespace BeldeLio.Core.Videos
{
    using System.Drawing;

    using BeldeLio.Core.SQLite;


    public class VideoMobile : EntityBase
    {
        /// <summary>
        /// New videos start valid, not deleted, and with an empty comment rather than null.
        /// EtatVideo stays Defaut (0) and the numeric fields stay 0.
        /// </summary>
        public VideoMobile()
        {
            Valide = true;
            Supprime = false;
            Commentaire = string.Empty;
        }


        public int VideoId { get; set; }

        public string Nom { get; set; }

        public string UrlInterne { get; set; }

        public  long Taille { get; set; }

        /// <summary>
        /// Like Taille, it is a long, so sizes above the int range of about 2 GB still fit.
        /// </summary>
        public long TailleEnvoye { get; set; }
        
        public string UrlVimeo { get; set; }

        /// <summary>
        /// Image representative de la vidéo
        /// </summary>
        public byte[] ImagePreview { get; set; }

        /// <summary>
        /// Chemin de l'image representative de la vidéo
        /// </summary>
        public string ImagePath { get; set; }

        public int Height { get; set; }

        public int Width { get; set; }

        public string Commentaire { get; set; }

        public bool Valide { get; set; }

        public bool Supprime { get; set; }

        public string Titre { get; set; }
        
        public EnumRetourEnvoiVideo EtatVideo { get; set; }

        public int UtilisateurId { get; set; }

    }
}
