/*
 * Drives the account sign-in screen, which offers an email and password login and a Facebook
 * login, and sends the user to the account page or back to the calling activity once signed in.
 * The email and password path validates the fields, queries the user service, and handles the
 * reply on the UI thread. The Facebook path opens a session, fetches the profile, and looks the
 * user up by Facebook id. It then either creates a new account from the Facebook names or saves
 * the existing one. Every successful path ends in ConnexionTerminee, and the typed email is kept
 * in ContextApplication so it survives re-creation of the view.
 */
using System;

using BeldeLio.Metier;
using BeldeLio.Metier.Utilisateurs;
using BeldeLio.Core;
using BeldeLio.Core.Utilisateur;


using BeldeLio.iOS.Metier.Classes;
using BeldeLio.Metier.Classes;

using Xamarin.Facebook;
using Xamarin.Facebook.Model;
using Xamarin.Facebook.Widget;

using Android.Content;
using Android.Views;

using Android.OS;
using Android.App;
using Android.Graphics;

using Android.Support.V4.App;
using Android.Widget;
using BeldeLio.Android.UI;
using Android.Graphics.Drawables;
using BeldeLio.Android.UI.Fragments;
using Android.Views.InputMethods;

namespace BeldeLio.Android.UI.Fragments
{
  using AndroidBaseClass;
  using System.Diagnostics;
  using BeldeLio.Android.UI.Classes;
  using BeldeLio.Core.Traductions;

  /// <summary>
  /// The fragment is its own Facebook session status callback and Graph user callback, so both the
  /// session opening and the profile request report back to the methods below.
  /// </summary>
  public class ConnexionCompteFragment : BaseFragment, Session.IStatusCallback, Request.IGraphUserCallback
  {
    /// <summary>
    /// Holds the remembered user found by CheckConnexionUtilisateur. The handlers further down
    /// declare locals with the same name, and those locals do not touch this field.
    /// </summary>
    private BeldeLio.Core.Utilisateur.UtilisateurMobile _utilisateurMobile;

    private EditText _tbEmail;
    private EditText _tbMotDePasse;

    /// <summary>
    /// Kept from OnCompleted because the later lookup reply needs the Id, FirstName and LastName to
    /// build a new account.
    /// </summary>
    private IGraphUser _facebookUser;


    private Button _btnFacebookConnexion;
    private Button _btnBeldeLioConnexion;

    private TextView _btnMotDePassePerdu;
    private TextView _btnCreationCompteBeldeLio;

    public ConnexionCompteFragment()
      : base()
    {
      // With no retained instance, a configuration change rebuilds the fragment, and the fields
      // and handlers are set up again through OnAttach and OnCreateView.
      this.RetainInstance = false;
    }

    /// <summary>
    /// The Home arrow and the back button share this behaviour: detach both activity handlers, then
    /// finish the activity, which returns to whatever started it.
    /// </summary>
    void ConnexionCompteFragment_OnClickHomeRetour(object sender, EventArgs e)
    {
      var activity = this.Activity as BeldeLioActivityBase;
      activity.OnClickHomeRetour -= ConnexionCompteFragment_OnClickHomeRetour;

      activity.OnClickBackButton -= ConnexionCompteFragment_OnClickBackButton;

      Activity.Finish();
    }

    /// <summary>
    /// Undoes every subscription made in OnAttach and Initialisation, so the handlers do not
    /// outlive the fragment's attachment to the activity.
    /// </summary>
    public override void OnDetach()
    {
      base.OnDetach();

      var activity = this.Activity as BeldeLioActivityBase;
      activity.OnClickHomeRetour -= ConnexionCompteFragment_OnClickHomeRetour;

      activity.OnClickBackButton -= ConnexionCompteFragment_OnClickBackButton;

      _tbMotDePasse.EditorAction -= tbMotDePasse_EditorAction;

      _btnFacebookConnexion.Click -= btnFacebookConnexion_Click;
      _btnBeldeLioConnexion.Click -= btnBeldeLioConnexion_Click;

      _btnMotDePassePerdu.Click -= btnMotDePassePerdu_Click;
      _btnCreationCompteBeldeLio.Click -= btnCreationCompteBeldeLio_Click;

      _tbEmail.TextChanged -= _tbEmail_TextChanged;
    }

