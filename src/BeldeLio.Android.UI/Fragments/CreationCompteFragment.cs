/*
 * Runs the account-creation screen. It inflates the form and wires the create button, the
 * confirmation field's keyboard action and the sign-in link. The typed email is kept in
 * ContextApplication. Both creation triggers lead to LancementCreation. That method colours the
 * fields, checks them in a fixed order and, when the network is up, sends a UtilisateurMobile to
 * the user business layer. The result comes back through OnCreationUtilisateurCompleted and is
 * moved onto the UI thread, where it ends in an alert, and on success the screen is left. When the
 * activity was started for a result, back and home finish it, and OnDetach removes every handler
 * that was added.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;
using AndroidBaseClass;
using BeldeLio.Android.UI.Classes;
using BeldeLio.Core.Utilisateur;
using BeldeLio.Core.Traductions;
using BeldeLio.iOS.Metier.Classes;
using BeldeLio.Metier;
using BeldeLio.Metier.Utilisateurs;
using BeldeLio.Metier.Classes;

namespace BeldeLio.Android.UI.Fragments
{
	public class CreationCompteFragment:BaseFragment
	{
		#region Variables		
		
		EditText				_tbEmail;
		EditText				_tbNom;
		EditText				_tbPrenom;
		EditText				_tbPassword1;
		EditText				_tbPassword2;
		TextView				_tVConnexion;
		Button 					_btnCreation;
		
		#endregion
		
		public CreationCompteFragment ()
		{
			// Not retained across configuration changes, so each OnCreateView rebinds the view
			// fields below.
			RetainInstance=false;
			
		}
		
		public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			
			// Inflated with a null root, so the layout's own layout_* parameters are not resolved
			// against the container.
			var viewCreationCompte=inflater.Inflate(Resource.Layout.CreationCompte, null);

			Initialisation (viewCreationCompte);
			
			return viewCreationCompte;

		}
		#region Initialisation
		
		void Initialisation (View __view)
		{
			// Records this screen as the one to show in the shared ContextApplication state.
			ContextApplication.FragmentAAfficher=typeof(CreationCompteFragment);
			
			_btnCreation=__view.FindViewById<Button>(Resource.Id.btnCreation);
			_btnCreation.Click+=BtnCreation_Click;
			
			
			_tVConnexion=__view.FindViewById<TextView>(Resource.Id.TVConnexion);
			_tVConnexion.Click+=TVConnexion_Click;
			_tbEmail = __view.FindViewById<EditText>(Resource.Id.TBEmail);
			// Refilled from ContextApplication.EmailRenseigne, which _tbEmail_TextChanged rewrites
			// on every change, so the address survives leaving and returning to this screen.
			_tbEmail.Text=ContextApplication.EmailRenseigne;
			_tbEmail.TextChanged+=_tbEmail_TextChanged;
	
			_tbNom = __view.FindViewById<EditText>(Resource.Id.TBNom);
			_tbPrenom = __view.FindViewById<EditText>(Resource.Id.TBPrenom);
			_tbPassword1 = __view.FindViewById<EditText>(Resource.Id.TBPassword1);
			_tbPassword2 = __view.FindViewById<EditText>(Resource.Id.TBPassword2);
			// The keyboard action on the confirmation field starts creation exactly as the button
			// does.
			_tbPassword2.EditorAction+=TBPassword2_EditorAction;	
			
		}
		#endregion		
		
		#region Gestion événements
		
		
		public override void OnAttach(Activity activity)
		{
			base.OnAttach(activity);
			
			this.Activity.Window.SetSoftInputMode (SoftInput.StateHidden);
			
			// CallingActivity is non-null only when the activity was started for a result; only
			// then are the menu disabled and back/home made to finish the activity.
			if(Activity.CallingActivity!=null)
			{
				((BeldeLioActivityBase)Activity).FlagMenuUtilisable=false;
				((BeldeLioActivityBase)Activity).FlagClickHomeRetourFenetrePrecedente=true;
			
				// Each handler is removed before it is added, so attaching again does not
				// subscribe it twice.
				Activity.ActionBar.SetIcon (Resource.Drawable.arroweback);
				((BeldeLioActivityBase)Activity).OnClickHomeRetour-=CreationCompteFragment_OnClickHomeRetour;
				((BeldeLioActivityBase)Activity).OnClickHomeRetour+=CreationCompteFragment_OnClickHomeRetour;//Click lié à la flèche retour
			
			
				((BeldeLioActivityBase)Activity).OnClickBackButton-=CreationCompteFragment_OnClickBackButton;
				((BeldeLioActivityBase)Activity).OnClickBackButton+=CreationCompteFragment_OnClickBackButton;
			}
			
		}

		/// <summary>
		/// Both back handlers unsubscribe themselves and each other before finishing, so neither
		/// can fire again on this activity.
		/// </summary>
		void CreationCompteFragment_OnClickBackButton (object sender, EventArgs e)
		{
			((BeldeLioActivityBase)Activity).OnClickHomeRetour-=CreationCompteFragment_OnClickHomeRetour;
			((BeldeLioActivityBase)Activity).OnClickBackButton-=CreationCompteFragment_OnClickBackButton;
			Activity.Finish();
		}
		void CreationCompteFragment_OnClickHomeRetour (object sender, EventArgs e)
		{
			((BeldeLioActivityBase)Activity).OnClickHomeRetour-=CreationCompteFragment_OnClickHomeRetour;
			((BeldeLioActivityBase)Activity).OnClickBackButton-=CreationCompteFragment_OnClickBackButton;
			Activity.Finish();
		}			
		void _tbEmail_TextChanged (object sender, global::Android.Text.TextChangedEventArgs e)
		{
			ContextApplication.EmailRenseigne=_tbEmail.Text;
		}
		
		void TVConnexion_Click (object sender, EventArgs e)
		{
			// The grey background gives press feedback before navigating to the sign-in fragment.
			_tVConnexion.SetBackgroundColor(Color.LightGray);
			((BeldeLioActivityBase)Activity).Navigate(typeof(ConnexionCompteFragment));		
		}

		void TBPassword2_EditorAction (object sender, TextView.EditorActionEventArgs e)
		{
			Activity.RunOnUiThread(()=>LancementCreation(sender,e));
		}

		void BtnCreation_Click (object sender, EventArgs e)
		{
			Activity.RunOnUiThread(()=>LancementCreation(sender,e));
		}

		#endregion
		
		#region Fonctions
		
		void LancementCreation (object sender, EventArgs e)
		{
			// Order matters: the colouring pass clears the confirmation field when it is empty or
			// differs. Example: "abc" and "abd" leave the confirmation empty, "" != "abc", so the
			// mismatch alert below is the one shown.
			ColorationChampsARemplir();
			// Names must contain non-space text, but the first password only has to be non-empty,
			// so a password made of spaces passes.
			if(String.IsNullOrWhiteSpace(_tbNom.Text) || String.IsNullOrWhiteSpace(_tbPrenom.Text) || String.IsNullOrEmpty(_tbPassword1.Text))
			{
				ShowAlert(StringsFr.CORRECTION_SAISIE,true);
				return;
			}
			if(_tbPassword2.Text!=_tbPassword1.Text)
			{
				ShowAlert(StringsFr.MOTS_DE_PASSE_NE_CORRESPONENT_PAS,true);
				return;
			}
			// Email is tested last, so each attempt shows one alert, the first failing rule in
			// this order.
			if(!ValideurDeDonnees.Email(_tbEmail.Text))
			{
				ShowAlert(StringsFr.ADRESSE_EMAIL_NON_VALIDE,true);
				return;
			}
			// Without network nothing is sent and no spinner is shown.
			if(Outils.InternetEstDispo(Activity.BaseContext))
			{
				ShowSpinner();
				var utilisateurMetier=FactoryMetier.CreateUtilisateurMetier();
				UtilisateurMobile __utilisateurMobile=new UtilisateurMobile();
				__utilisateurMobile.Nom=_tbNom.Text;
				__utilisateurMobile.Prenom=_tbPrenom.Text;
				__utilisateurMobile.Email=_tbEmail.Text;
				__utilisateurMobile.MotDePasse=_tbPassword1.Text;
				__utilisateurMobile.Valide=true;
				utilisateurMetier.OnCreationUtilisateurCompleted+=utilisateurMetier_OnCreationUtilisateurCompleted;
				// The call's outcome is not returned here; it arrives through the completion
				// handler subscribed just above.
				utilisateurMetier.CreationUtilisateur(__utilisateurMobile);
			}
			else
			{
				ShowAlert(StringsFr.PAS_DE_CONNEXION_INTERNET,true);
			}
			
		}
		/// <summary>
		/// Colours every field in one pass so all problems are visible together: semi-transparent
		/// red (alpha 85 of 255) for bad input, white otherwise; the email hint also switches to
		/// the invalid-address text. Returns false if any field failed.
		/// </summary>
		bool ColorationChampsARemplir()
		{
			
			bool __valide=true;
			Color __pasRemplie=global::Android.Graphics.Color.Argb(85,255,0,0);
			Color __normal=global::Android.Graphics.Color.White;
		
			if(!ValideurDeDonnees.Email(_tbEmail.Text))
			{
				this._tbEmail.Hint=StringsFr.ADRESSE_EMAIL_NON_VALIDE;
				_tbEmail.SetBackgroundColor(__pasRemplie);
				__valide=false;
			}
			else
			{
				this._tbEmail.Hint=StringsFr.ADRESSE_EMAIL;
				_tbEmail.SetBackgroundColor(__normal);
			}
			if(String.IsNullOrEmpty(_tbPassword1.Text))
			{
				_tbPassword1.SetBackgroundColor(__pasRemplie);
				__valide=false;
			}
			else
			{
				_tbPassword1.SetBackgroundColor(__normal);
			}
			if(String.IsNullOrWhiteSpace(_tbNom.Text))
			{
				_tbNom.SetBackgroundColor(__pasRemplie);
				__valide=false;
			}
			else
			{
				_tbNom.SetBackgroundColor(__normal);
			}
			if(String.IsNullOrWhiteSpace(_tbPrenom.Text))
			{
				_tbPrenom.SetBackgroundColor(__pasRemplie);
				__valide=false;
			}
			else
			{
				_tbPrenom.SetBackgroundColor(__normal);
			}
			if(String.IsNullOrEmpty(_tbPassword2.Text))
			{
				_tbPassword2.SetBackgroundColor(__pasRemplie);
				__valide=false;
			}
			else
			{
				_tbPassword2.SetBackgroundColor(__normal);
			}
			// This second test on the confirmation overrides the first one's colour and, on empty
			// or mismatching input, clears the field so it must be retyped.
			if(String.IsNullOrEmpty(_tbPassword2.Text) || _tbPassword1.Text!=_tbPassword2.Text)
			{
				_tbPassword2.SetBackgroundColor(__pasRemplie);
				_tbPassword2.Text=String.Empty;
				__valide=false;
			}
			else
			{
				_tbPassword2.SetBackgroundColor(__normal);
			}
			
			return __valide;
		}
		
		void utilisateurMetier_OnCreationUtilisateurCompleted (object sender, EventArgs e)
		{
			// The completion event may arrive off the UI thread, so handling is moved onto it
			// before touching views; a screen left meanwhile has no activity any more.
			if(this.Activity==null)
				return;
			this.Activity.RunOnUiThread(()=>RetourCreationSaveUtilisateur(sender,e));		
		}	
		
		void RetourCreationSaveUtilisateur (object __sender, EventArgs e)
		{
			HideSpinner();
			// The result travels as the event sender: an Exception means the service call failed,
			// a UtilisateurMobile means a user came back, and anything else, null included, means
			// no account was made.
			if(__sender is Exception)
			{
				ShowAlert(StringsFr.ERREUR_SERVICE_WCF,true);
				return;
			}
			UtilisateurMobile __utilisateurMobileRetour=__sender as UtilisateurMobile;			
			if(__utilisateurMobileRetour!=null)
			{
				// An id of -1 is reported with the email-already-exists message and the form stays
				// open for another address.
				if(__utilisateurMobileRetour.UtilisateurId==-1)
				{
					this.ShowAlert(StringsFr.EMAIL_POUR_CREATION_COMPTE_BELDELIO_EXISTE,true);							
				}
				else
				{
					// On success the confirmation alert is shown and the screen is left straight
					// away.
					this.ShowAlert(String.Format(StringsFr.CREATION_COMPTE_BELDELIO_EFFECTUE,__utilisateurMobileRetour.Email),true);						
					AffichageFenetreRetour();
				}
			}
			else
			{
				string __message=String.Format(StringsFr.PAS_DE_CREATION_COMPTE_BELDELIO,_tbEmail.Text);				
				this.ShowAlert(__message,true);
			}
		}		
		/// <summary>
		/// Raises the shared flag that marks the video list for refresh. It then finishes the
		/// activity when it was started for a result, or otherwise navigates to CompteFragment
		/// inside it.
		/// </summary>
		void AffichageFenetreRetour()
		{
			ContextMetier.FlagListeVideosAActualiser=true;
			if(Activity.CallingActivity!=null)
			{
				Finish();
				
			}
			else
			{
				((BeldeLioActivityBase)Activity).Navigate(typeof(CompteFragment));
			}
		}		
		/// <summary>
		/// Removing a handler that was never added does nothing in C#, so this runs whether or not
		/// OnAttach subscribed the back handlers.
		/// </summary>
		public override void OnDetach ()
		{
			base.OnDetach ();
			((BeldeLioActivityBase)Activity).OnClickHomeRetour-=CreationCompteFragment_OnClickHomeRetour;
			((BeldeLioActivityBase)Activity).OnClickBackButton-=CreationCompteFragment_OnClickBackButton;
			_btnCreation.Click-=BtnCreation_Click;
			_tVConnexion.Click-=TVConnexion_Click;
			_tbEmail.TextChanged-=_tbEmail_TextChanged;
			_tbPassword2.EditorAction-=TBPassword2_EditorAction;
		}
		
		#endregion
	}
}
