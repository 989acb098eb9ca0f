/*
 * Each test drives one fresh device session through text commands and asserts on the text screen
 * that comes back, such as an EditText's id and content, a dialog's message or the current
 * fragment. Demarrer must come first, since it replaces _device, turns the network on and opens
 * the sign-in screen; Run then sends commands in order and returns only the screen after the last
 * one. Accounts the tests create stay in the service's in-memory store while it runs, so new
 * accounts use fresh e-mails and Facebook ids. Process-wide environment variables that a test
 * changes are put back before it ends.
 */
using System;
using BeldeLio.Core.Traductions;
using BeldeLio.Data.Service;
using BeldeLio.Device;
using Xunit;

namespace BeldeLio.Android.UI.Tests
{
    // The account screens driven on the device from the app's start, against the SOAP service stand-in
    // (seeded user claire.martin@example.org / pitch2014, Facebook user 100000000000002 Paul Durand).
    public class AccountTests
    {
        private const string Email = "claire.martin@example.org", MotDePasse = "pitch2014";

        /// <summary>
        /// Set by Demarrer in each test. xUnit builds a new AccountTests instance per test, so no
        /// device carries over from one test to the next.
        /// </summary>
        private AndroidDevice _device;

        // An empty phone store (nobody remembered), the network on and no e-mail typed before.
        private string Demarrer(params string[] commandes)
        {
            _device = Telephone.Demarrer();
            Run("net on", "menu 2", "type etLoggin_UserLogin");
            return Run(commandes);
        }

        private string Run(params string[] commandes)
        {
            // Starting from the current screen means Run with no commands returns that screen
            // unchanged. Otherwise each command's screen replaces the previous one, so the caller
            // never sees the earlier screens.
            var ecran = _device.Screen();
            foreach (var commande in commandes) ecran = _device.Run(commande);
            return ecran;
        }

        private static string Dialogue(string message)
        {
            // Dialogue("Bonjour") gives dialog: "Bonjour" with the quotes, which is the form a
            // shown message takes in the screen text.
            return "dialog: \"" + message + "\"";
        }

        private static string NouvelEmail()
        {
            // Takes 12 of the Guid's 32 hex digits, giving compte.<12 digits>@example.org. A fresh
            // address is needed because CreationUtilisateur refuses an e-mail already in the
            // store, and the store keeps earlier accounts for as long as the service lives.
            return "compte." + Guid.NewGuid().ToString("N").Substring(0, 12) + "@example.org";
        }

        private string CreerCompte(string email, string nom, string prenom, string motDePasse)
        {
            // Fills the creation form with matching passwords and submits it. The caller must
            // already be on the creation screen and reads the result, a dialog on success, from
            // the returned screen.
            return Run("type TBEmail " + email, "type TBNom " + nom, "type TBPrenom " + prenom,
                       "type TBPassword1 " + motDePasse, "type TBPassword2 " + motDePasse, "tap btnCreation");
        }

        [Fact]
        public void SignInKeepsTheEmailForTheOtherScreensAndOpensTheAccountScreen()
        {
            // The e-mail typed on sign-in must follow to the forgotten-password screen and then to
            // the creation screen, before the actual sign-in.
            var oublie = Demarrer("type etLoggin_UserLogin " + Email, "tap btnMotDePasseOublie");
            Assert.Contains("tbEmail EditText \"" + Email + "\"", oublie);
            var creation = Run("tap txtViewConnexionMotDePasseOublie", "tap btnCreationCompte");
            Assert.Contains("TBEmail EditText \"" + Email + "\"", creation);
            Run("tap TVConnexion", "type etLoggin_UserPassword " + MotDePasse);
            Assert.Contains(Dialogue(StringsFr.CONNEXION_FAITE), Run("tap btnLoggin_SeConnecter"));
            var compte = Run("dialog 1");
            Assert.Contains("fragment: CompteFragment", compte);
            Assert.Contains("txbEmail EditText \"" + Email + "\"", compte);
            // The first name comes from the seeded user that the service returned, not from
            // anything typed.
            Assert.Contains("txbPrenom EditText \"Claire\"", compte);
        }