    void ConnexionCompteFragment_OnClickBackButton(object sender, EventArgs e)
    {
      var activity = this.Activity as BeldeLioActivityBase;
      activity.OnClickHomeRetour -= ConnexionCompteFragment_OnClickHomeRetour;

      activity.OnClickBackButton -= ConnexionCompteFragment_OnClickBackButton;

      Activity.Finish();
    }

    public override void OnAttach(Activity activity)
    {
      base.OnAttach(activity);

      // A non-null CallingActivity means the activity was started for a result. In that case the
      // screen acts as a modal step: the flyout menu is off, a back arrow is shown, and Home or
      // back finish the activity.
      if (Activity.CallingActivity != null)
      {
        //Hide the flyout menu
        (this.Activity as BeldeLioActivityBase).FlagMenuUtilisable = false;
        (this.Activity as BeldeLioActivityBase).FlagClickHomeRetourFenetrePrecedente = true;

        //Display arrow back icon in the top part of the window
        (this.Activity as BeldeLioActivityBase).ActionBar.SetIcon(Resource.Mipmap.Icone_de_retour_normal);


        var beldeLioActivity = this.Activity as BeldeLioActivityBase;
        // Removing the handler before adding it keeps a single subscription if OnAttach runs more
        // than once on the same activity.
        beldeLioActivity.OnClickHomeRetour -= ConnexionCompteFragment_OnClickHomeRetour;
        beldeLioActivity.OnClickHomeRetour += ConnexionCompteFragment_OnClickHomeRetour;

        beldeLioActivity.OnClickBackButton -= ConnexionCompteFragment_OnClickBackButton;
        beldeLioActivity.OnClickBackButton += ConnexionCompteFragment_OnClickBackButton;
      }
    }

    public override void OnActivityResult(int requestCode, int resultCode, Intent data)
    {
      base.OnActivityResult(requestCode, resultCode, data);
      // The Facebook login screen opened by OpenActiveSession returns here. Forwarding the result
      // to the active session lets it finish opening and then invoke Call.
      Session.ActiveSession.OnActivityResult(this.Activity, requestCode, resultCode, data);
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      base.OnCreateView(inflater, container, savedInstanceState);

      var view = inflater.Inflate(Resource.Layout.LytConnexionCompte, null);

      // A remembered user skips the form and completes the sign-in at once. Initialisation still
      // runs afterwards, so the view is wired up either way.
      if (this.CheckConnexionUtilisateur())
      {
        ConnexionTerminee(ConnectedFrom.UserAlreadyConnected);
      }
     
      Initialisation(view);

      return view;
    }

    private void Initialisation(View __view)
    {
      ContextApplication.FragmentAAfficher = typeof(ConnexionCompteFragment);

      _btnFacebookConnexion = __view.FindViewById<Button>(Resource.Id.btnFacebookConnexion);
      _btnBeldeLioConnexion = __view.FindViewById<Button>(Resource.Id.btnLoggin_SeConnecter);

      _btnMotDePassePerdu = __view.FindViewById<TextView>(Resource.Id.btnMotDePasseOublie);
      _btnCreationCompteBeldeLio = __view.FindViewById<TextView>(Resource.Id.btnCreationCompte);

      _tbEmail = (EditText)__view.FindViewById(Resource.Id.etLoggin_UserLogin);
      // The handler is attached before Text is assigned, so restoring the stored email writes that
      // same value back into ContextApplication.EmailRenseigne.
      _tbEmail.TextChanged += _tbEmail_TextChanged;
      _tbEmail.Text = ContextApplication.EmailRenseigne;

      _tbMotDePasse = __view.FindViewById<EditText>(Resource.Id.etLoggin_UserPassword);
      _tbMotDePasse.EditorAction += tbMotDePasse_EditorAction;

      _btnFacebookConnexion.Click += btnFacebookConnexion_Click;
      _btnBeldeLioConnexion.Click += btnBeldeLioConnexion_Click;

      _btnMotDePassePerdu.Click += btnMotDePassePerdu_Click;
      _btnCreationCompteBeldeLio.Click += btnCreationCompteBeldeLio_Click;
    }

