/*
 * Runs the business classes from FactoryMetier against an in-process VimeoClient, the phone's
 * store under the Personal folder and the SOAP service at BELDELIO_SERVICE_URL. The constructor
 * supplies a default service URL when none is set, turns both connectivity flags on, wipes and
 * recreates the Videos folder and deletes the database file one level above it. The upload tests
 * read the host's free quota before and after, so they can tell whether bytes were actually sent.
 * Asynchronous calls are awaited through Attendre, which returns the completion event's sender.
 * The error-path test calls a completion handler directly with a fault and with a mixed parameter
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BeldeLio.Core.Parametres;
using BeldeLio.Core.Utilisateur;
using BeldeLio.Core.Videos;
using BeldeLio.Data.Classes;
using BeldeLio.iOS.Metier.Classes;
using BeldeLio.Metier;
using BeldeLio.Metier.Videos;
using Vimeo.API;
using Xunit;

namespace BeldeLio.Metier.Tests
{
    // VideoMetier and ParametreMetier as the app calls them, on the Vimeo stand-in (in-process), the
    // phone's store (metier.runsettings sets HOME, Mono's Personal folder) and the SOAP stand-in that
    // ./test starts. Each test starts from an empty store; videos belong to the server's user 1.
    public class MetierTests
    {
        /// <summary>
        /// The database file lives one level above this folder; see the delete in the constructor.
        /// </summary>
        private readonly string _dossier = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Videos");
        /// <summary>
        /// Queries the host directly, separately from the metier, to check titles, deletions and
        /// the free quota.
        /// </summary>
        private readonly VimeoClient _hote = new VimeoClient("cle", "secret", "delete");

        public MetierTests()
        {
            // An existing value is kept, so only an unset variable gets the default URL.
            if (Environment.GetEnvironmentVariable("BELDELIO_SERVICE_URL") == null)
                Environment.SetEnvironmentVariable("BELDELIO_SERVICE_URL", "http://127.0.0.1:8731/ServiceSOAPBeldeLio.svc");
            // Online, so the metier calls the service and the host instead of the cache.
            Connectivite.CONNEXION_INTERNET_3G = Connectivite.CONNEXION_INTERNET_WIFI = true;
            // The recursive delete removes the recordings of earlier tests; the folder is then
            // recreated so Enregistrement can write into it.
            if (Directory.Exists(_dossier))
                Directory.Delete(_dossier, true);
            Directory.CreateDirectory(_dossier);
            File.Delete(Path.Combine(_dossier, "..", "BeldeLio.db3"));
        }

        // A recording of that many bytes in the videos folder, with its screenshot.
        private string Enregistrement(int taille, out string capture)
        {
            // The "N" format gives 32 hex digits with no hyphens, so every recording gets a unique
            // stem shared by the video and its screenshot.
            string nom = Path.Combine(_dossier, Guid.NewGuid().ToString("N"));
            // The bytes are all zero; only their number matters, since it is what the quota checks
            // compare.
            File.WriteAllBytes(nom + ".mp4", new byte[taille]);
            File.WriteAllBytes(capture = nom + ".jpg", new byte[] { 1, 2 });
            return nom + ".mp4";
        }

        private EnumRetourEnvoiVideo Envoi(IVideoMetier metier, int taille)
        {
            string capture;
            // The upload result for user 1 comes back synchronously as the return value.
            return metier.EnvoyerVideoNouvelle(Enregistrement(taille, out capture), capture, _dossier, 1);
        }

        // Starts a call and returns the sender of the completion event it raises (10 s at most).
        private static object Attendre(Action<EventHandler> abonner, Action appel)
        {
            object reponse = null;
            var recu = new ManualResetEventSlim();
            // The handler is attached before the call starts, so a completion raised during appel
            // itself is not missed.
            abonner((sender, e) => { reponse = sender; recu.Set(); });
            appel();
            // Wait returns false after 10000 ms with no Set, which fails the test.
            Assert.True(recu.Wait(10000), "no completion event in 10 s");
            return reponse;
        }

        [Fact]
        public void RecordedVideo_IsUploaded_EndsEnvoiTermineWithItsUrl_BytesOnTheHost_AndGrowingProgress()
        {
            IVideoMetier metier = FactoryMetier.CreateVideoMetier();
            var octets = new List<int>();
            // The list is locked because the test reads it while progress events may still be
            // arriving.
            metier.OnByteVideoEnvoye += (sender, e) => { lock (octets) octets.Add((int)sender); };
            long libre = _hote.vimeo_videos_upload_getQuota().free;

            Assert.Equal(EnumRetourEnvoiVideo.EnvoiTermine, Envoi(metier, 100000));

            VideoMobile video = Assert.Single(metier.GetVideosEnvoyees(1));
            Assert.Equal(100000, video.TailleEnvoye);
            // Looking up the info by the stored UrlVimeo confirms the upload reached the host with
            // the title the metier sets.
            Assert.Equal("BeldeLio.com", _hote.vimeo_videos_getInfo(video.UrlVimeo).title);
            // The free quota must drop by exactly the file size: if it was N before, it is N −
            // 100000 after.
            Assert.Equal(libre - 100000, _hote.vimeo_videos_upload_getQuota().free);
            // Waits up to 10 s for at least two distinct progress values; two distinct values
            // already make Max greater than Min.
            Assert.True(SpinWait.SpinUntil(() => { lock (octets) return octets.Distinct().Count() > 1; }, 10000));
            lock (octets)
                Assert.True(octets.Max() > octets.Min());
        }

        [Fact]
        public void AfterAStopRequest_TheNextUpload_ReturnsArretThread_AndSendsNothing()
        {
            IVideoMetier metier = FactoryMetier.CreateVideoMetier();
            long libre = _hote.vimeo_videos_upload_getQuota().free;
            // The stop request is set before the upload. The finally block clears it even when the
            // assertion throws.
            metier.ThreadDoitSArreter(true);
            try
            {
                Assert.Equal(EnumRetourEnvoiVideo.ArretThread, Envoi(metier, 20000));
            }
            finally
            {
                metier.ThreadDoitSArreter(false);
            }
            // An unchanged quota and an empty sent list show that nothing reached the host or the
            // store.
            Assert.Equal(libre, _hote.vimeo_videos_upload_getQuota().free);
            Assert.Empty(metier.GetVideosEnvoyees(1));
        }

        [Fact]
        public void AVideoLargerThanTheFreeQuota_IsRefused()
        {
            IVideoMetier metier = FactoryMetier.CreateVideoMetier();
            object envoye = null;
            metier.OnVideoEnvoye += (sender, e) => envoye = sender;
            long libre = _hote.vimeo_videos_upload_getQuota().free;
            // With BELDELIO_VIMEO_QUOTA set to "0", a 20000-byte video is over the limit; setting
            // it to null afterwards removes the variable.
            Environment.SetEnvironmentVariable("BELDELIO_VIMEO_QUOTA", "0");
            try
            {
                Assert.Equal(EnumRetourEnvoiVideo.QuotaAtteint, Envoi(metier, 20000));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BELDELIO_VIMEO_QUOTA", null);
            }
            // OnVideoEnvoye reports the refusal as a boxed false in its sender.
            Assert.Equal(false, envoye);
            Assert.Equal(libre, _hote.vimeo_videos_upload_getQuota().free);
        }

        [Fact]
        public void SharedVideo_IsDeletedFromTheHostAndTheStore()
        {
            IVideoMetier metier = FactoryMetier.CreateVideoMetier();
            Assert.Equal(EnumRetourEnvoiVideo.EnvoiTermine, Envoi(metier, 20000));
            VideoMobile video = Assert.Single(metier.GetVideosEnvoyees(1));
            // A change of a pitch not sent is only stored; the save of a sent one marks the list for refresh.
            metier.ModificationVideo(new VideoMobile { UtilisateurId = 1, EtatVideo = EnumRetourEnvoiVideo.VideoEnAttente });
            // The flag is cleared first, so the assert after SaveVideo proves the save set it.
            ContextMetier.FlagListeVideosAActualiser = false;
            Attendre(h => metier.OnSaveVideoCompleted += h, () => metier.SaveVideo(video));
            // A VideoId above zero shows the save assigned the video a server-side ID.
            Assert.True(video.VideoId > 0);
            Assert.True(ContextMetier.FlagListeVideosAActualiser);

            // The delete's completion sender is true, and then neither the host nor the store has
            // the video.
            Assert.Equal(true, Attendre(h => metier.OnSupprimerVideoCompleted += h, () => metier.SupprimerVideo(video)));
            Assert.Null(_hote.vimeo_videos_getInfo(video.UrlVimeo));
            Assert.Empty(metier.GetVideosEnvoyees(1));
        }

        [Fact]
        public void GetParametres_FillsContextMetierFromTheService_AndOfflineFromTheCache()
        {
            var metier = FactoryMetier.CreateParametreMetier();
            // The first call runs online and fills ContextMetier from the service's reply.
            Assert.Equal(true, Attendre(h => metier.OnGetParametresCompleted += h, metier.GetParametres));
            Assert.Equal("cle-vimeo-locale", ContextMetier.VimeoConsumerKey);
            Assert.Equal(10, ContextMetier.NombreDeVideosEnregistrables);

            // The values are cleared and the app goes offline, so the second call can only refill
            // them from what the first call cached.
            ContextMetier.VimeoConsumerKey = null;
            ContextMetier.NombreDeVideosEnregistrables = 0;
            Connectivite.CONNEXION_INTERNET_3G = Connectivite.CONNEXION_INTERNET_WIFI = false;
            metier = FactoryMetier.CreateParametreMetier();
            Assert.Equal(true, Attendre(h => metier.OnGetParametresCompleted += h, metier.GetParametres));
            Assert.Equal("cle-vimeo-locale", ContextMetier.VimeoConsumerKey);
            Assert.Equal(10, ContextMetier.NombreDeVideosEnregistrables);
        }

        [Fact]
        public void AnEmailSignInWithRememberMeUnticked_IsNotRemembered()
        {
            var metier = FactoryMetier.CreateUtilisateurMetier();
            var utilisateur = new UtilisateurMobile { Email = "claire.martin@example.org", MotDePasse = "pitch2014", SeSouvenirChecke = false };
            // The sign-in returns user 1, but with SeSouvenirChecke false no remembered user is
            // stored.
            Assert.Equal(1, ((UtilisateurMobile)Attendre(h => metier.OnGetUtilisateurByEmailEtMdpCompleted += h, () => metier.GetUtilisateurByEmailEtMdp(utilisateur))).UtilisateurId);
            Assert.Null(metier.GetUtilisateurSeSouvenir());
        }

        [Fact]
        public void AnImageFromTheNetwork_IsSavedWhole()
        {
            // Port 0 lets the system choose a free port. The listener is stopped right away so
            // that HttpListener can bind to that port.
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            string adresse = "http://127.0.0.1:" + ((IPEndPoint)libre.LocalEndpoint).Port + "/";
            libre.Stop();
            // The 50000 bytes cycle through 0 to 255, so a truncated or reordered copy fails the
            // comparison.
            var image = Enumerable.Range(0, 50000).Select(i => (byte)i).ToArray();
            var serveur = new HttpListener();
            serveur.Prefixes.Add(adresse);
            serveur.Start();
            try
            {
                // GetContext blocks until the request arrives, so the single response is served
                // from a pool thread.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    HttpListenerResponse reponse = serveur.GetContext().Response;
                    reponse.OutputStream.Write(image, 0, image.Length);
                    reponse.Close();
                });
                string fichier = Path.Combine(_dossier, "image.jpg");
                // The two-string SauvegardeImageLocal is called on the concrete VideoMetier and
                // returns the file path it wrote.
                Assert.Equal(fichier, ((VideoMetier)FactoryMetier.CreateVideoMetier()).SauvegardeImageLocal(adresse + "image", fichier));
                Assert.Equal(image, File.ReadAllBytes(fichier));
            }
            finally
            {
                // The listener is stopped in finally, so its prefix is released even when an
                // assertion fails.
                serveur.Stop();
            }
        }

        // Error paths.

        [Fact]
        public void AVideoWhoseFileIsGone_IsVideoInexistante_AServiceFaultGivesFalse_AndAnUnknownParameterIsSkipped()
        {
            IVideoMetier metier = FactoryMetier.CreateVideoMetier();
            // A recording whose file is missing is reported as VideoInexistante.
            Assert.Equal(EnumRetourEnvoiVideo.VideoInexistante, metier.EnvoyerVideoEnregistre(new VideoMobile { UrlInterne = Path.Combine(_dossier, "absente.mp4") }));

            var parametres = FactoryMetier.CreateParametreMetier();
            object retour = null;
            parametres.OnGetParametresCompleted += (sender, e) => retour = sender;
            // An exception passed as the reply makes the handler report false.
            parametres.GetParametresCompleted(new TimeoutException(), EventArgs.Empty);
            Assert.Equal(false, retour);

            ContextMetier.NombreDeVideosEnregistrables = 0;
            // The unknown name is skipped, and the known one in the same list is still applied, so
            // the value becomes 10.
            parametres.GetParametresCompleted(new List<ParametreMobile> { new ParametreMobile { Nom = "Inconnu", Valeur = "1" }, new ParametreMobile { Nom = "NombreDeVideosEnregistrables", Valeur = "10" } }, EventArgs.Empty);
            Assert.Equal(true, retour);
            Assert.Equal(10, ContextMetier.NombreDeVideosEnregistrables);
        }
    }
}
