/*
 * Copies the fields of a Parametre into a new ParametreMobile and back, field by field. Both
 * converters build their result before checking the input, so they return a fresh object even when
 * given null. ParametreData uses the first direction to turn each server result into the form it
 * stores in SQLite.
 */
using BeldeLio.SrvMetier.Core.Utilisateurs;
using BeldeLio.Core.Utilisateur;
using BeldeLio.SrvMetier.Core.Parametres;
using BeldeLio.Core.Parametres;

namespace BeldeLio.iOS.Data.Parametres
{
    /// <summary>
    /// Classe des convertisseurs pour ParametreMobile
    /// </summary>
    public class ConvertisseursParametreMobile
    {
        /// <summary>
        /// Converti un objet Parametre en un objet ParametreMobile
        /// </summary>
        /// <param name="__parametre">Paramètre à convertir</param>
        /// <returns>Paramètre converti</returns>
        public static ParametreMobile ConvertionParametreEnParametreMobile(Parametre __parametre)
        {
            // The target is created before the null check, so a null input yields an empty
            // ParametreMobile with default values rather than null.
            ParametreMobile __parametreAConvertir = new ParametreMobile();
            if (__parametre != null)
            {
                // The copied fields have the same names on both sides. A field added to either
                // type needs a matching line here and in the reverse converter, or it is lost on a
                // round trip.
                __parametreAConvertir.ParametreId = __parametre.ParametreId;
                __parametreAConvertir.Nom = __parametre.Nom;
                __parametreAConvertir.Valeur = __parametre.Valeur;
                __parametreAConvertir.Valide = __parametre.Valide;
                __parametreAConvertir.Valide = __parametre.Valide;
                __parametreAConvertir.DateEnregistrement = __parametre.DateEnregistrement;
                __parametreAConvertir.DateModification = __parametre.DateModification ;
            }
            return __parametreAConvertir;
        }

        /// <summary>
        /// Converti un objet ParametreMobile en un objet Parametre
        /// </summary>
        /// <param name="__parametreMobile">Paramètre à convertir</param>
        /// <returns>Paramètre converti</returns>
        public static Parametre ConvertionParametreMobileEnParametre(ParametreMobile __parametreMobile)
        {
            // This mirrors the method above: a null ParametreMobile gives an empty Parametre, not
            // null.
            Parametre __parametreAConvertir = new Parametre();
            if (__parametreMobile != null)
            {
                __parametreAConvertir.ParametreId = __parametreMobile.ParametreId;
                __parametreAConvertir.Nom = __parametreMobile.Nom;
                __parametreAConvertir.Valeur = __parametreMobile.Valeur;
                __parametreAConvertir.Valide = __parametreMobile.Valide;
                __parametreAConvertir.Valide = __parametreMobile.Valide;
                __parametreAConvertir.DateEnregistrement = __parametreMobile.DateEnregistrement;
                __parametreAConvertir.DateModification = __parametreMobile.DateModification;
            }
            return __parametreAConvertir;
        }
    }
}