    void _tbEmail_TextChanged(object sender, global::Android.Text.TextChangedEventArgs e)
    {
      // Copying the email on every change means that leaving for the password or account creation
      // screens and coming back restores what was typed.
      ContextApplication.EmailRenseigne = _tbEmail.Text;
    }

    void btnCreationCompteBeldeLio_Click(object sender, EventArgs e)
    {
      // The pressed link is greyed as feedback before navigating away.
      _btnCreationCompteBeldeLio.SetBackgroundColor(Color.LightGray);

      (this.Activity as BeldeLioActivityBase).Navigate(typeof(CreationCompteFragment));
    }

    void btnMotDePassePerdu_Click(object sender, EventArgs e)
    {
      ((TextView)sender).SetBackgroundColor(Color.LightGray);

      (this.Activity as BeldeLioActivityBase).Navigate(typeof(MotDePasseOublieFragment));
    }

    private void tbMotDePasse_EditorAction(object sender, TextView.EditorActionEventArgs e)
    {
      // Any editor action on the password box, such as the keyboard's done key, starts the same
      // login as the button. When already on the UI thread, RunOnUiThread runs the action
      // immediately.
      base.Activity.RunOnUiThread(() => ConnexionBeldeLio(sender, e));
    }

    private void btnBeldeLioConnexion_Click(object sender, EventArgs e)
    {
      base.Activity.RunOnUiThread(() => ConnexionBeldeLio(sender, e));
    }

    private void btnFacebookConnexion_Click(object sender, EventArgs e)
    {
      bool InternetEstDispo = Outils.InternetEstDispo(base.Activity.BaseContext);
      if (InternetEstDispo)
      {
        // The fragment is passed so that the login activity's result comes back to this fragment's
        // OnActivityResult. Passing true allows the Facebook login UI to be shown.
        Xamarin.Facebook.Session.OpenActiveSession(base.Activity, this, true, this);
      }
      else
      {
        base.Activity.RunOnUiThread(() => ShowAlert(StringsFr.PAS_DE_CONNEXION_INTERNET, true));
      }
    }

    #region implementation of IStatusCallback - Facebook

    public void Call(Xamarin.Facebook.Session session, SessionState state, Java.Lang.Exception exception)
    {
      // Only an opened session goes on to the profile request. A failure with an exception is
      // told to the user; opening and closed states are ignored.
      if (session.IsOpened)
      {
        // Asks the Graph API for the signed-in user's profile, which arrives in OnCompleted.
        Request.ExecuteMeRequestAsync(session, this);
      }
      else if (exception != null)
      {
        ShowAlert(StringsFr.PAS_DE_CONNEXION_PAR_FACEBOOK, true);
      }
    }

    #endregion

    #region implementation of IGraphUserCallback - Facebook
    /// <summary>
    /// Only a non-null profile with connectivity starts the lookup. The spinner shown here stays up
    /// until the save or creation reply hides it.
    /// </summary>
    public void OnCompleted(IGraphUser user, Response response)
    {
      if (user != null)
      {
        _facebookUser = user;

        bool InternetEstDispo = Outils.InternetEstDispo(base.Activity.BaseContext);
        if (InternetEstDispo)
        {
          ShowSpinner();

          IUtilisateurMetier utilisateurMetier = FactoryMetier.CreateUtilisateurMetier();

          // Removing before adding keeps exactly one subscription on this service instance.
          utilisateurMetier.OnGetUtilisateurByFacebookIdCompleted -= utilisateurMetier_OnGetUtilisateurByFacebookIdCompleted;
          utilisateurMetier.OnGetUtilisateurByFacebookIdCompleted += utilisateurMetier_OnGetUtilisateurByFacebookIdCompleted;

          utilisateurMetier.GetUtilisateurByFacebookId(user.Id);
        }
      }
    }
    #endregion