        [Fact]
        public void SignInAlertsOnEmptyFieldsAndWrongPasswordAndSendsNothingWithoutNetwork()
        {
            var vide = Demarrer("tap btnLoggin_SeConnecter");
            Assert.Contains(Dialogue(StringsFr.ADRESSE_EMAIL_NON_VALIDE), vide);
            // An empty e-mail is refused before any call. The field is shown with the message as
            // its hint and with the marking background.
            Assert.Contains("etLoggin_UserLogin EditText \"\" hint=\"" + StringsFr.ADRESSE_EMAIL_NON_VALIDE + "\" bg=#55FF0000", vide);
            var sansMotDePasse = Run("dialog 1", "type etLoggin_UserLogin " + Email, "tap btnLoggin_SeConnecter");
            Assert.Contains(Dialogue(StringsFr.CORRECTION_SAISIE), sansMotDePasse);
            Assert.Contains("etLoggin_UserPassword EditText \"\" hint=\"Mot de passe\" bg=#55FF0000", sansMotDePasse);
            // The wrong password is submitted through the field's done command instead of the
            // button. The service answers with UtilisateurId -1, and the app shows a
            // wrong-login-or-password alert.
            Assert.Contains(Dialogue(StringsFr.LOGIN_MOT_DE_PASSE_NON_VALIDE), Run("dialog 1", "type etLoggin_UserPassword mauvais", "done etLoggin_UserPassword"));
            var horsLigne = Run("dialog 1", "net off", "type etLoggin_UserPassword " + MotDePasse, "tap btnLoggin_SeConnecter");
            Assert.Contains(Dialogue(StringsFr.PAS_DE_CONNEXION_INTERNET), horsLigne);
            // Without network nothing is sent: no progress indicator appears and the sign-in
            // screen stays.
            Assert.DoesNotContain("progress", horsLigne);
            Assert.Contains("fragment: ConnexionCompteFragment", horsLigne);
            Run("dialog 1", "net on");
        }

        [Fact]
        public void FacebookSignInFindsTheUserByItsIdOrCreatesTheAccountFromItsProfile()
        {
            // The Facebook profile is given as id;first name;last name. 100000000000002 is the
            // seeded Facebook user, so GetUtilisateurByFacebookId finds it and no account is
            // created.
            Environment.SetEnvironmentVariable("BELDELIO_FACEBOOK_USER", "100000000000002;Paul;Durand");
            Assert.Contains(Dialogue(StringsFr.CONNEXION_FAITE), Demarrer("tap btnFacebookConnexion"));
            Assert.Contains("txbNom EditText \"Durand\"", Run("dialog 1"));
            Run("action action_deconnexion", "dialog 1");

            // A Ticks-based id is in no account, so the lookup gives UtilisateurId -1 and the app
            // creates the account. CreationUtilisateur accepts it because the new account has no
            // e-mail.
            var facebookId = "9" + DateTime.Now.Ticks;
            Environment.SetEnvironmentVariable("BELDELIO_FACEBOOK_USER", facebookId + ";Lea;Petit");
            var creation = Run("tap btnFacebookConnexion");
            // Cleared at once, so a failing assertion below cannot leave the profile set for other
            // tests.
            Environment.SetEnvironmentVariable("BELDELIO_FACEBOOK_USER", null);
            Assert.Contains("toast: " + StringsFr.CREATION_DEPUIS_FACEBOOK, creation);
            // For a Facebook account the confirmation names the user as last name then first name,
            // whereas an e-mail account's confirmation names the e-mail (see
            // CreateAccountOpensTheAccountScreenSignedIn).
            Assert.Contains(Dialogue(string.Format(StringsFr.CREATION_COMPTE_BELDELIO_EFFECTUE, "Petit Lea")), creation);
            Assert.Contains("txbPrenom EditText \"Lea\"", Run("dialog 1"));

            // The service cannot be reached: the sign-in says so and waits no more.
            Run("action action_deconnexion", "dialog 1");
            var service = Environment.GetEnvironmentVariable("BELDELIO_SERVICE_URL");
            // Points the app at an address where the service is not listening, after saving the
            // current address so it can be restored.
            Environment.SetEnvironmentVariable("BELDELIO_SERVICE_URL", "http://127.0.0.1:9/ServiceSOAPBeldeLio.svc");
            Environment.SetEnvironmentVariable("BELDELIO_FACEBOOK_USER", "100000000000002;Paul;Durand");
            // The client is closed only after the URL changes. The finally block restores the URL
            // first, then closes the client again and assigns a newly created one to
            // ServiceSoapMobile, so later tests depend on that order.
            GestionCreationService.Instance.CloseService();
            try
            {
                var echec = Run("tap btnFacebookConnexion");
                Assert.Contains(Dialogue(StringsFr.PAS_DE_CONNEXION_PAR_FACEBOOK), echec);
                Assert.DoesNotContain("progress", echec);
            }
            finally
            {
                Environment.SetEnvironmentVariable("BELDELIO_SERVICE_URL", service);
                Environment.SetEnvironmentVariable("BELDELIO_FACEBOOK_USER", null);
                GestionCreationService.Instance.CloseService();
                GestionCreationService.ServiceSoapMobile = GestionCreationService.Instance.CreateService();
            }
        }

