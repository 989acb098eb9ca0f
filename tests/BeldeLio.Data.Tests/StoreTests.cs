/*
 * Checks the data layer's store-backed classes with no network. The constructor turns both
 * connectivity flags off and deletes the database file in the Personal folder, so each test starts
 * from an empty store. Service replies are pushed straight into the completion handlers
 * (GetUtilisateurByFacebookIdCompleted, GetVideosCompleted, GetParametresCompleted), and the tests
 * then read the data back through the offline query methods. The video tests share a helper that
 * writes a small recording, copies it into the store's folder and saves its row, so later calls
 * can be checked against that row's ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BeldeLio.Core.Utilisateur;
using BeldeLio.Core.Videos;
using BeldeLio.Data.Classes;
using BeldeLio.Data.SQLite;
using BeldeLio.Data.Utilisateurs;
using BeldeLio.Data.Videos;
using BeldeLio.SrvMetier.Core.Parametres;
using BeldeLio.SrvMetier.Core.Utilisateurs;
using BeldeLio.SrvMetier.Core.Videos;
using Xunit;

namespace BeldeLio.Data.Tests
{
    // 002's data classes on the phone's store, offline. store.runsettings sets HOME (Mono's Personal
    // folder, fixed at start-up) to a temporary folder; each test starts from an empty store there.
    // Service replies are handed to the completion handlers as the WCF wrappers hand them on.
    public class StoreTests
    {
        private readonly string _dossier = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public StoreTests()
        {
            // Both flags are static and outlive a test instance, so each test sets them to false
            // again to keep the data classes on their offline path.
            Connectivite.CONNEXION_INTERNET_3G = Connectivite.CONNEXION_INTERNET_WIFI = false;
            // The folder must exist before the delete, because File.Delete throws when the
            // directory is missing but not when only the file is missing.
            Directory.CreateDirectory(_dossier);
            File.Delete(Path.Combine(_dossier, "BeldeLio.db3"));
        }

        // A Facebook sign-in's reply: its user is always remembered.
        private static void ReponseConnexion(IUtilisateurData data)
        {
            // The later sign-in checks use UtilisateurId 12 and this email and password.
            data.GetUtilisateurByFacebookIdCompleted(new Utilisateur { UtilisateurId = 12, Email = "a@b.fr", MotDePasse = "secret" }, EventArgs.Empty);
        }

        [Fact]
        public void OfflineSignIn_FindsTheStoredUser_AndRefusesAWrongPassword()
        {
            var data = FactoryData.CreateUtilisateurData();
            ReponseConnexion(data);
            Assert.Equal(12, data.GetUtilisateurByEmailEtMdp(new UtilisateurMobile { Email = "a@b.fr", MotDePasse = "secret" }).UtilisateurId);
            // The same email with the wrong password gives null, not a user.
            Assert.Null(data.GetUtilisateurByEmailEtMdp(new UtilisateurMobile { Email = "a@b.fr", MotDePasse = "faux" }));
        }

        [Fact]
        public void RememberedUser_IsFound_GoneAfterDeleteLogique_AndBackOnTheSameRowAtTheNextSignIn()
        {
            var data = FactoryData.CreateUtilisateurData();
            Assert.Null(data.GetUtilisateurSeSouvenir());
            ReponseConnexion(data);
            // This is the store's row ID, not the UtilisateurId 12, and the last assert compares
            // against it.
            int id = data.GetUtilisateurSeSouvenir().ID;

            // DeleteLogique keeps the row but flags it Supprime: the remembered-user lookup skips
            // it, while GetUtilisateurDeconnecte still finds it by email and password.
            data.DeleteLogique();
            Assert.Null(data.GetUtilisateurSeSouvenir());
            Assert.True(data.GetUtilisateurDeconnecte(new UtilisateurMobile { Email = "a@b.fr", MotDePasse = "secret" }).Supprime);

            ReponseConnexion(data);
            // A second sign-in reuses the same row instead of inserting a new one.
            Assert.Equal(id, data.GetUtilisateurSeSouvenir().ID);
        }

        [Fact]
        public void ServerVideos_KeepTheirTitle()
        {
            var data = FactoryData.CreateVideoData();
            object liste = null;
            // The converted list arrives as the event's sender and is cast to List<VideoMobile>
            // below.
            data.OnGetVideosCompleted += (sender, e) => liste = sender;
            data.GetVideosCompleted(new List<Video> { new Video { Titre = "Pitch", UrlVimeo = "42", Utilisateur = new Utilisateur { UtilisateurId = 12 } } }, EventArgs.Empty);
            Assert.Equal("Pitch", Assert.Single((List<VideoMobile>)liste).Titre);
        }

        [Fact]
        public void ParametersSavedOnline_AreReadBackOffline()
        {
            var data = FactoryData.CreateParametreData();
            data.GetParametresCompleted(new List<Parametre> { new Parametre { Nom = "VersionApplication", Valeur = "1" } }, EventArgs.Empty);
            data.GetParametresCompleted(new List<Parametre> { new Parametre { Nom = "VersionApplication", Valeur = "2" } }, EventArgs.Empty);
            // Single shows that the second reply with the same Nom replaced the stored "1" instead
            // of adding a row.
            Assert.Equal("2", Assert.Single(data.GetParametres()).Valeur);
        }

        // A recording saved by the app: file copied to the videos folder, row stored.
        private VideoMobile VideoEnregistree(IVideoData data, EnumRetourEnvoiVideo etat)
        {
            string enregistrement = Path.Combine(_dossier, "enregistrement.mp4");
            File.WriteAllBytes(enregistrement, new byte[] { 1, 2, 3 });
            var video = new VideoMobile { UtilisateurId = 12, EtatVideo = etat, UrlVimeo = "42", ImagePreview = new byte[] { 4, 5 } };
            // SauvegardeVideoLocal returns the path of the copy, which the deletion test later
            // checks with File.Exists.
            video.UrlInterne = data.SauvegardeVideoLocal(enregistrement, Path.Combine(_dossier, "Videos"), ".mp4");
            // Saving assigns video.ID, which the tests compare against the lists.
            data.SauvegardeDonneesVideoLocal(video);
            return video;
        }

        [Fact]
        public void LocalVideo_IsListedAsNotSent_ThenCountedOnceSent()
        {
            var data = FactoryData.CreateVideoData();
            var video = VideoEnregistree(data, EnumRetourEnvoiVideo.Defaut);
            Assert.Equal(video.ID, Assert.Single(data.GetVideosInternes(12)).ID);
            Assert.Empty(data.GetVideosEnvoyees(12));

            // Saving the same object again updates its row, so the video moves from the internal
            // list to the sent list.
            video.EtatVideo = EnumRetourEnvoiVideo.EnvoiTermine;
            data.SauvegardeDonneesVideoLocal(video);
            Assert.Empty(data.GetVideosInternes(12));
            Assert.Single(data.GetVideosEnvoyees(12));
            // The store is opened directly and disposed by using, and the count for user 12 is 1.
            using (var store = FactoryDataSQLite.CreateVideoDataSQLite())
                Assert.Equal(1, store.GetNombreVideos(12));
        }

        [Fact]
        public void VideoLeftEnvoiEnCours_GoesBackToVideoEnAttente()
        {
            var data = FactoryData.CreateVideoData();
            var video = VideoEnregistree(data, EnumRetourEnvoiVideo.EnvoiEnCours);
            Assert.Single(data.GetVideosEnvoiEnCours(12));

            // Every video left in EnvoiEnCours is set back to VideoEnAttente.
            data.InitilisationVideoEnvoiEnCours();
            Assert.Empty(data.GetVideosEnvoiEnCours(12));
            Assert.Equal(EnumRetourEnvoiVideo.VideoEnAttente, data.GetVideoInterne(video.ID).EtatVideo);
        }

        [Fact]
        public void LocalVideo_IsDeletedWithItsFiles()
        {
            var data = FactoryData.CreateVideoData();
            var video = data.SauvegardeImageLocal(VideoEnregistree(data, EnumRetourEnvoiVideo.Defaut), "", Path.Combine(_dossier, "Images"), ".jpg");
            // The video returned with its ImagePath is saved again so that the stored row holds
            // that path; the next line reads the preview bytes 4, 5 back through it.
            data.SauvegardeDonneesVideoLocal(video);
            Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(data.GetVideoInterne(video.ID).ImagePath));

            // Removes the row and both files, the recording copy and the preview image.
            data.SuppressionVideoMobileLocalComplete(video);
            Assert.Null(data.GetVideoInterne(video.ID));
            Assert.False(File.Exists(video.UrlInterne));
            Assert.False(File.Exists(video.ImagePath));
        }
    }
}