    #region Facebook Get User
    void utilisateurMetier_OnGetUtilisateurByFacebookIdCompleted(object sender, EventArgs e)
    {
      base.Activity.RunOnUiThread(() => RetourGetByFacebookId(sender, e));
    }

    /// <summary>
    /// The service signals its reply through sender. A UtilisateurId of -1 means no account is
    /// linked to this Facebook id. For example, a first-time Facebook user comes back with -1 and
    /// gets a new, valid account built from the Facebook names. A returning user's record is saved
    /// as returned.
    /// </summary>
    private void RetourGetByFacebookId(object sender, System.EventArgs e)
    {
      var _utilisateurMobile = sender as UtilisateurMobile;
      if (_utilisateurMobile != null)
      {
        if (_utilisateurMobile.UtilisateurId == -1)
        {
          _utilisateurMobile = new UtilisateurMobile();
          // A separate service instance carries the creation, and its completion goes to
          // utilisateurMetier_OnCreationUtilisateurCompleted.
          IUtilisateurMetier _utilisateurMetierSave = FactoryMetier.CreateUtilisateurMetier();


          _utilisateurMobile.FacebookId = _facebookUser.Id;
          _utilisateurMobile.Nom = _facebookUser.LastName;
          _utilisateurMobile.Prenom = _facebookUser.FirstName;
          _utilisateurMobile.Valide = true;

          ShowAlert(BeldeLio.Core.Traductions.StringsFr.CREATION_DEPUIS_FACEBOOK, false);

          _utilisateurMetierSave.OnCreationUtilisateurCompleted -= utilisateurMetier_OnCreationUtilisateurCompleted;
          _utilisateurMetierSave.OnCreationUtilisateurCompleted += utilisateurMetier_OnCreationUtilisateurCompleted;

          _utilisateurMetierSave.CreationUtilisateur(_utilisateurMobile);
        }
        else
        {
          IUtilisateurMetier _utilisateurMetierSave = FactoryMetier.CreateUtilisateurMetier();

          _utilisateurMetierSave.OnSaveUtilisateurCompleted -= utilisateurMetier_OnSaveUtilisateurAfterFacebookCompleted;
          _utilisateurMetierSave.OnSaveUtilisateurCompleted += utilisateurMetier_OnSaveUtilisateurAfterFacebookCompleted;

          _utilisateurMetierSave.SaveUtilisateur(_utilisateurMobile);
        }
      }
      else
      {
        // The lookup failed (an Exception, or no reply).
        HideSpinner();
        ShowAlert(StringsFr.PAS_DE_CONNEXION_PAR_FACEBOOK, true);
      }
    }
    #endregion

    void utilisateurMetier_OnSaveUtilisateurAfterFacebookCompleted(object sender, EventArgs e)
    {
      // Service completions may arrive off the UI thread, so the views are changed on it.
      base.Activity.RunOnUiThread(() =>
      {
        var _utilisateurMobile = sender as UtilisateurMobile;
        if (_utilisateurMobile != null)
        {
          // The current user id is set only when the save returns a user. The success alert and
          // the pending navigation happen either way.
          ContextApplication.IdUtilisateurEnCours = _utilisateurMobile.UtilisateurId;
        }

        HideSpinner();

        ShowAlert(BeldeLio.Core.Traductions.StringsFr.CONNEXION_FAITE, true);

        // Navigation waits until the user dismisses the confirmation alert.
        this.OnAlertDismiss += () =>
        {
          ConnexionTerminee(ConnectedFrom.FacebookWithoutCreatingAccount);
        };
      });
    }

    #region Facebook Create User

    void utilisateurMetier_OnCreationUtilisateurCompleted(object sender, EventArgs e)
    {
      base.Activity.RunOnUiThread(() => RetourCreationSaveUtilisateur(sender, e));
    }

