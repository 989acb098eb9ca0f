/*
 * Shows the remembered user's pitch videos and the actions on each. OnCreateView first stores the
 * remembered user's id in ContextApplication. It then builds a PitchAdapter, subscribes to its row
 * events and to the activity's reload button, and requests the list. Video.GetVideos either
 * returns a list at once or leaves the spinner up until OnGetVideos delivers one. Both paths end
 * in the adapter being filled or in the no-pitch message. Row events open a video, go to sharing,
 * save an edited description or ask to delete it. OnDetach removes the subscriptions and
 * OnDestroyView hides the reload button again.
 */
using System;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using AndroidBaseClass;
using BeldeLio.Android.UI.Classes;
using BeldeLio.Android.UI.ListeViews;
using System.Collections.Generic;
using BeldeLio.iOS.Metier.Classes;
using BeldeLio.Core.Videos;
using BeldeLio.Core.Traductions;
using BeldeLio.Core.Utilisateur;
using BeldeLio.Metier;
using BeldeLio.Metier.Videos;
using BeldeLio.Metier.Utilisateurs;
using Android.Net;

namespace BeldeLio.Android.UI.Fragments
{
	public class MesPitchsFragment:BaseFragment
	{
		
		#region Variables		
		
		ListView		_lsvMesPitchs;		
		List<VideoMobile>	_listeVideoMobile;	
		Button 			_btnNouveauPitch;
		PitchAdapter		_pitchAdapter;
		/// <summary>
		/// Starts true and is set to false once a list reply from OnGetVideos has been handled.
		/// </summary>
		bool			_flagChargementEnCours=true;
		
		#endregion
		
		public MesPitchsFragment ()
		{
			RetainInstance=false;
			
		}
		
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Pan mode shifts the window so the focused field stays above the keyboard instead of
			// resizing the layout.
			Activity.Window.SetSoftInputMode (SoftInput.AdjustPan);
			
			base.OnCreateView(inflater, container, savedInstanceState);			
			var viewPitch=inflater.Inflate(Resource.Layout.MesPitchs, null);
			
			// Runs before Initialisation so the current user id is stored before the list is
			// requested.
			this.ConnexionUtilisateur();
			Initialisation (viewPitch);
			
			return viewPitch;
		}
		#region Initialisation
		
		void Initialisation (View __view)
		{
			ContextApplication.FragmentAAfficher=typeof(MesPitchsFragment);
			
			_lsvMesPitchs=__view.FindViewById<ListView>(Resource.Id.lsvMesPitchs);
			// Lets focusable views inside rows take focus, so their own buttons and fields respond
			// rather than only the whole row.
			_lsvMesPitchs.ItemsCanFocus=true;
			_btnNouveauPitch=__view.FindViewById<Button>(Resource.Id.btnNouveauPitch);
			
			((BeldeLioActivityBase)Activity).rechargementButtonVisibility=true;
			_pitchAdapter=new PitchAdapter((BeldeLioActivityBase)Activity);					
			_lsvMesPitchs.Adapter=_pitchAdapter;

			AbonnementEvenements();
			
			// OnCreateView runs on the UI thread, so RunOnUiThread executes the fetch immediately
			// rather than queueing it.
			Activity.RunOnUiThread(
				()=>
				{
					RecuperationListeVideoMobile();
				}				
				);	
		}		

		public override void OnDetach ()
		{
			base.OnDetach ();
			DeAbonnementEvenements();
		}
		
		public override void OnDestroyView()
		{
			base.OnDestroyView();
			((BeldeLioActivityBase)Activity).rechargementButtonVisibility=false;			
		}
		#endregion
		#region Gestion des événements
		
		/// <summary>
		/// Every subscription here has a matching removal in DeAbonnementEvenements, which OnDetach
		/// calls.
		/// </summary>
		void AbonnementEvenements ()
		{
			_btnNouveauPitch.Click+=_btnNouveauPitch_Click;
			_pitchAdapter.OnNouvelleDescription+=_pitchAdapter_OnNouvelleDescription;
			_pitchAdapter.OnBtnPartagerClick+=_pitchAdapter_OnBtnPartagerClick;
			_pitchAdapter.OnBtnPoubelleClick+=_pitchAdapter_OnBtnPoubelleClick;
			_pitchAdapter.OnThumbnailPitchClick+=_pitchAdapter_OnThumbnailPitchClick;
			

			((BeldeLioActivityBase)Activity).OnRechargementButtonClick+=Menu_ClickBoutonActualiser;

		}
		void DeAbonnementEvenements ()
		{
			_btnNouveauPitch.Click-=_btnNouveauPitch_Click;
			_pitchAdapter.OnNouvelleDescription-=_pitchAdapter_OnNouvelleDescription;
			_pitchAdapter.OnBtnPartagerClick-=_pitchAdapter_OnBtnPartagerClick;
			_pitchAdapter.OnBtnPoubelleClick-=_pitchAdapter_OnBtnPoubelleClick;
			_pitchAdapter.OnThumbnailPitchClick-=_pitchAdapter_OnThumbnailPitchClick;
			

			((BeldeLioActivityBase)Activity).OnRechargementButtonClick-=Menu_ClickBoutonActualiser;
		}
		
