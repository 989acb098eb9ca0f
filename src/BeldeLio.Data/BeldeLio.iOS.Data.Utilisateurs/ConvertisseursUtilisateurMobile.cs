/*
 * Maps between the server Utilisateur and the locally stored UtilisateurMobile in both directions
 * by copying matching properties. It also bridges the one renamed pair: FacebookIdentifiant on the
 * server side and FacebookId on the mobile side. Each converter allocates its result first, so a
 * null argument produces an empty object instead of null. The remember-me flag exists only on the
 * mobile side: it is reset on the way in and not copied on the way out, so callers that care about
 * it must set it after converting.
 */
using BeldeLio.SrvMetier.Core.Utilisateurs;
using BeldeLio.Core.Utilisateur;

namespace BeldeLio.iOS.Data.Utilisateurs
{
    /// <summary>
    /// Classe des convertisseurs pour UtilisateurMobile
    /// </summary>
    public class ConvertisseursUtilisateurMobile
    {
        /// <summary>
        /// Converti un objet Utilisateur en un objet UtilisateurMobile
        /// </summary>
        /// <param name="__utilisateur">Utilisateur à convertir</param>
        /// <returns>Utilisateur converti</returns>
        public static UtilisateurMobile ConvertionUtilisateurEnUtilisateurMobile(Utilisateur __utilisateur)
        {
            UtilisateurMobile __utilisateurAConvertir = new UtilisateurMobile();
            if (__utilisateur != null)
            {
                __utilisateurAConvertir.UtilisateurId = __utilisateur.UtilisateurId;
                __utilisateurAConvertir.Nom = __utilisateur.Nom;
                __utilisateurAConvertir.Prenom = __utilisateur.Prenom;
                __utilisateurAConvertir.NomSociete = __utilisateur.NomSociete;
                __utilisateurAConvertir.Email = __utilisateur.Email;
                // The password is copied unchanged in both directions, so the local record keeps
                // whatever form the server sends.
                __utilisateurAConvertir.MotDePasse = __utilisateur.MotDePasse;
                __utilisateurAConvertir.Ville = __utilisateur.Ville;
                __utilisateurAConvertir.TelMobile = __utilisateur.TelMobile;
                __utilisateurAConvertir.Supprime = __utilisateur.Supprime;
                __utilisateurAConvertir.Valide = __utilisateur.Valide;
                __utilisateurAConvertir.DateEnregistrement = __utilisateur.DateEnregistrement;
                __utilisateurAConvertir.DateModification = __utilisateur.DateModification;
                // This is the only property whose name differs between the two types, so a rename
                // on either side must also be made here and in the reverse method.
                __utilisateurAConvertir.FacebookId = __utilisateur.FacebookIdentifiant;
                // This is always false here. UtilisateurData overwrites it after conversion,
                // before saving, with the choice recorded for the pending request.
                __utilisateurAConvertir.SeSouvenirChecke = false;
            }
            return __utilisateurAConvertir;
        }

        /// <summary>
        /// Converti un objet UtilisateurMobile en un objet Utilisateur
        /// </summary>
        /// <param name="__utilisateurMobile">Utilisateur à convertir</param>
        /// <returns>Utilisateur converti</returns>
        public static Utilisateur ConvertionUtilisateurMobileEnUtilisateur(UtilisateurMobile __utilisateurMobile)
        {
            Utilisateur __utilisateurAConvertir = new Utilisateur();
            if (__utilisateurMobile != null)
            {
                // Mobile-only fields such as the local row ID are not carried over; only the
                // fields listed below are set on the server object.
                __utilisateurAConvertir.UtilisateurId = __utilisateurMobile.UtilisateurId;
                __utilisateurAConvertir.Nom = __utilisateurMobile.Nom;
                __utilisateurAConvertir.Prenom = __utilisateurMobile.Prenom;
                __utilisateurAConvertir.NomSociete = __utilisateurMobile.NomSociete;
                __utilisateurAConvertir.Email = __utilisateurMobile.Email;
                __utilisateurAConvertir.MotDePasse = __utilisateurMobile.MotDePasse;
                __utilisateurAConvertir.Ville = __utilisateurMobile.Ville;
                __utilisateurAConvertir.TelMobile = __utilisateurMobile.TelMobile;
                __utilisateurAConvertir.Supprime = __utilisateurMobile.Supprime;
                __utilisateurAConvertir.Valide = __utilisateurMobile.Valide;
                __utilisateurAConvertir.DateEnregistrement = __utilisateurMobile.DateEnregistrement;
                __utilisateurAConvertir.DateModification = __utilisateurMobile.DateModification;
                // This is the reverse of the FacebookId mapping in the method above.
                __utilisateurAConvertir.FacebookIdentifiant = __utilisateurMobile.FacebookId;
            }
            return __utilisateurAConvertir;
        }
    }
}