    /// <summary>
    /// The checks run in this order: an exception becomes a service error, then a -1 id means the
    /// email is already used, and only then is the account taken as created. Facebook-created
    /// accounts have no Email set, so the confirmation then shows "Nom Prenom", for example "Martin
    /// Paul".
    /// </summary>
    private void RetourCreationSaveUtilisateur(object __sender, System.EventArgs e)
    {
      this.HideSpinner();

      var _utilisateurMobile = __sender as UtilisateurMobile;

      if (__sender is System.Exception)
      {
        this.ShowAlert(StringsFr.ERREUR_SERVICE_WCF, true);
        return;
      }

      if (_utilisateurMobile != null)
      {
        if (_utilisateurMobile.UtilisateurId == -1)
        {
          this.ShowAlert(StringsFr.EMAIL_POUR_CREATION_COMPTE_BELDELIO_EXISTE, true);
          return;
        }

        if (!string.IsNullOrEmpty(_utilisateurMobile.Email))
          ShowAlert(string.Format(BeldeLio.Core.Traductions.StringsFr.CREATION_COMPTE_BELDELIO_EFFECTUE, _utilisateurMobile.Email), true);
        else
          ShowAlert(string.Format(BeldeLio.Core.Traductions.StringsFr.CREATION_COMPTE_BELDELIO_EFFECTUE,
                                                _utilisateurMobile.Nom + " " + _utilisateurMobile.Prenom), true);

        ContextApplication.IdUtilisateurEnCours = _utilisateurMobile.UtilisateurId;

        ConnexionTerminee(ConnectedFrom.BeldeLioWithCreatingAccount);
      }
      else
      {
        // With no user in the reply, the creation-failure message is formatted with an empty
        // argument.
        string message = string.Format(StringsFr.PAS_DE_CREATION_COMPTE_BELDELIO, string.Empty);
        ShowAlert(message, true);
      }
    }
    #endregion


    #region connection methodes
    /// <summary>
    /// The field colouring runs first, so the invalid fields are marked even when the alert below
    /// returns early.
    /// </summary>
    private void ConnexionBeldeLio(object sender, System.EventArgs e)
    {
      this.ColorationChampsARemplir();

      // If either field is blank or the email is invalid, an invalid email gets its own message.
      // Otherwise the generic correction message is shown.
      if (string.IsNullOrWhiteSpace(_tbEmail.Text) || string.IsNullOrWhiteSpace(_tbMotDePasse.Text) || !ValideurDeDonnees.Email(_tbEmail.Text))
      {
        // Example: a syntactically valid email with a blank password fails the outer test but
        // passes the email check, so it gets CORRECTION_SAISIE.
        if (!ValideurDeDonnees.Email(_tbEmail.Text))
          this.ShowAlert(StringsFr.ADRESSE_EMAIL_NON_VALIDE, true);
        else
          this.ShowAlert(StringsFr.CORRECTION_SAISIE, true);
        return;
      }

      bool InternetEstDispo = Outils.InternetEstDispo(base.Activity.BaseContext);
      if (InternetEstDispo)
      {
        ShowSpinner();

        IUtilisateurMetier utilisateurMetier = FactoryMetier.CreateUtilisateurMetier();

        UtilisateurMobile utilisateur = new UtilisateurMobile();
        utilisateur.Email = _tbEmail.Text;
        utilisateur.MotDePasse = _tbMotDePasse.Text;
        // Every login from this form asks to be remembered.
        utilisateur.SeSouvenirChecke = true;

        utilisateurMetier.OnGetUtilisateurByEmailEtMdpCompleted += utilisateurMetier_OnGetUtilisateurByEmailEtMdpCompleted;

        utilisateur = utilisateurMetier.GetUtilisateurByEmailEtMdp(utilisateur);
      }
      else
      {
        ShowAlert(StringsFr.PAS_DE_CONNEXION_INTERNET, true);
      }
    }

