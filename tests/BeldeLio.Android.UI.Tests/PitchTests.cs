/*
 * Drives the app's pitch screens through an AndroidDevice. Its Run method takes a text command
 * (tap, type, wait, dialog, menu, net, free, result, app) and returns the screen as text, which
 * the tests search with Contains and regular expressions. Demarrer must come first in every test
 * because it sets the _device field that all the other helpers share. Connexion, Enregistrer and
 * NouveauPitch chain the usual steps to reach the sign-in, review and pitch screens. Tests also
 * read the stored pitch through PitchStocke, the recorded file on disk and the static counters of
 * ContextMetier, and they put back any static or environment value they change.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BeldeLio.Android.UI.Classes;
using BeldeLio.Core.Traductions;
using BeldeLio.Core.Videos;
using BeldeLio.Device;
using BeldeLio.iOS.Metier.Classes;
using Xunit;

namespace BeldeLio.Android.UI.Tests
{
    // The pitch screens driven on the device as a user does, from the app's start; the signed-in user is
    // Claire of the SOAP stand-in's Donnees.xml, the pitches go to the in-process video host stand-in.
    public class PitchTests : IDisposable
    {
        /// <summary>
        /// Null until Demarrer runs, and every helper below uses it, so each test calls Demarrer
        /// before anything else.
        /// </summary>
        private AndroidDevice _device;

        // The phone's network outlives a start: the next test finds it on.
        public void Dispose()
        {
            // Only a test that got as far as Demarrer has a phone to reset. Several tests switch
            // the network off midway and may fail before they switch it back on.
            if (_device != null) _device.Run("net on");
        }

        // Starts the app on a phone with an empty store, its network on and room on its storage.
        private string Demarrer(bool connecte)
        {
            _device = Telephone.Demarrer();
            // The network and free space are set on every start because an earlier test may have
            // left them changed, for example by switching the network off or by setting free space
            // to 31.
            _device.Run("net on");
            // The recording test shows that a take needs more than 30 of these units, so 1000
            // leaves room for several takes.
            _device.Run("free 1000");
            if (connecte)
            {
                // Signing in goes through the side menu, and menu 1 then brings back the camera
                // screen, so connected and anonymous starts both end on it.
                Connexion();
                _device.Run("menu 1");
            }
            return _device.Screen();
        }

        // Signs in as Claire on the sign-in screen shown (side menu's Compte, or the pitch screen's for a result).
        private string Connexion()
        {
            // When the pitch screen's Ok has already opened the sign-in screen, the side menu is
            // skipped; it is used only when some other screen is showing.
            if (!_device.Screen().Contains("ConnexionCompteFragment")) _device.Run("menu 2");
            _device.Run("type etLoggin_UserLogin claire.martin@example.org");
            _device.Run("type etLoggin_UserPassword pitch2014");
            // The screen returned by the tap must carry the signed-in message. The Ok that follows
            // closes that dialog, and the screen it returns is what callers check, such as the
            // pitch screen reached again in ShareAlerts.
            Assert.Contains(StringsFr.CONNEXION_FAITE, _device.Run("tap btnLoggin_SeConnecter"));
            return _device.Run("dialog Ok");
        }

        // Records a take of about two seconds and stops it: the review screen.
        private string Enregistrer()
        {
            // The first tap starts the countdown. Record_CountsDown shows the countdown is over by
            // 3300 ms, so the 3500 ms wait leaves a short take before the second tap stops it.
            _device.Run("tap btnRecStop");
            _device.Run("wait 3500");
            return _device.Run("tap btnRecStop");
        }

        // Records, keeps the take and gives it a description: the pitch screen.
        private string NouveauPitch(string description)
        {
            Enregistrer();
            // Keeping the take moves to the pitch screen, where the pencil button opens the
            // description popup.
            _device.Run("tap btnEnvoyerVideo");
            _device.Run("tap btnCrayon");
            _device.Run("type tbdescriptionPopup " + description);
            // Saving closes the popup, and callers get back the pitch screen showing the new
            // description.
            return _device.Run("dialog Sauvegarder");
        }

        /// <summary>
        /// Looks up the stored pitch by the ID of the app's current pitch. Tests call it after each
        /// action to see what the store holds at that moment.
        /// </summary>
        private static VideoMobile PitchStocke() { return Video.GetVideoInterne(ContextApplication.VideoMobile.ID); }

        // The seconds left that lblDecompteTemps shows ("- 42").
        private static int Decompte(string ecran) { return int.Parse(Regex.Match(ecran, @"lblDecompteTemps TextView ""- (\d+)""").Groups[1].Value); }

        // The number of the Mes Pitchs row whose description is that text (0 when none).
        private static int Ligne(string ecran, string description)
        {
            // Rows of the Mes Pitchs list show as [n] tbdescription EditText "text". The
            // description is escaped so that dots or brackets in it match literally. For a row [3]
            // tbdescription EditText "Local x", asking for "Local x" gives 3. Only the first
            // matching row counts.
            var ligne = Regex.Match(ecran, @"\[(\d+)\] tbdescription EditText """ + Regex.Escape(description) + @"""");
            // 0 means no such row, which the deletion steps of the MesPitchs test check for.
            return ligne.Success ? int.Parse(ligne.Groups[1].Value) : 0;
        }

        [Fact]
        public void Record_CountsDownThreeTwoOne_RecordsAGrowingFile_AndStopOpensTheReview()
        {
            // Demarrer(false) leaves the app on the camera screen with the front camera
            // previewing.
            Assert.Contains("camera: front, preview", Demarrer(false));
            // Countdown digits alternate between two image views, odd digits in
            // imageViewChiffreImpair and even ones in imageViewChiffrePair: 3 right after the tap
            // and 2 at 800 ms.
            Assert.Contains("imageViewChiffreImpair ImageView image=chiffre_3", _device.Run("tap btnRecStop"));
            Assert.Contains("imageViewChiffrePair ImageView image=chiffre_2", _device.Run("wait 800"));
            // At 3300 ms after the tap the digits are gone and the button shows stop, so recording
            // has begun.
            var enregistrement = _device.Run("wait 2500");
            Assert.DoesNotContain("chiffre_", enregistrement);
            Assert.Contains("btnRecStop ImageButton image=btn_stop_video", enregistrement);
            // The file size and the seconds left are read now and again 2 s later. Both must move,
            // the countdown down and the file size up, which shows the take is being written.
            var taille = new FileInfo(ContextApplication.AbsoluteStringUrlVideo).Length;
            Assert.True(Decompte(_device.Run("wait 2000")) < Decompte(enregistrement));
            Assert.True(new FileInfo(ContextApplication.AbsoluteStringUrlVideo).Length > taille);

            // Stopping opens the review screen with the file just recorded loaded and paused.
            var revue = _device.Run("tap btnRecStop");
            Assert.Contains("fragment: VisualisationFragment", revue);
            Assert.Contains("visualisationVideo VideoView video=" + ContextApplication.AbsoluteStringUrlVideo + " paused", revue);
        }

        [Fact]
        public void Record_IsCancelledByATapDuringTheCountdown_NeedsAWritableFolderAndThirtyMegabytes_AndEndsAtFortyTwoSeconds()
        {
            Demarrer(false);
            _device.Run("tap btnRecStop");
            // A second tap during the countdown cancels it. The screen from that tap shows the
            // button disabled, and a second later the record button is back with no digits.
            Assert.Contains("btnRecStop ImageButton image=btn_stop_video disabled", _device.Run("tap btnRecStop"));
            var annule = _device.Run("wait 1000");
            Assert.Contains("btnRecStop ImageButton image=btn_rec_video", annule);
            Assert.DoesNotContain("chiffre_", annule);

            // The storage's BeldeLio entry is a file: the recorder cannot open its output and the take does not start.
            var dossier = Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "BeldeLio");
            // Any real folder is moved aside to ".mis" so that an empty file can take its path.
            // The finally block deletes the file and moves the folder back even when an assertion
            // fails.
            if (Directory.Exists(dossier)) Directory.Move(dossier, dossier + ".mis");
            File.WriteAllText(dossier, "");
            try
            {
                _device.Run("tap btnRecStop");
                // 3500 ms is long enough to end the countdown, yet the screen still shows the
                // camera and the record button, so the take never started.
                var refuse = _device.Run("wait 3500");
                Assert.Contains("fragment: CameraFragment", refuse);
                Assert.Contains("btnRecStop ImageButton image=btn_rec_video", refuse);
            }
            finally
            {
                File.Delete(dossier);
                if (Directory.Exists(dossier + ".mis")) Directory.Move(dossier + ".mis", dossier);
            }

            // With 30 free, the tap shows the not-enough-space dialog at once. With 31 free the
            // take starts, so the check needs more than 30.
            _device.Run("free 30");
            Assert.Contains("dialog: \"" + StringsFr.PAS_ASSEZ_PLACE_SUR_DISQUE + "\" [Ok]", _device.Run("tap btnRecStop"));
            _device.Run("dialog Ok");
            _device.Run("free 31");

            _device.Run("tap btnRecStop");
            // The app is still recording after the countdown, and within 42 more seconds the take
            // stops on its own and the review opens.
            Assert.Contains("fragment: CameraFragment", _device.Run("wait 3500"));
            Assert.Contains("fragment: VisualisationFragment", _device.Run("wait 42000"));
        }

        [Fact]
        public void Review_PlaysAndPauses_RedoDeletesTheTake_LeavingAsksThenDeletesIt_AndKeepSavesThePitchWithItsImage()
        {
            Demarrer(false);
            Enregistrer();
            // The play button toggles: the first tap plays and shows pause, the second pauses and
            // shows play.
            Assert.Contains("btnPlayStopSon ImageButton image=btn_pause", _device.Run("tap btnPlayStopSon"));
            Assert.Contains("btnPlayStopSon ImageButton image=btn_play", _device.Run("tap btnPlayStopSon"));

            // The path is kept before answering Oui so that, once the camera screen returns, the
            // test can check the file was deleted.
            var premiere = ContextApplication.AbsoluteStringUrlVideo;
            Assert.Contains("dialog: \"" + StringsFr.REFAIRE_VIDEO + "\" [Oui] [Non]", _device.Run("tap btnRefaireVideo"));
            Assert.Contains("fragment: CameraFragment", _device.Run("dialog Oui"));
            Assert.False(File.Exists(premiere));

            Enregistrer();
            // Leaving the review, whether by back or by a side-menu item, asks every time. Non
            // stays on the review and keeps the take.
            Assert.Contains("dialog: \"" + StringsFr.SUPPRESSION_VIDEO_SORTIE_FENETRE + "\" [Oui] [Non]", _device.Run("back"));
            Assert.Contains("fragment: VisualisationFragment", _device.Run("dialog Non"));
            Assert.Contains("dialog: \"" + StringsFr.SUPPRESSION_VIDEO_SORTIE_FENETRE + "\" [Oui] [Non]", _device.Run("menu 3"));
            _device.Run("dialog Non");
            _device.Run("menu 3");
            Assert.Contains("dialog: \"" + StringsFr.SUPPRESSION_VIDEO_SORTIE_FENETRE + "\" [Oui] [Non]", _device.Run("menu 1"));
            // Oui on the leave question deletes the take, just as redo does, and goes to the
            // camera screen.
            var deuxieme = ContextApplication.AbsoluteStringUrlVideo;
            Assert.Contains("fragment: CameraFragment", _device.Run("dialog Oui"));
            Assert.False(File.Exists(deuxieme));
            Enregistrer();
            // Back followed by Oui also leaves for the camera. A last take is then recorded and
            // kept.
            _device.Run("back");
            Assert.Contains("fragment: CameraFragment", _device.Run("dialog Oui"));
            Enregistrer();

            // Keeping the take saves the pitch with a thumbnail, which the pitch screen shows as a
            // bitmap.
            var pitch = _device.Run("tap btnEnvoyerVideo");
            Assert.Contains("fragment: MonPitchFragment", pitch);
            Assert.Contains("imgView ImageView image=bitmap", pitch);
            var stocke = PitchStocke();
            // The pitch is kept but not uploaded: it waits, with the recorded file as its internal
            // URL.
            Assert.Equal(EnumRetourEnvoiVideo.VideoEnAttente, stocke.EtatVideo);
            Assert.Equal(ContextApplication.AbsoluteStringUrlVideo, stocke.UrlInterne);
            // The image file on disk and the in-memory preview must both begin with the same
            // two-byte header.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(stocke.ImagePath).Take(2));
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, stocke.ImagePreview.Take(2));
        }

        [Fact]
        public void Describe_PopupCountsUpTo140Characters_SaveKeepsTheText_CancelKeepsTheOldOne()
        {
            Demarrer(false);
            Enregistrer();
            _device.Run("tap btnEnvoyerVideo");
            // The popup starts at 0/140. Typing 150 characters stops at 140. A 15-character
            // description then reads 15/140, so the field holds only the new text.
            Assert.Contains("nbcharrestants TextView \"0/140\"", _device.Run("tap btnCrayon"));
            Assert.Contains("nbcharrestants TextView \"140/140\"", _device.Run("type tbdescriptionPopup " + new string('a', 150)));
            Assert.Contains("nbcharrestants TextView \"15/140\"", _device.Run("type tbdescriptionPopup Pitch de Claire"));
            // Save shows the text in libelleDescription and writes it to the stored pitch's
            // Commentaire.
            Assert.Contains("libelleDescription TextView \"Pitch de Claire\"", _device.Run("dialog Sauvegarder"));
            Assert.Equal("Pitch de Claire", PitchStocke().Commentaire);

            // Tapping the label reopens the popup filled with the current text. Annuler then drops
            // the edit both on screen and in the store.
            Assert.Contains("tbdescriptionPopup EditText \"Pitch de Claire\"", _device.Run("tap libelleDescription"));
            _device.Run("type tbdescriptionPopup autre");
            Assert.Contains("libelleDescription TextView \"Pitch de Claire\"", _device.Run("dialog Annuler"));
            Assert.Equal("Pitch de Claire", PitchStocke().Commentaire);
        }

        [Fact]
        public void Share_UploadsThePitch_ThenOpensEachChosenChannelInTurn_CopiesTheLink_AndPeNetCarriesTheUser()
        {
            Demarrer(true);
            // A unique description keeps this run's pitch apart from the pitches of earlier runs
            // on the same server, which matters when Mes Pitchs is searched at the end.
            NouveauPitch("Partage " + Guid.NewGuid().ToString("N"));
            // Channel buttons toggle on and off. Mail, SMS and general sharing are switched on,
            // then SMS is switched off to check its Off icon and switched on again.
            Assert.Contains("btnMail ImageButton image=IconeMailOn", _device.Run("tap btnMail"));
            _device.Run("tap btnSms");
            _device.Run("tap btnPartageGlobal");
            Assert.Contains("btnSms ImageButton image=IconeSmsOff", _device.Run("tap btnSms"));
            _device.Run("tap btnSms");

            // The first Partager uploads the pitch before sharing. Afterwards the store marks it
            // as sent with a server VideoId, and its link is the player URL followed by UrlVimeo.
            var mail = _device.Run("tap btnPartager");
            var stocke = PitchStocke();
            Assert.Equal(EnumRetourEnvoiVideo.EnvoiTermine, stocke.EtatVideo);
            Assert.True(stocke.VideoId > 0);
            var lien = ContextMetier.UrlPlayerVideoAPartager + stocke.UrlVimeo;
            Assert.Contains("toast: " + StringsFr.VIDEO_PRET_POUR_PARTAGE, mail);
            // Partager opens the mail app with an empty recipient and the link as text, and its
            // screen shows no progress indicator.
            Assert.Contains("outside app: android.intent.action.SEND type=message/rfc822 android.intent.extra.EMAIL= android.intent.extra.TEXT=" + lien, mail);
            Assert.DoesNotContain("progress:", mail);
            // Each "result ok" returns from one outside app and opens the next chosen channel,
            // here SMS and then plain-text sharing. After the last one nothing opens and the mail
            // button is Off again, so the choices are cleared once all have run.
            Assert.Contains("outside app: android.intent.action.SENDTO data=smsto: sms_body=" + lien, _device.Run("result ok"));
            Assert.Contains("outside app: android.intent.action.SEND type=text/plain android.intent.extra.TEXT=" + lien, _device.Run("result ok"));
            var fin = _device.Run("result ok");
            Assert.DoesNotContain("outside app:", fin);
            Assert.Contains("btnMail ImageButton image=IconeMailOff", fin);

            // Copying puts the same link on the clipboard and confirms it with a toast.
            var copie = _device.Run("tap btnCopyLink");
            Assert.Contains("clipboard: " + lien, copie);
            Assert.Contains("toast: " + StringsFr.LIEN_COPIER_PRESSE_PAPIER, copie);

            // PeNet reports nothing back: the next Partager opens the channel after it. A sent pitch is
            // shared at the quota too.
            _device.Run("tap btnPeNet");
            _device.Run("tap btnMail");
            // NombreVideosEnvoyees is static and later tests share it, so it is put back to 0
            // right after the two Partager checks. The PeNet link carries the pitch's UrlVimeo as
            // id and the signed-in user's URL-encoded email, last name and first name.
            ContextMetier.NombreVideosEnvoyees = ContextMetier.NombreDeVideosEnregistrables;
            Assert.Contains("outside app: android.intent.action.VIEW data=" + ContextMetier.UrlLienPeNet + "?id=" + stocke.UrlVimeo + "&email=claire.martin%40example.org&nom=Martin&prenom=Claire&commentaire=", _device.Run("tap btnPartager"));
            _device.Run("result ok");
            Assert.Contains("outside app: android.intent.action.SEND type=message/rfc822 android.intent.extra.EMAIL= android.intent.extra.TEXT=" + lien, _device.Run("tap btnPartager"));
            ContextMetier.NombreVideosEnvoyees = 0;

            // A new description of a sent pitch goes to the server too: Mes Pitchs reloads it from there.
            _device.Run("result ok");
            var description = "Decrit " + Guid.NewGuid().ToString("N");
            _device.Run("tap btnCrayon");
            _device.Run("type tbdescriptionPopup " + description);
            _device.Run("dialog Sauvegarder");
            // After a sent pitch's description is saved, the list from menu 3 has a row with the
            // new text.
            Assert.NotEqual(0, Ligne(_device.Run("menu 3"), description));
        }

        [Fact]
        public void ShareAlerts_NobodySignedIn_NoNetwork_QuotaReached_AndFacebookOrTwitterNotInstalled()
        {
            Demarrer(false);
            NouveauPitch("Alertes");
            // Partager while signed out stops at a dialog. Its Ok opens the sign-in screen as a
            // result activity, and signing in there returns to the pitch screen.
            Assert.Contains("dialog: \"" + StringsFr.PAS_D_UTILISATEUR_PAGE_PITCH + "\" [Ok]", _device.Run("tap btnPartager"));
            Assert.Contains("activity: MainActivity > ForResultActivity", _device.Run("dialog Ok"));
            Assert.Contains("fragment: MonPitchFragment", Connexion());

            _device.Run("tap btnMail");
            // Offline, Partager shows only the no-connection dialog and opens no outside app. The
            // mail button is tapped again afterwards to switch it off before the next case.
            _device.Run("net off");
            var horsLigne = _device.Run("tap btnPartager");
            Assert.Contains("dialog: \"" + StringsFr.PAS_DE_CONNEXION_INTERNET + "\" [Ok]", horsLigne);
            Assert.DoesNotContain("outside app:", horsLigne);
            _device.Run("dialog Ok");
            _device.Run("net on");
            _device.Run("tap btnMail");

            // At the quota the dialog names the limit, and the pitch is still waiting, so nothing
            // was uploaded.
            ContextMetier.NombreVideosEnvoyees = ContextMetier.NombreDeVideosEnregistrables;
            Assert.Contains("dialog: \"" + string.Format(StringsFr.QUOTA_VIDEO_ENVOYEE_ATTEINT, ContextMetier.NombreDeVideosEnregistrables) + "\" [Ok]", _device.Run("tap btnPartager"));
            _device.Run("dialog Ok");
            ContextMetier.NombreVideosEnvoyees = 0;
            Assert.Equal(EnumRetourEnvoiVideo.VideoEnAttente, PitchStocke().EtatVideo);

            // Choosing Facebook or Twitter without its app installed shows a dialog. For Facebook,
            // the Ok also switches the button off.
            _device.Run("tap btnFacebook");
            Assert.Contains("dialog: \"" + StringsFr.APPLICATION_FACEBOOK_NON_TROUVEE + "\" [Ok]", _device.Run("tap btnPartager"));
            Assert.Contains("btnFacebook ImageButton image=IconeFBOff", _device.Run("dialog Ok"));
            _device.Run("tap btnTwitter");
            Assert.Contains("dialog: \"" + StringsFr.APPLICATION_TWITTER_NON_TROUVEE + "\" [Ok]", _device.Run("tap btnPartager"));
            _device.Run("dialog Ok");

            // The app command makes both apps' share activities available on the phone. With both
            // chosen, Partager opens Facebook first and its result opens Twitter.
            _device.Run("app com.facebook.katana/com.facebook.composer.shareintent.ImplicitShareIntentHandler");
            _device.Run("app com.twitter.android/com.twitter.composer.ComposerActivity");
            _device.Run("tap btnFacebook");
            _device.Run("tap btnTwitter");
            Assert.Contains("outside app: android.intent.action.SEND type=text/plain component=com.facebook.katana/", _device.Run("tap btnPartager"));
            Assert.Contains("outside app: android.intent.action.SEND type=text/plain component=com.twitter.android/", _device.Run("result ok"));
        }

        [Fact]
        public void Share_WhenTheHostHasNoRoomLeft_SaysSoOnce_AndTriesNoMoreUploads()
        {
            Demarrer(true);
            NouveauPitch("Sans place");
            // The exact text of the error dialog, which is counted in the screens below.
            var erreur = "dialog: \"" + StringsFr.ERREUR_DURANT_ENVOI + "\" [Ok]";
            // A quota of 0 leaves the host no room for the upload. The finally block clears the
            // variable so later uploads can succeed.
            Environment.SetEnvironmentVariable("BELDELIO_VIMEO_QUOTA", "0");
            try
            {
                // Assert.Single counts the dialog text on the screen: the failure shows exactly
                // one dialog, not one per attempt.
                Assert.Single(Regex.Matches(_device.Run("tap btnPartager"), Regex.Escape(erreur)));
                _device.Run("dialog Ok");
                // Three more seconds bring no new dialog, so the failed upload is not retried on
                // its own.
                Assert.DoesNotContain(erreur, _device.Run("wait 3000"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BELDELIO_VIMEO_QUOTA", null);
            }
            // Even with room back the pitch is not sent again: it stays waiting with no remote
            // URL.
            Assert.DoesNotContain(erreur, _device.Run("wait 1000"));
            Assert.Equal(EnumRetourEnvoiVideo.VideoEnAttente, PitchStocke().EtatVideo);
            Assert.Null(PitchStocke().UrlVimeo);
        }

        [Fact]
        public void MesPitchs_ListsLocalAndSentPitches_PlaysOrOpensThem_SharesAndDeletesThem()
        {
            Demarrer(true);
            var envoye = "Envoye " + Guid.NewGuid().ToString("N");
            NouveauPitch(envoye);
            // After the copy the stored pitch has a UrlVimeo, which is later used to check the
            // player link its thumbnail opens.
            _device.Run("tap btnCopyLink");
            var urlVimeo = PitchStocke().UrlVimeo;
            var local = "Local " + Guid.NewGuid().ToString("N");
            // menu 1 goes back to the camera for a second pitch that stays local. Its file path is
            // kept for the deletion check.
            _device.Run("menu 1");
            NouveauPitch(local);
            var fichierLocal = ContextApplication.AbsoluteStringUrlVideo;

            var liste = _device.Run("menu 3");
            Assert.Contains("lsvMesPitchs ListView", liste);
            // The list also holds a pitch the server already has for this account, shown by its
            // description, and the sent pitch's row shows a thumbnail bitmap.
            Assert.Contains("tbdescription EditText \"Premier pitch de l'atelier\"", liste);
            Assert.Contains("[" + Ligne(liste, envoye) + "] imgThumbnail ImageView image=bitmap", liste);
            // Row numbers come from this reloaded list and stay valid only until a row is added or
            // removed, which is why each deletion below reads the list again.
            liste = _device.Run("action action_rechargement");

            // A local pitch's thumbnail plays its file in a review opened as a result activity,
            // without the keep button. Home goes back to the list.
            var revue = _device.Run("tap imgThumbnail " + Ligne(liste, local));
            Assert.Contains("activity: MainActivity > ForResultActivity", revue);
            Assert.Contains("visualisationVideo VideoView video=" + fichierLocal, revue);
            Assert.DoesNotContain("btnEnvoyerVideo", revue);
            Assert.Contains("fragment: MesPitchsFragment", _device.Run("home"));
            // A sent pitch's thumbnail opens the player URL outside the app instead.
            Assert.Contains("outside app: android.intent.action.VIEW data=" + ContextMetier.UrlPlayerVideo + urlVimeo, _device.Run("tap imgThumbnail " + Ligne(liste, envoye)));
            _device.Run("result ok");
            // Partager on a local row opens that pitch's own screen.
            Assert.Contains("libelleDescription TextView \"" + local + "\"", _device.Run("tap btnPartager " + Ligne(liste, local)));

            liste = _device.Run("menu 3");
            // The sent pitch appears once, not once from the phone and once from the server.
            Assert.Equal(1, Regex.Matches(liste, Regex.Escape(envoye)).Count);
            // Deleting asks first. After Oui the row is gone, and a reload from the server shows
            // it gone there too.
            Assert.Contains("dialog: \"" + StringsFr.SUPPRIMER_VIDEO + "\" [Oui] [Non]", _device.Run("tap btnPoubelle " + Ligne(liste, envoye)));
            Assert.Equal(0, Ligne(_device.Run("dialog Oui"), envoye));
            liste = _device.Run("action action_rechargement");
            Assert.Equal(0, Ligne(liste, envoye));
            // The local pitch's row is deleted the same way, and its video file is removed from
            // the phone.
            _device.Run("tap btnPoubelle " + Ligne(liste, local));
            Assert.Equal(0, Ligne(_device.Run("dialog Oui"), local));
            Assert.False(File.Exists(fichierLocal));
        }

        [Fact]
        public void MesPitchs_Empty_SaysSo_AndItsNewPitchButtonOpensTheCamera()
        {
            Demarrer(false);
            // With no pitches and nobody signed in, Mes Pitchs says so in a dialog. Once "dialog
            // 1" closes it, the screen offers a new-pitch button that leads to the camera.
            Assert.Contains("dialog: \"" + StringsFr.PAS_DE_PITCHS + "\"", _device.Run("menu 3"));
            Assert.Contains("btnNouveauPitch Button", _device.Run("dialog 1"));
            Assert.Contains("fragment: CameraFragment", _device.Run("tap btnNouveauPitch"));
        }

        [Fact]
        public void UploadWithoutNetwork_KeepsThePitch_AndSendsItOnceTheNetworkIsBack()
        {
            Demarrer(true);
            NouveauPitch("Sans reseau");
            _device.Run("net off");
            // The test starts the upload directly, with the app's context and its current pitch,
            // while the phone is offline.
            Video.Envoyer(global::Android.App.Application.Context, ContextApplication.VideoMobile, false);
            _device.Run("wait 1500");
            // 1.5 s later the pitch is still waiting and has no remote URL.
            Assert.Equal(EnumRetourEnvoiVideo.VideoEnAttente, PitchStocke().EtatVideo);
            Assert.Null(PitchStocke().UrlVimeo);

            // Within 2.5 s of the network coming back the upload finishes on its own, with the
            // ready toast, the sent state and a URL.
            _device.Run("net on");
            Assert.Contains("toast: " + StringsFr.VIDEO_PRET_POUR_PARTAGE, _device.Run("wait 2500"));
            Assert.Equal(EnumRetourEnvoiVideo.EnvoiTermine, PitchStocke().EtatVideo);
            Assert.NotEmpty(PitchStocke().UrlVimeo);
        }
    }
}
