/*
 * Lets a user ask for a password email for the address they type. Initialisation wires the send
 * button, the login link and the email box; the box is filled from
 * ContextApplication.EmailRenseigne and written back to it, so the address carries over between
 * screens. The send button and the keyboard action both go through LancementEnvoiEmail, which
 * marks the field, validates it and, if it is valid, starts the asynchronous call in
 * DemandeEnvoiEmail. The completion is handled on the UI thread and turned into an alert by
 * RetourEnvoiEmail. When the activity was started for a result, OnAttach routes home and back to
 * handlers that finish it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BeldeLio.Android.UI.Classes;
using AndroidBaseClass;
using BeldeLio.Metier.Utilisateurs;
using BeldeLio.Core.Traductions;
using BeldeLio.Metier;
using BeldeLio.Metier.Classes;
using Xamarin.Facebook.Widget;
using Android.Text;

namespace BeldeLio.Android.UI.Fragments
{
    public class MotDePasseOublieFragment : BaseFragment
    {
        private EditText _tbEmail;
        private TextView TVConnexion;

        public MotDePasseOublieFragment()
        {
            // The instance is not kept when the activity is recreated, so after a rotation the
            // address comes back from ContextApplication.EmailRenseigne, not from this object.
            RetainInstance = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View __view = inflater.Inflate(Resource.Layout.MotDePasseOublie, null);
            Initialisation(__view);
            return __view;
        }

        private void Initialisation(View __view)
        {
            // Stores this screen in the shared FragmentAAfficher value, which
            // VisualisationFragment also compares against when it picks a destination.
            ContextApplication.FragmentAAfficher = typeof(MotDePasseOublieFragment);

            Button __btnVerifier = __view.FindViewById<Button>(Resource.Id.btnEnvoyerMotDePasseOublie);
            __btnVerifier.Click += BtnEnvoyerMotDePasseOublie_Click;

            TVConnexion = __view.FindViewById<TextView>(Resource.Id.txtViewConnexionMotDePasseOublie);
            TVConnexion.Click += TVConnexion_Click;

            _tbEmail = __view.FindViewById<EditText>(Resource.Id.tbEmail);
            _tbEmail.TextChanged += _tbEmail_TextChanged;
            // TextChanged is subscribed before the text is set, so this assignment already fires
            // the handler, which stores the same value back.
            _tbEmail.Text = ContextApplication.EmailRenseigne;
            _tbEmail.EditorAction += TBEmail_EditorAction;
        }

        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
            // Keeps the soft keyboard hidden when the screen opens.
            Activity.Window.SetSoftInputMode(SoftInput.StateHidden);
            // CallingActivity is set only when the activity was started for a result. In that case
            // the menu is disabled and home acts as a return. Each handler is removed before it is
            // added, so attaching again never subscribes it twice.
            if ((Activity).CallingActivity != null)
            {
                ((BeldeLioActivityBase)Activity).FlagMenuUtilisable = false;
                ((BeldeLioActivityBase)Activity).FlagClickHomeRetourFenetrePrecedente = true;

                ((BeldeLioActivityBase)Activity).ActionBar.SetIcon(Resource.Drawable.logo_essai_ai_beldelio);

                ((BeldeLioActivityBase)Activity).OnClickHomeRetour -= new EventHandler(MotDePasseOublieFragment_OnClickHomeRetour);
                ((BeldeLioActivityBase)Activity).OnClickHomeRetour += new EventHandler(MotDePasseOublieFragment_OnClickHomeRetour);

                ((BeldeLioActivityBase)Activity).OnClickBackButton -= new EventHandler(MotDePasseOublieFragment_OnClickBackButton);
                ((BeldeLioActivityBase)Activity).OnClickBackButton += new EventHandler(MotDePasseOublieFragment_OnClickBackButton);
            }
        }

        public override void OnDetach()
        {
            // Removes both handlers so the activity stops calling into a detached fragment.
            base.OnDetach();

            ((BeldeLioActivityBase)Activity).OnClickHomeRetour -= new EventHandler(MotDePasseOublieFragment_OnClickHomeRetour);
            ((BeldeLioActivityBase)Activity).OnClickBackButton -= new EventHandler(MotDePasseOublieFragment_OnClickBackButton);
        }

        /// <summary>
        /// Unsubscribes before finishing, so no later back or home event reaches this fragment
        /// while the activity closes.
        /// </summary>
        void MotDePasseOublieFragment_OnClickBackButton(object sender, EventArgs e)
        {
            ((BeldeLioActivityBase)Activity).OnClickHomeRetour -= new EventHandler(MotDePasseOublieFragment_OnClickHomeRetour);
            ((BeldeLioActivityBase)Activity).OnClickBackButton -= new EventHandler(MotDePasseOublieFragment_OnClickBackButton);

            Activity.Finish();
        }

        void MotDePasseOublieFragment_OnClickHomeRetour(object sender, EventArgs e)
        {
            ((BeldeLioActivityBase)Activity).OnClickHomeRetour -= new EventHandler(MotDePasseOublieFragment_OnClickHomeRetour);
            ((BeldeLioActivityBase)Activity).OnClickBackButton -= new EventHandler(MotDePasseOublieFragment_OnClickBackButton);

            Activity.Finish();
        }

        void _tbEmail_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Updates the shared address on every keystroke.
            ContextApplication.EmailRenseigne = _tbEmail.Text;
        }

        void TVConnexion_Click(object sender, EventArgs e)
        {
            // The gray background gives feedback for the tap before the login screen replaces this
            // one.
            TVConnexion.SetBackgroundColor(Color.LightGray);
            ((BeldeLioActivityBase)Activity).Navigate(typeof(ConnexionCompteFragment));
        }

        void TBEmail_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // RunOnUiThread runs the action at once when already on the UI thread and posts it
            // otherwise. The keyboard action and the button share this path.
            Activity.RunOnUiThread(() =>
            {
                LancementEnvoiEmail();
            });
        }
        
        void BtnEnvoyerMotDePasseOublie_Click(object sender, EventArgs e)
        {
            Activity.RunOnUiThread(() =>
            {
                LancementEnvoiEmail();
            });
        }

        private void LancementEnvoiEmail()
        {
            // The field is recolored first, so an invalid address is flagged in the box and also
            // by the alert below.
            ColorationChampsARemplir();
            if (ValideurDeDonnees.Email(_tbEmail.Text))
            {
                DemandeEnvoiEmail();
            }
            else
            {
                ShowAlert(StringsFr.ADRESSE_EMAIL_NON_VALIDE, true);
            }
        }

        private bool ColorationChampsARemplir()
        {
            bool __flagRetour = true;
            // Alpha 85 of 255 gives a red tint about one third opaque. A valid address gets back a
            // white background and the normal hint.
            Color __erreurChamps = Color.Argb(85, 255, 0, 0);
            Color __viderChamps = Color.White;

            if (!ValideurDeDonnees.Email(_tbEmail.Text))
            {
                _tbEmail.Hint = StringsFr.ADRESSE_EMAIL_NON_VALIDE;
                _tbEmail.SetBackgroundColor(__erreurChamps);
                __flagRetour = false;
            }
            else
            {
                _tbEmail.Hint = StringsFr.ADRESSE_EMAIL;
                _tbEmail.SetBackgroundColor(__viderChamps);
            }

            return __flagRetour;
        }

        #region 3G et WIFI

        private void DemandeEnvoiEmail()
        {
            // Without connectivity only an alert is shown, and no business object is created.
            if (Outils.InternetEstDispo(Activity.BaseContext))
            {
                // The spinner stays up until RetourEnvoiEmail hides it, or until EnvoiEmail
                // reports that no connection was opened.
                ShowSpinner();

                IUtilisateurMetier __utilisateurMetier = BeldeLio.Metier.FactoryMetier.CreateUtilisateurMetier();
                // Subscribing before calling EnvoiEmail means a completion raised quickly is not
                // missed. A new business object is created for each send.
                __utilisateurMetier.OnEnvoiEmailCompleted += utilisateurMetier_OnEnvoiEmailCompleted;
                bool __connexionOuverte = __utilisateurMetier.EnvoiEmail(_tbEmail.Text);
                // A false return means the request never started and no completion will come, so
                // the spinner is hidden here instead.
                if (__connexionOuverte == false)
                {
                    HideSpinner();
                    ShowAlert(StringsFr.ERREUR_SERVICE_WCF, true);
                    return;
                }                
            }
            else
            {
                ShowAlert(StringsFr.PAS_DE_CONNEXION_INTERNET, true);
            }
        }

        private void utilisateurMetier_OnEnvoiEmailCompleted(object sender, EventArgs e)
        {
            // The completion may arrive off the UI thread, so the result is handled on it; a
            // screen left meanwhile has no activity any more.
            if (Activity == null)
                return;
            Activity.RunOnUiThread(() =>
            {
                RetourEnvoiEmail(sender, e);
            });
        }

        #endregion

        #region Retour des envois aux services WCFCore

        /// <summary>
        /// Gestion du retour de l'envoi de l'email
        /// </summary>
        private void RetourEnvoiEmail(Object __sender, EventArgs e)
        {
            // Hidden first, whatever the outcome.
            HideSpinner();
            // The outcome arrives as the sender. True means the email was sent, and an Exception
            // gives the service alert. False, null or any other value is read as an unknown login.
            // Example: sender false is not an Exception and gives __envoiEmail false, so
            // LOGIN_NON_VALIDE is shown.
            bool __envoiEmail = __sender is bool && (bool)__sender;
            string __msgAffichageAlert = string.Empty;
            if (__sender is Exception)
            {
                __msgAffichageAlert = StringsFr.ERREUR_SERVICE_WCF;
            }
            else if (__envoiEmail == false)
            {
                __msgAffichageAlert = StringsFr.LOGIN_NON_VALIDE;
            }
            else
            {
                __msgAffichageAlert = StringsFr.MOT_DE_PASSE_ENVOYE;
                // On success the login screen is shown first, and the confirmation alert follows.
                AffichageConnexion();                
            }

            if (!string.IsNullOrEmpty(__msgAffichageAlert))
            {
                ShowAlert(__msgAffichageAlert, true);
            }
        }

        #endregion

        #region Gestion des navigations

        private void AffichageConnexion()
        {
            ((BeldeLioActivityBase)Activity).Navigate(typeof(ConnexionCompteFragment));
        }

        #endregion
    }
}