    /// <summary>
    /// Returns false when either field is invalid and paints that field translucent red, with alpha
    /// 85 out of 255. The password only needs to be non-empty here, so "   " turns white even
    /// though ConnexionBeldeLio rejects it as blank.
    /// </summary>
    private bool ColorationChampsARemplir()
    {
      bool isValidated = true;

      Color ColorKO = Color.Argb(85, 255, 0, 0);
      Color ColorOK = Color.White;


      if (!ValideurDeDonnees.Email(this._tbEmail.Text))
      {
        this._tbEmail.Hint = BeldeLio.Core.Traductions.StringsFr.ADRESSE_EMAIL_NON_VALIDE;
        _tbEmail.SetBackgroundColor(ColorKO);
        isValidated = false;
      }
      else
      {
        this._tbEmail.Hint = BeldeLio.Core.Traductions.StringsFr.ADRESSE_EMAIL;
        _tbEmail.SetBackgroundColor(ColorOK);
      }


      if (string.IsNullOrEmpty(this._tbMotDePasse.Text))
      {
        _tbMotDePasse.SetBackgroundColor(ColorKO);
        isValidated = false;
      }
      else
      {
        _tbMotDePasse.SetBackgroundColor(ColorOK);
      }

      return isValidated;
    }


    void utilisateurMetier_OnGetUtilisateurByEmailEtMdpCompleted(object sender, EventArgs e)
    {
      base.Activity.RunOnUiThread(() => RetourGetByEmailEtMotDePasse(sender, e));
    }

    /// <summary>
    /// A -1 id means the email and password did not match. A sender that is neither an exception
    /// nor a user only hides the spinner.
    /// </summary>
    private void RetourGetByEmailEtMotDePasse(object __sender, System.EventArgs __e)
    {
      this.HideSpinner();

      UtilisateurMobile _utilisateurMobile = __sender as UtilisateurMobile;

      if (__sender is System.Exception)
      {
        this.ShowAlert(StringsFr.ERREUR_SERVICE_WCF, true);
        return;
      }

      if (_utilisateurMobile != null)
      {
        if (_utilisateurMobile.UtilisateurId == -1)
        {
          this.ShowAlert(StringsFr.LOGIN_MOT_DE_PASSE_NON_VALIDE, true);
          return;
        }
        ContextApplication.IdUtilisateurEnCours = _utilisateurMobile.UtilisateurId;

        this.ShowAlert(StringsFr.CONNEXION_FAITE, true);

        // Sign-in completes only after the confirmation alert is dismissed.
        this.OnAlertDismiss += () =>
        {
          ConnexionTerminee(ConnectedFrom.BeldeLioWithoutCreatingAccount);
        };
      }
    }
    #endregion

    /// <summary>
    /// Common end of every sign-in path. It hides the keyboard and flags the video list for
    /// refresh. It then either returns Ok to a caller that asked for a result or moves on to the
    /// account fragment.
    /// </summary>
    private void ConnexionTerminee(ConnectedFrom ConnectedFrom)
    {
      (this.Activity as BeldeLioActivityBase).HideKeyboard();

      ContextMetier.FlagListeVideosAActualiser = true;

      if (Activity.CallingActivity != null)
      {
        Activity.SetResult(Result.Ok);
        Activity.Finish();
        return;
      }
      else
      {
        base.Navigate(typeof(CompteFragment));
      }
    }

    #region methodes


    /// <summary>
    /// Asks the user service for a remembered user and stores it in _utilisateurMobile. Any
    /// non-null result counts as already connected.
    /// </summary>
    private bool CheckConnexionUtilisateur()
    {
      bool connected = false;

      IUtilisateurMetier _utilisateurMetierSave = FactoryMetier.CreateUtilisateurMetier();

      _utilisateurMobile = new UtilisateurMobile();
      _utilisateurMobile = _utilisateurMetierSave.GetUtilisateurSeSouvenir();

      if (_utilisateurMobile != null)
      {
        connected = true;
      }

      return connected;
    }
    #endregion



    void ConnexionBeldeLioTerminee()
    {
      ConnexionTerminee(ConnectedFrom.BeldeLioWithoutCreatingAccount);
    }


    /// <summary>
    /// Labels which sign-in path reached ConnexionTerminee.
    /// </summary>
    public enum ConnectedFrom
    {
      FacebookWithCreatingAccount,
      FacebookWithoutCreatingAccount,
      BeldeLioWithCreatingAccount,
      BeldeLioWithoutCreatingAccount,
      UserAlreadyConnected
    }
  }
}
