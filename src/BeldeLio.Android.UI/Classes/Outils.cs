/*
 * Runs the app's startup sequence. It records network availability in the business layer, then
 * requests the application parameters asynchronously. When that request reports success, it sets
 * the parameters-received flag. If a remembered user exists, it then asks whether their video
 * count changed, and that answer sets the flag telling the video list to refresh. Whenever the
 * business layer says the app needs updating, a long French toast is shown.
 */
using System;
using BeldeLio.Metier.Classes;
using Android.Content;
using Android.Net;
using Android.Widget;
using BeldeLio.Core.Traductions;
using BeldeLio.Core.Utilisateur;
using BeldeLio.iOS.Metier.Classes;
using BeldeLio.Metier;
using BeldeLio.Metier.Parametres;
using BeldeLio.Metier.Videos;

namespace BeldeLio.Android.UI.Classes
{
    public class Outils
    {
        #region Méthodes Public

        /// <summary>
        /// Here availability means only that ActiveNetworkInfo is non-null. The same answer is
        /// pushed to the business layer so both layers see one value.
        /// </summary>
        public static bool InternetEstDispo(Context __context)
        {
            bool inetIsAvailable = false;
            var connectivityManager = (ConnectivityManager)__context.GetSystemService(Context.ConnectivityService);

            var activeNetworkInfo = connectivityManager.ActiveNetworkInfo;

            if (activeNetworkInfo != null)
            {
                inetIsAvailable = true;
                BeldeLio.Metier.Classes.Fonctions.InternetEstDispo(true);
            }
            else
            {
                inetIsAvailable = false;
                BeldeLio.Metier.Classes.Fonctions.InternetEstDispo(false);
            }
            return inetIsAvailable;
        }

        public static void InitialisationApplication()
        {
            // The business layer reads the network state that this check records.
            InternetEstDispo(global::Android.App.Application.Context);

            IParametreMetier parametreMetier = FactoryMetier.CreateParametreMetier();
            // The handler is attached before GetParametres is called, so its completion is not
            // missed.
            parametreMetier.OnGetParametresCompleted += parametreMetier_OnGetParametresCompleted;
            parametreMetier.GetParametres();
        }

        #endregion

        #region Méthodes Privées

        static void parametreMetier_OnGetParametresCompleted(object __sender, EventArgs e)
        {
            // The business layer gives its success flag as the sender.
            if (!(bool)__sender) return;

            ContextApplication.FlagReceptionParametrageApplicationReussie = true;

            // The video-count check runs only when a remembered user is returned.
            UtilisateurMobile utilisateurMobile = FactoryMetier.CreateUtilisateurMetier().GetUtilisateurSeSouvenir();
            if (utilisateurMobile != null)
            {
                IVideoMetier videoMetier = FactoryMetier.CreateVideoMetier();
                videoMetier.OnNombreVideosModifieCompleted += videoMetier_OnNombreVideosModifieCompleted;
                videoMetier.NombreVideosModifie(utilisateurMobile.UtilisateurId);
            }

            // The update notice is reached only after a successful parameter load.
            if (ContextMetier.MettreAJourApplication)
                EnvoiNotification(EnumTypeNotification.MettreAjourApplication);
        }

        private static void InitialisationFacebook()
        {
        }

        private static void EnvoiNotification(EnumTypeNotification __enumTypeNotification)
        {
            // Only MettreAjourApplication produces a toast; any other value does nothing. The
            // application context is used because no activity is at hand here.
            if (__enumTypeNotification == EnumTypeNotification.MettreAjourApplication)
                Toast.MakeText(global::Android.App.Application.Context, StringsFr.VERSION_PAS_A_JOUR, ToastLength.Long).Show();
        }

        private static void videoMetier_OnNombreVideosModifieCompleted(object sender, EventArgs e)
        {
            bool NombrevideoModifie = false;
            // An exception sender counts as "changed", so the video list is refreshed rather than
            // left stale.
            if (sender is Exception) NombrevideoModifie = true;
            else NombrevideoModifie = (bool)sender;

            BeldeLio.iOS.Metier.Classes.ContextMetier.FlagListeVideosAActualiser = NombrevideoModifie;
        }

        #endregion
    }
}
