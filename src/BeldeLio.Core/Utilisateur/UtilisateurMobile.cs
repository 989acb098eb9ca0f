/*
 * A stored user profile with identity, contact and login fields and a Facebook id, plus flags for
 * validity, deletion and a remember-me choice.
 */
namespace BeldeLio.Core.Utilisateur
{
    using BeldeLio.Core.SQLite;
    using System;


    public class UtilisateurMobile : EntityBase
    {
        /// <summary>
        /// Sets both audit dates from two separate DateTime.Now reads, so they may differ by a few
        /// ticks; both use local time.
        /// </summary>
        public UtilisateurMobile()
        {
            DateEnregistrement = DateTime.Now;

            DateModification = DateTime.Now;
        }


        public int UtilisateurId { get; set; }

        public string Nom { get; set; }

        public string Prenom { get; set; }

        public string NomSociete { get; set; }
        
        public string Email { get; set; }

        public string MotDePasse { get; set; }

        public string Ville { get; set; }

        public string TelMobile { get; set; }
        
        public bool Valide { get; set; }

        public bool Supprime { get; set; }

        public bool SeSouvenirChecke { get; set; }

        public string FacebookId { get; set; }
        
    }
}
