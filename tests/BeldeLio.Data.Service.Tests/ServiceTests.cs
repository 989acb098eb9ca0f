/*
 * Runs the user, parameter and video data wrappers against a service reached at
 * BELDELIO_SERVICE_URL. Each call goes through Attendre, which subscribes to the wrapper's
 * completion event, starts the asynchronous call and waits for the object handed over as the
 * event's sender. Tests that write data first create a user with a fresh email address, so they
 * can run again against the same service data. Known accounts and parameter values come from the
 * data the service starts with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BeldeLio.Core.Parametres;
using BeldeLio.Data.Service.Parametres;
using BeldeLio.Data.Service.Utilisateurs;
using BeldeLio.Data.Service.Videos;
using BeldeLio.SrvMetier.Core.Parametres;
using BeldeLio.SrvMetier.Core.Utilisateurs;
using BeldeLio.SrvMetier.Core.Videos;
using Xunit;

// The app makes its service calls one after another through its one WCF client; its tests do too.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeldeLio.Data.Service.Tests
{
    // The wrappers against the running ServiceBeldeLio stand-in (./test starts it at BELDELIO_SERVICE_URL).
    public class ServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. An address
        /// already set from outside is kept.
        /// </summary>
        public ServiceTests()
        {
            if (Environment.GetEnvironmentVariable("BELDELIO_SERVICE_URL") == null)
                Environment.SetEnvironmentVariable("BELDELIO_SERVICE_URL", "http://127.0.0.1:8731/ServiceSOAPBeldeLio.svc");
        }

        // Starts a call and returns what the wrapper's On...Completed event carried (10 s at most).
        private static object Attendre(Action<EventHandler> abonner, Action appel)
        {
            // The wrappers report through the event's sender: the reply object, or an Exception
            // when the call failed. TrySetResult keeps a repeated event from throwing.
            var reponse = new TaskCompletionSource<object>();
            // Subscribing before the call means a reply that arrives at once is still caught.
            abonner((sender, e) => reponse.TrySetResult(sender));
            appel();
            // A missing reply fails the test after 10 s rather than leaving it hanging.
            Assert.True(reponse.Task.Wait(10000), "no reply from the service in 10 s");
            // An Exception sender becomes the inner exception of a new one, so the test stops and
            // reports the service's error.
            if (reponse.Task.Result is Exception)
                throw new Exception("the service call failed", (Exception)reponse.Task.Result);
            return reponse.Task.Result;
        }

        private static Utilisateur Connexion(string email, string motDePasse)
        {
            // Each helper makes its own wrapper, so its handler is the only one on that event.
            var wrapper = new UtilisateurDataWCF();
            return (Utilisateur)Attendre(h => wrapper.OnGetUtilisateurByEmailEtMdpCompleted += h, () => wrapper.GetUtilisateurByEmailEtMdpAsync(email, motDePasse));
        }

        private static Utilisateur Creation(string email)
        {
            var wrapper = new UtilisateurDataWCF();
            // "secret" is the password that later logins of created users pass.
            var utilisateur = new Utilisateur { Email = email, MotDePasse = "secret", Nom = "Test", Prenom = "Ana", Valide = true };
            return (Utilisateur)Attendre(h => wrapper.OnCreationUtilisateurCompleted += h, () => wrapper.CreationUtilisateurAsync(utilisateur));
        }

        private static bool SaveVideo(Video video)
        {
            var wrapper = new VideoDataWCF();
            return (bool)Attendre(h => wrapper.OnSaveVideoCompleted += h, () => wrapper.SaveVideoAsync(video));
        }

        private static List<Video> Videos(int utilisateurId)
        {
            var wrapper = new VideoDataWCF();
            return (List<Video>)Attendre(h => wrapper.OnGetVideosByUtilisateurIdCompleted += h, () => wrapper.GetVideosByUtilisateurIdAsync(utilisateurId));
        }

        private static string NouvelEmail()
        {
            // A new address on each call keeps creation from colliding with accounts left by
            // earlier runs.
            return Guid.NewGuid().ToString("N") + "@example.org";
        }

        [Fact]
        public void Login_GivesTheUser_AndAWrongPasswordGivesMinusOne()
        {
            Assert.Equal("Lyon", Connexion("claire.martin@example.org", "pitch2014").Ville);
            // A wrong password gives back a user with id -1, not null and not a fault.
            Assert.Equal(-1, Connexion("claire.martin@example.org", "mauvais").UtilisateurId);
        }

        [Fact]
        public void TwoCallsAtOnce_EachGetItsOwnReply()
        {
            var claire = new UtilisateurDataWCF();
            var inconnu = new UtilisateurDataWCF();
            // Two wrappers call at the same time, one with the right password and one with a wrong
            // one. If the replies crossed, the ids 1 and -1 would swap.
            var reponseClaire = new TaskCompletionSource<object>();
            var reponseInconnu = new TaskCompletionSource<object>();
            claire.OnGetUtilisateurByEmailEtMdpCompleted += (sender, e) => reponseClaire.TrySetResult(sender);
            inconnu.OnGetUtilisateurByEmailEtMdpCompleted += (sender, e) => reponseInconnu.TrySetResult(sender);
            claire.GetUtilisateurByEmailEtMdpAsync("claire.martin@example.org", "pitch2014");
            inconnu.GetUtilisateurByEmailEtMdpAsync("claire.martin@example.org", "mauvais");
            Assert.True(Task.WaitAll(new Task[] { reponseClaire.Task, reponseInconnu.Task }, 10000), "no reply from the service in 10 s");
            Assert.Equal(1, ((Utilisateur)reponseClaire.Task.Result).UtilisateurId);
            Assert.Equal(-1, ((Utilisateur)reponseInconnu.Task.Result).UtilisateurId);
        }

        [Fact]
        public void AClosedClient_IsReplacedAtTheNextCall()
        {
            // Closes the shared client, and the next login must still reach the service and get id
            // 1.
            GestionCreationService.Instance.CloseService();
            Assert.Equal(1, Connexion("claire.martin@example.org", "pitch2014").UtilisateurId);
        }

        [Fact]
        public void FacebookLogin_GivesTheUser_AndAnUnknownIdGivesMinusOne()
        {
            var wrapper = new UtilisateurDataWCF();
            Assert.Equal("Durand", ((Utilisateur)Attendre(h => wrapper.OnGetUtilisateurByFacebookIdCompleted += h, () => wrapper.GetUtilisateurByFacebookIdAsync("100000000000002"))).Nom);
            // A fresh wrapper for the second call, as the helpers use.
            wrapper = new UtilisateurDataWCF();
            Assert.Equal(-1, ((Utilisateur)Attendre(h => wrapper.OnGetUtilisateurByFacebookIdCompleted += h, () => wrapper.GetUtilisateurByFacebookIdAsync("199999999999999"))).UtilisateurId);
        }

        [Fact]
        public void Creation_GivesANewId_AndATakenEmailGivesMinusOne()
        {
            string email = NouvelEmail();
            Utilisateur cree = Creation(email);
            Assert.True(cree.UtilisateurId > 0);
            Assert.Equal(cree.UtilisateurId, Connexion(email, "secret").UtilisateurId);
            // The same address in upper case is refused with -1, so emails are compared without
            // regard to case.
            Assert.Equal(-1, Creation(email.ToUpperInvariant()).UtilisateurId);
        }

        [Fact]
        public void EnvoiEmail_IsTrueForAKnownAddress_FalseForAnUnknownOne()
        {
            var wrapper = new UtilisateurDataWCF();
            Assert.True((bool)Attendre(h => wrapper.OnEnvoiEmailCompleted += h, () => wrapper.EnvoiEmailAsync("claire.martin@example.org")));
            wrapper = new UtilisateurDataWCF();
            Assert.False((bool)Attendre(h => wrapper.OnEnvoiEmailCompleted += h, () => wrapper.EnvoiEmailAsync(NouvelEmail())));
        }

        [Fact]
        public void SaveUtilisateur_StoresTheChangedAccount()
        {
            string email = NouvelEmail();
            Utilisateur utilisateur = Creation(email);
            utilisateur.Ville = "Bordeaux";
            var wrapper = new UtilisateurDataWCF();
            // The save returns the same account, and a new login reads the changed city back.
            var sauve = (Utilisateur)Attendre(h => wrapper.OnSaveUtilisateurCompleted += h, () => wrapper.SaveUtilisateurAsync(utilisateur));
            Assert.Equal(utilisateur.UtilisateurId, sauve.UtilisateurId);
            Assert.Equal("Bordeaux", Connexion(email, "secret").Ville);
        }

        [Fact]
        public void Parametres_AreNamedAsEnumParametre()
        {
            var wrapper = new ParametreDataWCF();
            var parametres = (List<Parametre>)Attendre(h => wrapper.OnGetParametresCompleted += h, () => wrapper.GetParametresAsync());
            // Both name lists are sorted, so only the names are compared and the service's order
            // does not matter.
            Assert.Equal(Enum.GetNames(typeof(EnumParametre)).OrderBy(n => n), parametres.Select(p => p.Nom).OrderBy(n => n));
            // The quota of recordable videos comes from the service as the text "10".
            Assert.Equal("10", parametres.Single(p => p.Nom == "NombreDeVideosEnregistrables").Valeur);
        }

        [Fact]
        public void Video_IsSaved_ThenListed_ThenDeleted()
        {
            // A fresh user starts with no videos, so the list must hold exactly the one saved.
            Utilisateur utilisateur = Creation(NouvelEmail());
            Assert.True(SaveVideo(new Video { UrlVimeo = Guid.NewGuid().ToString("N"), Titre = "Mon pitch", Commentaires = "Trente secondes", Utilisateur = utilisateur }));
            Video video = Assert.Single(Videos(utilisateur.UtilisateurId));
            Assert.Equal("Mon pitch", video.Titre);
            Assert.Equal(utilisateur.UtilisateurId, video.Utilisateur.UtilisateurId);

            var wrapper = new VideoDataWCF();
            // Deleting returns true and leaves the user's list empty.
            Assert.True((bool)Attendre(h => wrapper.OnDeleteVideoCompleted += h, () => wrapper.DeleteVideoAsync(video)));
            Assert.Empty(Videos(utilisateur.UtilisateurId));
        }

        [Fact]
        public void NombreVideosModifie_IsTrueOnlyWhenTheCountDiffers()
        {
            Utilisateur utilisateur = Creation(NouvelEmail());
            Assert.True(SaveVideo(new Video { UrlVimeo = Guid.NewGuid().ToString("N"), Utilisateur = utilisateur }));
            var wrapper = new VideoDataWCF();
            // With one saved video, passing 1 reports no change (false) and passing 0 reports a
            // change (true).
            Assert.False((bool)Attendre(h => wrapper.OnNombreVideosModifieCompleted += h, () => wrapper.NombreVideosModifieAsync(utilisateur.UtilisateurId, 1)));
            wrapper = new VideoDataWCF();
            Assert.True((bool)Attendre(h => wrapper.OnNombreVideosModifieCompleted += h, () => wrapper.NombreVideosModifieAsync(utilisateur.UtilisateurId, 0)));
        }
    }
}