        [Fact]
        public void CreateAccountOpensTheAccountScreenSignedIn()
        {
            var email = NouvelEmail();
            Demarrer("type etLoggin_UserLogin " + email, "tap btnCreationCompte");
            var cree = CreerCompte(email, "Leroy", "Anne", "secret1");
            Assert.Contains(Dialogue(string.Format(StringsFr.CREATION_COMPTE_BELDELIO_EFFECTUE, email)), cree);
            // Going to screen 1 and back to screen 2 shows the account screen, so the new account
            // stays signed in across navigation.
            var compte = Run("dialog 1", "menu 1", "menu 2");
            Assert.Contains("fragment: CompteFragment", compte);
            Assert.Contains("txbEmail EditText \"" + email + "\"", compte);
        }

        [Fact]
        public void CreateAccountAlertsOnMissingFieldsUnequalPasswordsTakenAndInvalidEmail()
        {
            Assert.Contains(Dialogue(StringsFr.CORRECTION_SAISIE), Demarrer("tap btnCreationCompte", "tap btnCreation"));
            // The seeded e-mail, which is already taken, is used here, yet the unequal passwords
            // are what gets reported. Only the second password field is cleared and marked.
            var inegaux = Run("dialog 1", "type TBEmail " + Email, "type TBNom Leroy", "type TBPrenom Anne",
                              "type TBPassword1 secret1", "type TBPassword2 secret2", "tap btnCreation");
            Assert.Contains(Dialogue(StringsFr.MOTS_DE_PASSE_NE_CORRESPONENT_PAS), inegaux);
            Assert.Contains("TBPassword2 EditText \"\" hint=\"Confirmation du mot de passe\" bg=#55FF0000", inegaux);
            // With the passwords now equal, the form reaches the service, whose
            // CreationUtilisateur finds the e-mail and gives UtilisateurId -1, so the screen stays
            // on creation.
            var pris = Run("dialog 1", "type TBPassword2 secret1", "done TBPassword2");
            Assert.Contains(Dialogue(StringsFr.EMAIL_POUR_CREATION_COMPTE_BELDELIO_EXISTE), pris);
            Assert.Contains("fragment: CreationCompteFragment", pris);
            // An address without a domain is refused on the creation screen as well.
            var invalide = Run("dialog 1", "type TBEmail claire.martin", "tap btnCreation");
            Assert.Contains(Dialogue(StringsFr.ADRESSE_EMAIL_NON_VALIDE), invalide);
            Assert.Contains("fragment: CreationCompteFragment", invalide);
        }

        [Fact]
        public void ForgottenPasswordSendsTheMailAndShowsSignIn()
        {
            // EnvoiEmail finds the seeded e-mail and returns true (the service only logs the
            // mail), and the app then goes back to sign-in.
            var envoye = Demarrer("tap btnMotDePasseOublie", "type tbEmail " + Email, "tap btnEnvoyerMotDePasseOublie");
            Assert.Contains(Dialogue(StringsFr.MOT_DE_PASSE_ENVOYE), envoye);
            Assert.Contains("fragment: ConnexionCompteFragment", envoye);
        }

        [Fact]
        public void ForgottenPasswordRefusesAnInvalidAddressAndAnUnknownOne()
        {
            var invalide = Demarrer("tap btnMotDePasseOublie", "type tbEmail claire.martin", "done tbEmail");
            Assert.Contains(Dialogue(StringsFr.ADRESSE_EMAIL_NON_VALIDE), invalide);
            Assert.Contains("bg=#55FF0000", invalide);
            // A fresh address belongs to no account, so EnvoiEmail returns false and the screen
            // stays.
            var inconnu = Run("dialog 1", "type tbEmail " + NouvelEmail(), "tap btnEnvoyerMotDePasseOublie");
            Assert.Contains(Dialogue(StringsFr.LOGIN_NON_VALIDE), inconnu);
            Assert.Contains("fragment: MotDePasseOublieFragment", inconnu);
        }

