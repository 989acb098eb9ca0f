using System;
using BeldeLio.Metier.Classes;
using Android.Content;
using Android.Net;

namespace BeldeLio.Android.UI.Classes
{
    public class Outils
    {
        #region Méthodes Public

        /// <summary>
        /// Returns true only when Android reports an active network, which does not prove a server
        /// is reachable. The result is also passed to Fonctions.InternetEstDispo, so both places
        /// agree. Requires the network-state permission.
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
        }

        #endregion

        #region Méthodes Privées

        static void parametreMetier_OnGetParametresCompleted(object __sender, EventArgs e)
        {
        }

        private static void InitialisationFacebook()
        {
        }

        private static void EnvoiNotification(EnumTypeNotification __enumTypeNotification)
        {
        }

        /// <summary>
        /// The sender carries the result. An Exception counts as "modified", so the list gets
        /// refreshed after a failure. Any sender that is neither an Exception nor a bool throws
        /// InvalidCastException.
        /// </summary>
        private static void videoMetier_OnNombreVideosModifieCompleted(object sender, EventArgs e)
        {
            bool NombrevideoModifie = false;
            if (sender is Exception) NombrevideoModifie = true;
            else NombrevideoModifie = (bool)sender;

            BeldeLio.iOS.Metier.Classes.ContextMetier.FlagListeVideosAActualiser = NombrevideoModifie;
        }

        #endregion
    }
}
