using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using BeldeLio.Android.UI.Classes;
using BeldeLio.Data.Service;
using BeldeLio.Device;
using BeldeLio.iOS.Metier.Classes;

namespace BeldeLio.Android.UI.Tests
{
    // Starts the app on the device as a phone starts it after an install: an empty store and nobody signed
    // in. The tests share one process, so the app's statics outlive a start: those that a new process
    // has are set back here. The app's one service client opens on its first call, and a second call made
    // while it opens fails: a call of an earlier start is let open it first.
    internal static class Telephone
    {
        internal static readonly string Application = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BeldeLio.Android.UI.dll");

        internal static AndroidDevice Demarrer()
        {
            var client = GestionCreationService.ServiceSoapMobile;
            for (int i = 0; i < 40 && client != null && client.State != CommunicationState.Opened; i++) Thread.Sleep(250);
            var dossier = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Directory.CreateDirectory(dossier);
            File.Delete(Path.Combine(dossier, "BeldeLio.db3"));
            ContextApplication.IdUtilisateurEnCours = 0;
            ContextMetier.NombreVideosEnvoyees = 0;
            return AndroidDevice.Start(Application);
        }
    }
}