		void _pitchAdapter_OnThumbnailPitchClick (object sender, VideoMobile video)
		{          

			// A non-empty internal URL opens VisualisationFragment for a result with request code
			// 0. Otherwise a non-blank UrlVimeo is appended to ContextMetier.UrlPlayerVideo and
			// handed to an app that handles ACTION_VIEW. With neither URL, the tap does nothing.
			ContextApplication.AbsoluteStringUrlVideo=video.UrlInterne;
			ContextApplication.VideoMobile=video;
			if(!string.IsNullOrEmpty(ContextApplication.AbsoluteStringUrlVideo))
			{
				NavigateForResult(typeof(VisualisationFragment),0);
			}
			else 
			{
				VideoMobile __video=ContextApplication.VideoMobile;
				if(!string.IsNullOrWhiteSpace(__video.UrlVimeo))
				{
					global::Android.Net.Uri uri= global::Android.Net.Uri.Parse(ContextMetier.UrlPlayerVideo+__video.UrlVimeo);
					Intent intent = new Intent(Intent.ActionView,uri);
					StartActivity(intent);
				}				
			}
			
		}
		void _pitchAdapter_OnBtnPoubelleClick (object sender, VideoMobile video)
		{
			AffichageMessageSuppressionVideo(video);
		}
		
		void _pitchAdapter_OnBtnPartagerClick (object sender, VideoMobile video)
		{              
			ContextApplication.VideoMobile=video;
			// The chosen video reaches MonPitchFragment through ContextApplication, not as an
			// argument.
			Navigate(typeof(MonPitchFragment));
		}
		
		void _btnNouveauPitch_Click (object sender, EventArgs e)
		{
			
			Navigate(typeof(CameraFragment));
			
		}

		void Menu_ClickBoutonActualiser ()
		{
			
			// Marks the list for refresh before fetching again; RecuperationListeVideoMobile
			// lowers the flag once a list is obtained immediately.
			ContextMetier.FlagListeVideosAActualiser=true;
			RecuperationListeVideoMobile();
		}

		#region Nouvelle description
		void _pitchAdapter_OnNouvelleDescription (object sender, VideoMobile __videoMobile)
		{
			// Sends the edited video to the business layer; no result is awaited here.
			using(IVideoMetier __videoMetier=FactoryMetier.CreateVideoMetier())
			{
				__videoMetier.ModificationVideo(__videoMobile);
			}	
		}
		#endregion
		
		#endregion
		#region Fonctions
		void RecuperationListeVideoMobile()
		{
			
			Classes.Video videoConnect=new Classes.Video();
			// Removing before adding keeps exactly one subscription on this new Video instance.
			videoConnect.OnGetVideos-=Video_OnGetVideos;
			videoConnect.OnGetVideos+=Video_OnGetVideos;
			
			Outils.InternetEstDispo(Activity.BaseContext);

			// A non-null list is shown straight away and the handler dropped. Null means the list
			// comes later through OnGetVideos, so the handler stays and the spinner shows until
			// RetourGetVideos hides it.
			List<VideoMobile> listeVideoMobile=videoConnect.GetVideos();
			if(listeVideoMobile!=null)
			{
				_listeVideoMobile = listeVideoMobile; 
				videoConnect.OnGetVideos-=Video_OnGetVideos;
				if(listeVideoMobile.Count>0)
				{					
					// With items, the new-pitch button is hidden and the list shown; an empty list
					// switches to the no-pitch message instead.
					_btnNouveauPitch.Visibility=ViewStates.Gone;
					_lsvMesPitchs.Visibility=ViewStates.Visible;
					_pitchAdapter.UpdateVideos(_listeVideoMobile);
				}
				else
				{
					AffichageMessagePasDePitchs();
				}
				ContextMetier.FlagListeVideosAActualiser=false;
			}
			else
			{
				ShowSpinner();
			}
					
		}

