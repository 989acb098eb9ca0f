/*
 * Names the app's screens; Aucune comes first, so it is the default value zero.
 */
namespace BeldeLio.Android.UI.Classes
{
    public class OutilsMenu
    {
        public enum enumNomFenetre
        {
            Aucune,
            Enregistrement,
            Compte,
            MesPitchs,
            Visualisation,
            Connexion,
            Creation,
            Pitch,
            Lecture,
            MotDePassePerdu
        }
    }
}