        [Fact]
        public void AccountScreenSavesAChangeAsksBeforeLeavingAndLogsOut()
        {
            var email = NouvelEmail();
            Demarrer("tap btnCreationCompte");
            CreerCompte(email, "Leroy", "Anne", "secret1");
            // The change is saved through btnValidation. SaveUtilisateur replaces the stored user
            // that has the same id and keeps its first date.
            var sauve = Run("dialog 1", "type txbPrenom Annette", "tap btnValidation");
            Assert.Contains(Dialogue(string.Format(StringsFr.MODIFICATION_COMPTE_BELDELIO_EFFECTUE, email)), sauve);
            var question = Dialogue(StringsFr.MODIFICATION_FAITE) + " [" + StringsFr.OUI + "] [" + StringsFr.NON + "]";
            // Leaving with an unsaved change (menu 3 here, menu 1 below) asks whether to save it.
            // OUI saves Lefort, while NON drops Lebrun and still moves on to the camera screen.
            Assert.Contains(question, Run("dialog 1", "type txbNom Lefort", "menu 3"));
            Assert.Contains(Dialogue(string.Format(StringsFr.MODIFICATION_COMPTE_BELDELIO_EFFECTUE, email)), Run("dialog " + StringsFr.OUI));
            Assert.Contains(question, Run("dialog 1", "type txbNom Lebrun", "menu 1"));
            Assert.Contains("fragment: CameraFragment", Run("dialog " + StringsFr.NON));
            var relu = Run("menu 2");
            Assert.Contains("txbPrenom EditText \"Annette\"", relu);
            Assert.Contains("txbNom EditText \"Lefort\"", relu);
            // After sign-out the account tab shows the sign-in screen. Signing back in reads the
            // user from the service, which shows the change was stored there and not only on the
            // phone.
            Assert.Contains(Dialogue(StringsFr.DECONNEXION_EFFECTUE), Run("action action_deconnexion"));
            Assert.Contains("fragment: ConnexionCompteFragment", Run("dialog 1", "menu 1", "menu 2"));
            var service = Run("type etLoggin_UserLogin " + email, "type etLoggin_UserPassword secret1", "tap btnLoggin_SeConnecter", "dialog 1");
            Assert.Contains("txbPrenom EditText \"Annette\"", service);
        }

        [Fact]
        public void ScreensOpenedForAResultFromThePitchReturnWithHomeAndBack()
        {
            // Records a clip of about 4.5 seconds and sends it, which leads to the pitch screen.
            // Copying its link with no signed-in user raises an alert and then opens the sign-in
            // screen in a ForResultActivity over MainActivity.
            Demarrer("menu 1", "tap btnRecStop", "wait 4500", "tap btnRecStop", "tap btnEnvoyerVideo");
            Assert.Contains(Dialogue(StringsFr.PAS_D_UTILISATEUR_PAGE_PITCH), Run("tap btnCopyLink"));
            var connexion = Run("dialog 1");
            Assert.Contains("activity: MainActivity > ForResultActivity", connexion);
            Assert.Contains("fragment: ConnexionCompteFragment", connexion);
            // Home and back both close that activity and return to the pitch, whether from
            // sign-in, creation or forgotten-password.
            Assert.Contains("fragment: MonPitchFragment", Run("home"));
            Assert.Contains("fragment: CreationCompteFragment", Run("tap btnCopyLink", "dialog 1", "tap btnCreationCompte"));
            Assert.Contains("fragment: MonPitchFragment", Run("back"));
            Assert.Contains("fragment: MotDePasseOublieFragment", Run("tap btnCopyLink", "dialog 1", "tap btnMotDePasseOublie"));
            Assert.Contains("fragment: MonPitchFragment", Run("home"));
            var retour = Run("tap btnCopyLink", "dialog 1", "type etLoggin_UserLogin " + Email, "type etLoggin_UserPassword " + MotDePasse,
                             "tap btnLoggin_SeConnecter", "dialog 1");
            // A successful sign-in also closes ForResultActivity and comes back to the pitch.
            Assert.DoesNotContain("ForResultActivity", retour);
            Assert.Contains("fragment: MonPitchFragment", retour);
        }
    }
}
