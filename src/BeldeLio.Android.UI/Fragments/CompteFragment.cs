/*
 * Shows and edits the account of the user the business layer remembers, and sends back to the
 * login fragment when there is none. ConnexionUtilisateur loads that user into _utilisateurMobile,
 * which is the reference the text fields are filled from and compared with after every edit. The
 * comparison updates the save button's look and sets the activity's FlagMenuUtilisable, and a menu
 * click with pending edits asks whether to save. Saving validates the fields, builds a new user
 * from the stored one plus the typed values, and handles the business layer's completion event on
 * the UI thread. Handlers added in OnResume and Initialisation are removed in OnDestroyView.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Graphics;

using BeldeLio.Android.UI.Classes;

using BeldeLio.Core.Utilisateur;
using BeldeLio.Metier;

using BeldeLio.Metier.Utilisateurs;
using BeldeLio.Metier.Classes;
using BeldeLio.Core.Traductions;

namespace BeldeLio.Android.UI.Fragments
{
    public class CompteFragment : AndroidBaseClass.BaseFragment
    {
        public CompteFragment()
        {
            // With RetainInstance false the fragment is rebuilt on configuration changes, so its
            // fields and subscriptions are set up again through OnCreateView and OnResume.
            RetainInstance = false;
        }

        #region --> Attributs

        /// <summary>
        /// Reference copy of the remembered user: null when none is remembered, replaced on each
        /// ConnexionUtilisateur call and after a successful save, and left as is when a save fails.
        /// </summary>
        private UtilisateurMobile _utilisateurMobile;

        private EditText _txbEmail;
        private EditText _txbPrenom;
        private EditText _txbNom;
        private EditText _txbMdp;
        private EditText _txbConfirmationMdp;
        private Button _btnValidation;

        /// <summary>
        /// Holds the answer of the unsaved-changes dialog; it is set and read within
        /// AlertOnLeavingUserWantSaveModif and nowhere else.
        /// </summary>
        private bool _flagEnregistrerModification;

        #endregion

        #region --> Méthodes Fragment

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View __view = null;

            // Without a remembered user no layout is inflated and null is returned; OnResume then
            // makes the same check and navigates to ConnexionCompteFragment.
            if (ConnexionUtilisateur())
            {
                // Inflated with a null parent, so the root view gets no layout parameters from the
                // container.
                __view = inflater.Inflate(Resource.Layout.FragmentCompte, null);
                // Initialisation runs the remembered-user check a second time, so the business
                // layer is queried twice per view creation.
                Initialisation(__view);
            }

            return __view;
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnResume()
        {
            base.OnResume();

            // Queried again on every resume, so _utilisateurMobile is refreshed from the business
            // layer while the fields keep whatever text they hold.
            if (!ConnexionUtilisateur())
            {
                var menu = ((BeldeLioActivityBase)this.Activity);
                menu.Navigate(typeof(ConnexionCompteFragment));
            }
            else
            {
                var menu = ((BeldeLioActivityBase)this.Activity);
                // The logout button is shown only while this fragment is resumed; it is hidden
                // again in OnDestroyView and when logout is clicked.
                menu.deconnexionButtonVisibility = true;
                // Each resume subscribes again: removing first keeps one subscription.
                menu.OnDeconnexionButtonClick -= Menu_On_ClickBoutonDeconnexion;
                menu.OnDeconnexionButtonClick += Menu_On_ClickBoutonDeconnexion;
                menu.OnClickMenu -= CompteFragment_OnClickMenu;
                menu.OnClickMenu += CompteFragment_OnClickMenu;
            }
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
        }

        public override void OnDetach()
        {
            base.OnDetach();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // Undoes the OnResume subscriptions; removing a handler that was never added has no
            // effect in C#, so this is fine even when the user was not remembered.
            var menu = ((BeldeLioActivityBase)this.Activity);
            menu.deconnexionButtonVisibility = false;
            menu.OnDeconnexionButtonClick -= Menu_On_ClickBoutonDeconnexion;
            menu.OnClickMenu -= CompteFragment_OnClickMenu;

            // The field references stay null when no layout was inflated, hence a null check
            // before each removal.
            if(_txbEmail != null)
            {
                _txbEmail.AfterTextChanged -= _txbChamp_AfterTextChanged;
            }

            if (_txbPrenom != null)
            {
                _txbPrenom.AfterTextChanged -= _txbChamp_AfterTextChanged;
            }

            if (_txbNom != null)
            {
                _txbNom.AfterTextChanged -= _txbChamp_AfterTextChanged;
            }

            if (_txbMdp != null)
            {
                _txbMdp.AfterTextChanged -= _txbChamp_AfterTextChanged;
            }

            if (_txbConfirmationMdp != null)
            {
                _txbConfirmationMdp.AfterTextChanged -= _txbChamp_AfterTextChanged;
            }

            if (_txbConfirmationMdp != null)
            {
                _txbConfirmationMdp.EditorAction -= _txbConfirmationMdp_EditorAction;
            }
        }

        #endregion

        /// <summary>
        /// Raised by the activity's menu. With pending edits the dialog is shown and
        /// FlagMenuUtilisable stays as the text handler left it until the user answers; without
        /// edits it is set back to true.
        /// </summary>
        private void CompteFragment_OnClickMenu()
        {
            if (this.ModificationEnCours())
            {
                this.AffichageMessageModificationEnCours();
            }
            else
            {
                var menu = ((BeldeLioActivityBase)this.Activity);
                menu.FlagMenuUtilisable = true;
            }
        }

        #region --> Méthodes

        private void Initialisation(View __view)
        {
            // With the value set here, discarding changes in AlertOnLeavingUserWantSaveModif
            // navigates back to this same fragment type, which reloads the stored values.
            ContextApplication.FragmentAAfficher = typeof(CompteFragment);
            _txbEmail = __view.FindViewById<EditText>(Resource.Id.txbEmail);
            _txbPrenom = __view.FindViewById<EditText>(Resource.Id.txbPrenom);
            _txbNom = __view.FindViewById<EditText>(Resource.Id.txbNom);
            _txbMdp = __view.FindViewById<EditText>(Resource.Id.txbMdp);
            _txbConfirmationMdp = __view.FindViewById<EditText>(Resource.Id.txbConfirmationMdp);
            _btnValidation = __view.FindViewById<Button>(Resource.Id.btnValidation);

            this._btnValidation.Click += new System.EventHandler(this.BtnEnregistrer_Click);

            // Fields are filled before the AfterTextChanged subscriptions, so loading the stored
            // values does not run the modification check or change FlagMenuUtilisable.
            if (ConnexionUtilisateur())
            {
                this.ChargementUtilisateur();
                this.AbonnementsEvenements();
            }
        }

        private void AbonnementsEvenements()
        {
            this._txbEmail.AfterTextChanged += _txbChamp_AfterTextChanged;
            this._txbPrenom.AfterTextChanged += _txbChamp_AfterTextChanged;
            this._txbNom.AfterTextChanged += _txbChamp_AfterTextChanged;
            this._txbMdp.AfterTextChanged += _txbChamp_AfterTextChanged;
            this._txbConfirmationMdp.AfterTextChanged += _txbChamp_AfterTextChanged;
            this._txbConfirmationMdp.EditorAction += _txbConfirmationMdp_EditorAction;
        }

        /// <summary>
        /// Any editor action on the confirmation field (its action id is not checked) hides the
        /// keyboard and starts a save.
        /// </summary>
        private void _txbConfirmationMdp_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            ((BeldeLioActivityBase)this.Activity).HideKeyboard();

            this.Activity.RunOnUiThread(() =>
            {
                this.SauvegardeUtilisateur();
            });
        }

        /// <summary>
        /// Runs after every edit of any field. It only ever sets FlagMenuUtilisable to false, so
        /// typing a value back to its original leaves it false until the menu click handler resets
        /// it.
        /// </summary>
        private void _txbChamp_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            if (this.ModificationEnCours())
            {
                var menu = ((BeldeLioActivityBase)this.Activity);
                menu.FlagMenuUtilisable = false;
            }
        }

        private void AffichageMessageModificationEnCours()
        {
            // The dialog cannot be cancelled, so the user must answer yes or no and
            // AlertOnLeavingUserWantSaveModif always runs.
            AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
            alert.SetMessage(StringsFr.MODIFICATION_FAITE);
            alert.SetPositiveButton(StringsFr.OUI, (senderAlert, args) =>
            {
                this.AlertOnLeavingUserWantSaveModif(true);
            });
            alert.SetNegativeButton(StringsFr.NON, (senderAlert, args) =>
            {
                this.AlertOnLeavingUserWantSaveModif(false);
            });
            alert.SetCancelable(false);
            alert.Show();
        }

        /// <summary>
        /// Yes saves and stays on this fragment; no sets FlagMenuUtilisable back to true and
        /// navigates to FragmentAAfficher without saving.
        /// </summary>
        private void AlertOnLeavingUserWantSaveModif(bool UserWantSave)
        {
            if (UserWantSave)
            {
                _flagEnregistrerModification = true;
            }
            else
            {
                _flagEnregistrerModification = false;
                var menu = ((BeldeLioActivityBase)this.Activity);
                menu.FlagMenuUtilisable = true;

                menu.Navigate(ContextApplication.FragmentAAfficher);
            }

            if (_flagEnregistrerModification)
            {
                this.SauvegardeUtilisateur();
            }
        }

        /// <summary>
        /// Click handlers already run on the UI thread, where RunOnUiThread executes the action at
        /// once.
        /// </summary>
        private void BtnEnregistrer_Click(object sender, EventArgs e)
        {
            this.Activity.RunOnUiThread(() =>
            {
                this.SauvegardeUtilisateur();
            });
        }

        /// <summary>
        /// Raised by the activity's logout button, subscribed in OnResume.
        /// </summary>
        private void Menu_On_ClickBoutonDeconnexion()
        {
            this.Activity.RunOnUiThread(() =>
            {
                var menu = ((BeldeLioActivityBase)this.Activity);
                menu.deconnexionButtonVisibility = false;

                AffichageMessageDeconnexion();
            });
        }

        /// <summary>
        /// The stored user is deleted through the business layer and IdUtilisateurEnCours is reset
        /// to 0 before the confirmation is shown; navigation to login waits until that alert is
        /// dismissed.
        /// </summary>
        private void AffichageMessageDeconnexion()
        {
            var utilisateurMetier = FactoryMetier.CreateUtilisateurMetier();

            utilisateurMetier.Delete();

            ContextApplication.IdUtilisateurEnCours = 0;

            this.ShowAlert(StringsFr.DECONNEXION_EFFECTUE, true);
            this.OnAlertDismiss += CompteFragment_OnAlertDismiss;
        }

        private void CompteFragment_OnAlertDismiss()
        {
            // One-shot handler: removing itself first keeps a later alert of this fragment, such
            // as a save result, from navigating to login.
            this.OnAlertDismiss -= CompteFragment_OnAlertDismiss;

            var menu = ((BeldeLioActivityBase)this.Activity);
            menu.Navigate(typeof(ConnexionCompteFragment));
        }

        private void SauvegardeUtilisateur()
        {
            // The returned flag is ignored and the checks below repeat it, but this call also
            // clears the confirmation field when it differs from the password, so the mismatch
            // test below sees an empty confirmation.
            this.ColorationChampsARemplir();

            // The email is checked first and stops the save with its own message, before the other
            // fields are looked at.
            if(!ValideurDeDonnees.Email(this._txbEmail.Text))
            {
                ShowAlert(StringsFr.ADRESSE_EMAIL_NON_VALIDE, true);
                return;
            }

            // Last and first names must contain a non-space character, while a password made only
            // of spaces is accepted.
            if (string.IsNullOrWhiteSpace(_txbNom.Text) || string.IsNullOrWhiteSpace(_txbPrenom.Text) || string.IsNullOrEmpty(_txbMdp.Text))
            {
                ShowAlert(StringsFr.CORRECTION_SAISIE, true);
            }
            else if (_txbConfirmationMdp.Text != _txbMdp.Text)
            {
                this.ShowAlert(StringsFr.MOTS_DE_PASSE_NE_CORRESPONENT_PAS, true);
            }
            else if (Outils.InternetEstDispo(this.Activity.ApplicationContext))
            {
                // Hidden again in RetourSaveUtilisateur once the completion event arrives.
                base.ShowSpinner();

                var utilisateurMetier = FactoryMetier.CreateUtilisateurMetier();

                // A new object is sent so that _utilisateurMobile keeps the stored values for
                // comparison and reload if the save fails; any property not copied here goes out
                // with the value a new UtilisateurMobile has.
                var __utilisateurMobile = new UtilisateurMobile();

                __utilisateurMobile.UtilisateurId = _utilisateurMobile.UtilisateurId;
                __utilisateurMobile.DateEnregistrement = _utilisateurMobile.DateEnregistrement;
                // The modification date is the device's local time at the moment of saving.
                __utilisateurMobile.DateModification = DateTime.Now;
                __utilisateurMobile.FacebookId = _utilisateurMobile.FacebookId;
                __utilisateurMobile.ID = _utilisateurMobile.ID;
                __utilisateurMobile.NomSociete = _utilisateurMobile.NomSociete;
                __utilisateurMobile.SeSouvenirChecke = _utilisateurMobile.SeSouvenirChecke;
                __utilisateurMobile.Supprime = _utilisateurMobile.Supprime;
                __utilisateurMobile.TelMobile = _utilisateurMobile.TelMobile;
                __utilisateurMobile.Ville = _utilisateurMobile.Ville;

                __utilisateurMobile.Nom = _txbNom.Text;
                __utilisateurMobile.Prenom = _txbPrenom.Text;
                __utilisateurMobile.Email = _txbEmail.Text;
                __utilisateurMobile.MotDePasse = _txbMdp.Text;
                __utilisateurMobile.Valide = true;

                // Subscribed before SaveUtilisateur is called so that a completion raised during
                // the call still reaches this fragment.
                utilisateurMetier.OnSaveUtilisateurCompleted += utilisateurMetier_OnSaveUtilisateurCompleted;
                utilisateurMetier.SaveUtilisateur(__utilisateurMobile);
            }
            else
            {
                this.ShowAlert(StringsFr.PAS_DE_CONNEXION_INTERNET, true);
            }
        }

        private void utilisateurMetier_OnSaveUtilisateurCompleted(object sender, EventArgs e)
        {
            // The result updates views, so handling is moved onto the UI thread.
            this.Activity.RunOnUiThread(() =>
            {
                this.RetourSaveUtilisateur(sender, e);
            });
        }

        /// <summary>
        /// The outcome comes in the sender: an Exception gives the service error message, a
        /// UtilisateurMobile gives the success message and becomes the new reference, anything else
        /// gives the no-change message with the previous email; e is not read.
        /// </summary>
        private void RetourSaveUtilisateur(object __sender, EventArgs e)
        {
            base.HideSpinner();

            var __utilisateurApresModif = __sender as UtilisateurMobile;

            if (__sender is Exception)
            {
                this.ShowAlert(StringsFr.ERREUR_SERVICE_WCF, true);
            }
            else if (__utilisateurApresModif != null)
            {
                var msg = string.Format(StringsFr.MODIFICATION_COMPTE_BELDELIO_EFFECTUE, __utilisateurApresModif.Email);
                this.ShowAlert(msg, true);
                _utilisateurMobile = __utilisateurApresModif;
            }
            else
            {
                var msg = string.Format(StringsFr.PAS_DE_MODIFICATION_COMPTE_BELDELIO, _utilisateurMobile != null ? _utilisateurMobile.Email : null);
                this.ShowAlert(msg, true);
            }

            // Fields are always reloaded from _utilisateurMobile, so after a failed save the typed
            // edits are replaced by the stored values; after success they match, and the text
            // change events find no pending edits.
            this.ChargementUtilisateur();
        }

        /// <summary>
        /// The confirmation field gets the password too, so both match right after loading; nothing
        /// changes when no user is loaded.
        /// </summary>
        private void ChargementUtilisateur()
        {
            if (_utilisateurMobile != null)
            {
                this._txbEmail.Text = _utilisateurMobile.Email;
                this._txbPrenom.Text = _utilisateurMobile.Prenom;
                this._txbNom.Text = _utilisateurMobile.Nom;
                this._txbMdp.Text = _utilisateurMobile.MotDePasse;
                this._txbConfirmationMdp.Text = _utilisateurMobile.MotDePasse;
            }
        }

        /// <summary>
        /// Returns true only when every check passes. The error colour is red with alpha 85 out of
        /// 255, drawn over the white background.
        /// </summary>
        private bool ColorationChampsARemplir()
        {
            bool DonneesOk = true;

            Color Error = Color.Argb(85, 255, 0, 0);
            Color Ok = Color.White;

            if (!ValideurDeDonnees.Email(this._txbEmail.Text))
            {
                this._txbEmail.Hint = StringsFr.ADRESSE_EMAIL_NON_VALIDE;
                this._txbEmail.SetBackgroundColor(Error);
                 DonneesOk = false;
            }
            else
            {
                this._txbEmail.Hint = StringsFr.ADRESSE_EMAIL;
                this._txbEmail.SetBackgroundColor(Ok);
            }

            if (string.IsNullOrEmpty(this._txbMdp.Text))
            {
                this._txbMdp.SetBackgroundColor(Error);
                DonneesOk = false;
            }
            else
            {
                this._txbMdp.SetBackgroundColor(Ok);
            }

            if (string.IsNullOrWhiteSpace(this._txbNom.Text))
            {
                this._txbNom.SetBackgroundColor(Error);
                DonneesOk = false;
            }
            else
            {
                this._txbNom.SetBackgroundColor(Ok);
            }

            if (string.IsNullOrWhiteSpace(this._txbPrenom.Text))
            {
                this._txbPrenom.SetBackgroundColor(Error);
                DonneesOk = false;
            }
            else
            {
                this._txbPrenom.SetBackgroundColor(Ok);
            }

            if (string.IsNullOrEmpty(this._txbConfirmationMdp.Text))
            {
                this._txbConfirmationMdp.SetBackgroundColor(Error);
                DonneesOk = false;
            }
            else
            {
                this._txbConfirmationMdp.SetBackgroundColor(Ok);
            }

            // This second confirmation check overrides the colour set just above and also covers a
            // mismatch, for example password "abc" and confirmation "abd" gives red and an emptied
            // confirmation.
            if (string.IsNullOrEmpty(this._txbConfirmationMdp.Text) || (this._txbMdp.Text != this._txbConfirmationMdp.Text))
            {
                this._txbConfirmationMdp.SetBackgroundColor(Error);
                this._txbConfirmationMdp.Text = string.Empty;
                DonneesOk = false;
            }
            else
            {
                this._txbConfirmationMdp.SetBackgroundColor(Ok);
            }

            return DonneesOk;
        }

        /// <summary>
        /// Besides returning whether a user is remembered, it replaces _utilisateurMobile on every
        /// call and sets IdUtilisateurEnCours when a user is found; when none is found the
        /// identifier is left as it was.
        /// </summary>
        private bool ConnexionUtilisateur()
        {
            bool seSouvient = false;

            var connexionMetier = FactoryMetier.CreateUtilisateurMetier();

            _utilisateurMobile = new UtilisateurMobile();

            _utilisateurMobile = connexionMetier.GetUtilisateurSeSouvenir();

            if(_utilisateurMobile != null)
            {
                ContextApplication.IdUtilisateurEnCours = _utilisateurMobile.UtilisateurId;
                seSouvient = true;
            }

            return seSouvient;
        }

        /// <summary>
        /// Compares the fields with _utilisateurMobile and sets the button's look to match. Email
        /// and password differences count only when the stored value is not null, and the
        /// confirmation field is not compared. For example stored name "Dupont" and field "Dupond"
        /// gives true, alpha 1 and Activated true.
        /// </summary>
        private bool ModificationEnCours()
        {
            var modif = false;

            if (((this._txbEmail.Text != _utilisateurMobile.Email) && (_utilisateurMobile.Email != null))  ||
                            this._txbPrenom.Text != _utilisateurMobile.Prenom ||
                            this._txbNom.Text != _utilisateurMobile.Nom ||
                            ((this._txbMdp.Text != _utilisateurMobile.MotDePasse) && (_utilisateurMobile.MotDePasse != null))
                        )
            {
                this._btnValidation.Alpha = 1;
                this._btnValidation.Activated = true;
                modif = true;
            }
            else
            {
                this._btnValidation.Alpha = 0.7f;
                this._btnValidation.Activated = false;
            }

            return modif;
        }

        #endregion
    }
}