		void Video_OnGetVideos (object sender, EventArgs e)
		{
			Activity.RunOnUiThread(()=>RetourGetVideos(sender,e));
		}
		void RetourGetVideos (object sender, EventArgs e)
		{
			HideSpinner();
			// The list travels as the event sender. Anything that is not a List<VideoMobile>, null
			// included, is reported as a service error.
			List<VideoMobile>	listeVideoMobile = sender as List<VideoMobile>;
			if(listeVideoMobile!=null)
			{
				if(listeVideoMobile.Count>0)
				{					
					_btnNouveauPitch.Visibility=ViewStates.Gone;
					_lsvMesPitchs.Visibility=ViewStates.Visible;
					_listeVideoMobile = listeVideoMobile; 				
					ChargementElementsPost();
				}
				else
				{
					AffichageMessagePasDePitchs();
				}
			}
			else
			{
				ShowAlert(StringsFr.ERREUR_SERVICE_WCF,false);
			}
			
			_flagChargementEnCours=false;
		}
		void ChargementElementsPost()
		{
			
			_pitchAdapter.UpdateVideos(_listeVideoMobile);
			HideSpinner();
			_flagChargementEnCours=false;
		}
		
		#region Messages affichés
		/// <summary>
		/// Swaps the list for the new-pitch button and shows a non-cancelable dialog whose only
		/// button just closes it.
		/// </summary>
		void AffichageMessagePasDePitchs()
		{
			_btnNouveauPitch.Visibility=ViewStates.Visible;
			_lsvMesPitchs.Visibility=ViewStates.Gone;
			AlertDialog.Builder builder=new AlertDialog.Builder(Activity);
			builder.SetMessage(StringsFr.PAS_DE_PITCHS);
			builder.SetPositiveButton(StringsFr.OUI,delegate
				{
					//Rien
				});
			builder.SetCancelable(false);
			builder.Show();
			
		}	
		/// <summary>
		/// The dialog cannot be cancelled, so an answer is required; the negative answer calls
		/// SuppressionVideo with false, which does nothing.
		/// </summary>
		void AffichageMessageSuppressionVideo(VideoMobile __videoASupprimer)
		{
			AlertDialog.Builder builder=new AlertDialog.Builder(Activity);
			builder.SetMessage(StringsFr.SUPPRIMER_VIDEO);
			builder.SetPositiveButton(StringsFr.OUI,delegate
				{
				SuppressionVideo(true,__videoASupprimer);
				});
			builder.SetNegativeButton (StringsFr.NON,delegate
				{
					SuppressionVideo(false,__videoASupprimer);
				});
			builder.SetCancelable(false);
			builder.Show();
		}	
		void SuppressionVideo(bool suppressionVideo,VideoMobile __videoASupprimer)
		{
			if(suppressionVideo)
			{
				ShowSpinner();
				// A video whose upload finished is deleted through the business layer, with the
				// outcome arriving in videoMetier_OnSupprimerVideoCompleted. Any other state is
				// removed locally only, and the spinner is hidden at once.
				if(__videoASupprimer.EtatVideo==EnumRetourEnvoiVideo.EnvoiTermine)
				{
					using(IVideoMetier __videoMetier=FactoryMetier.CreateVideoMetier())
					{
						__videoMetier.OnSupprimerVideoCompleted+=videoMetier_OnSupprimerVideoCompleted;
						__videoMetier.SupprimerVideo(__videoASupprimer);
					}	
				}
				else
				{
					Classes.Video.SuppressionVideoMobileLocalComplete(__videoASupprimer);
					HideSpinner();
				}
				
				// The row is removed right away, before any server answer; if that empties the
				// adapter, the no-pitch message appears.
				_pitchAdapter.RemoveVideo(__videoASupprimer);
				if(_pitchAdapter.ListeVideoMobile.Count==0)
				{
					AffichageMessagePasDePitchs();
				}
			}
		}
		void videoMetier_OnSupprimerVideoCompleted (object __sender, EventArgs e)
		{
			HideSpinner();
			// The sender is either an Exception or a boxed bool; false shows the not-deleted alert
			// and true shows nothing.
			if(__sender is Exception )
			{
				ShowAlert(StringsFr.ERREUR_SERVICE_WCF,true);
				return;
			}
			bool resultat = (bool)__sender;
			if(!resultat)
			{
				ShowAlert(StringsFr.SUPPRESSION_NON_REALISEE,true);
			}
		}
		#endregion
		
		/// <summary>
		/// Reads the remembered user from the business layer and stores its id in
		/// ContextApplication. When no user is remembered, it returns false and leaves the stored
		/// id unchanged.
		/// </summary>
		bool ConnexionUtilisateur()
		{
			bool flagConnexionRealisee=true;
			
			Outils.InternetEstDispo(Activity.BaseContext);
			
			var utilisateurMetier=FactoryMetier.CreateUtilisateurMetier();			
			UtilisateurMobile __utilisateurMobile=new UtilisateurMobile();
			
			__utilisateurMobile=utilisateurMetier.GetUtilisateurSeSouvenir();
			if(__utilisateurMobile!=null)
			{
				ContextApplication.IdUtilisateurEnCours=__utilisateurMobile.UtilisateurId;
			}
			else
			{
				flagConnexionRealisee=false;
			}
			
			
			return flagConnexionRealisee;
		}
		#endregion
	}
}
