using System;
using BeldeLio.Android.UI.Classes;
using BeldeLio.Core.Traductions;
using BeldeLio.Device;
using BeldeLio.iOS.Metier.Classes;
using Xunit;

// The device (the stand-in's UI thread, activities, dialogs) is one per process: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeldeLio.Android.UI.Tests
{
    // The app started on the Android stand-in as the device program starts it, from an empty phone
    // store (device.runsettings sets HOME, Mono's Personal folder, to a temporary folder).
    public class StartTests
    {
        [Fact]
        public void StartShowsTheCameraAndTheSideMenuReachesSignInAndMesPitchs()
        {
            var device = Telephone.Demarrer();

            var camera = device.Screen();
            Assert.Contains("fragment: CameraFragment", camera);
            Assert.Contains("btnRecStop ImageButton image=btn_rec_video", camera);
            Assert.Contains("camera: front, preview", camera);
            var compte = device.Run("menu 2");
            Assert.Contains("fragment: ConnexionCompteFragment", compte);
            Assert.Contains("btnLoggin_SeConnecter", compte);
            var mesPitchs = device.Run("menu 3");
            Assert.Contains("fragment: MesPitchsFragment", mesPitchs);
            Assert.Contains("dialog: \"" + StringsFr.PAS_DE_PITCHS + "\"", mesPitchs);
            Assert.Contains("btnNouveauPitch", mesPitchs);
        }

        // The start loads the app's parameters from the service (and keeps them in the store), and
        // offline from that cache; either completes the start.
        [Fact]
        public void StartLoadsTheServedParameters_AndOfflineTheCachedOnes()
        {
            ContextApplication.FlagReceptionParametrageApplicationReussie = false;
            ContextMetier.NombreDeVideosEnregistrables = 0;

            var device = Telephone.Demarrer();
            for (int i = 0; i < 20 && !ContextApplication.FlagReceptionParametrageApplicationReussie; i++) device.Run("wait 500");
            Assert.True(ContextApplication.FlagReceptionParametrageApplicationReussie);
            Assert.Equal(10, ContextMetier.NombreDeVideosEnregistrables);
            Assert.Equal("http://127.0.0.1/partage/", ContextMetier.UrlPlayerVideoAPartager);

            device.Run("net off");
            try
            {
                ContextApplication.FlagReceptionParametrageApplicationReussie = false;
                ContextMetier.NombreDeVideosEnregistrables = 0;
                AndroidDevice.Start(Telephone.Application).Run("wait 500");
                Assert.Equal(10, ContextMetier.NombreDeVideosEnregistrables);
                Assert.True(ContextApplication.FlagReceptionParametrageApplicationReussie);
            }
            finally
            {
                device.Run("net on");
            }
        }
    }
}
