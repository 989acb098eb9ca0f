/*
 * Adds a side drawer menu, action bar buttons, keyboard helpers and back handling on top of
 * BaseActivity. A menu tap stores the chosen fragment type in
 * ContextApplication.FragmentAAfficher. Once the drawer has closed it navigates there, or it
 * raises OnClickMenu when FlagMenuUtilisable is false. The disconnect and reload items are cached
 * in OnCreateOptionsMenu so the visibility properties can toggle them later. Back and home presses
 * can be taken over through OnClickBackButton and OnClickHomeRetour.
 */
using System;
using BeldeLio.Android.UI.Classes;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Support.V4.Widget;
using Android.Widget;
using AndroidBaseClass;
using Android.Views.InputMethods;
using Android.App;
using BeldeLio.Core.Traductions;
using BeldeLio.Android.UI.Fragments;
using Android.Views.Animations;
using BeldeLio.iOS.Metier.Classes;
using BeldeLio.UI.Android.Classes;

namespace BeldeLio.Android.UI
{
	public class BeldeLioActivityBase : BaseActivity
	{
		public MyActionBarDrawerToggle _actionBarDrawerToggle;

		private DrawerLayout _drawerLayout;
		private ListView _lstViewMenu;
		private IMenuItem _btnDeconnexionMenu;
		private IMenuItem _btnRechargementMenu;
		public delegate void DOnClickMenu();
		public event DOnClickMenu OnClickMenu;
		public delegate void DOnMenuClick();
		public event DOnMenuClick OnDeconnexionButtonClick;
		public event DOnMenuClick OnRechargementButtonClick;

		/// <summary>
		/// Cleared when the chosen menu entry is already displayed, so the drawer close (or, menu
		/// not usable, OnClickMenu) is skipped; reset to true afterwards.
		/// </summary>
		private bool _flagChangerFragment = true;
		private bool _flagChargementPage = true;

		private bool _deconnexionButtonVisibility;
		public bool deconnexionButtonVisibility
		{
			get { return _deconnexionButtonVisibility;}
			set 
			{ 
				_deconnexionButtonVisibility = value;
				// Until OnCreateOptionsMenu runs, the item is null, so only the value is kept and
				// OnCreateOptionsMenu applies it later.
				if (_btnDeconnexionMenu != null)
				{
					_btnDeconnexionMenu.SetVisible(value);
				}
			}
		}

		private bool _rechargementButtonVisibility;
		public bool rechargementButtonVisibility
		{
			get { return _rechargementButtonVisibility; }
			set
			{
				_rechargementButtonVisibility = value;
				if (_btnRechargementMenu != null)
				{
					_btnRechargementMenu.SetVisible(value);
				}
			}
		}

		public bool FlagMenuUtilisable { get; set; }

		public bool FlagClickHomeRetourFenetrePrecedente { get; set; }

		public enum KeyboardState { Show, Hide}

		public event EventHandler OnClickHomeRetour;
		public event EventHandler OnClickBackButton;

		private bool _flagActionUtilisateur;

		public BeldeLioActivityBase()
		{
			// These flags are static, so only the first instance built in the process sets
			// ContextMetier.FlagListeVideosAActualiser and clears FlagPremierLancement.
			if (ContextApplication.FlagPremierLancement)
			{
				ContextMetier.FlagListeVideosAActualiser = true;
				ContextApplication.FlagPremierLancement = false;
			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// Runs BaseActivity.OnCreate first, which may place a fragment from the intent extra.
			// The subclass must already have set a layout with drawer_layout and left_drawer, or
			// FindViewById returns null and the following lines throw.
			base.OnCreate(savedInstanceState);

			Title = string.Empty;

			_drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
			_lstViewMenu = FindViewById<ListView>(Resource.Id.left_drawer);

			_lstViewMenu.Adapter = new MenuAdapter(this);

			_actionBarDrawerToggle = new MyActionBarDrawerToggle(this, _drawerLayout,
			                                                     Resource.Drawable.icon, 0, 0);
			
			_drawerLayout.SetDrawerListener(_actionBarDrawerToggle);

			_lstViewMenu.ItemClick += _lstViewMenu_ItemClick;
			ActionBar.SetIcon(Resource.Drawable.icon);
			ActionBar.SetHomeButtonEnabled(true);
			FlagMenuUtilisable = true;

			var metrics = Resources.DisplayMetrics;
		
			// Written into Constante statics on every activity creation, so they hold the latest
			// activity's display values.
			Constante.LARGEUR_ECRAN = metrics.WidthPixels;
			Constante.HAUTEUR_ECRAN = metrics.HeightPixels;
			Constante.METRICS_DENSITY_XDPI = this.ApplicationContext.Resources.DisplayMetrics.Xdpi;

			// Initialisation is retried on each activity creation until this flag becomes true.
			if (!ContextApplication.FlagReceptionParametrageApplicationReussie)
			{
				BeldeLio.Android.UI.Classes.Outils.InitialisationApplication();
			}

			this.Window.SetSoftInputMode(SoftInput.AdjustResize);
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			var menuInflater = this.MenuInflater;
			menuInflater.Inflate(Resource.Layout.action_bar, menu);
			_btnDeconnexionMenu = menu.FindItem(Resource.Id.action_deconnexion);
			_btnDeconnexionMenu.SetVisible(deconnexionButtonVisibility);
			_btnRechargementMenu = menu.FindItem(Resource.Id.action_rechargement);
			_btnRechargementMenu.SetVisible(rechargementButtonVisibility);

			return base.OnCreateOptionsMenu(menu);
		}

		private void _lstViewMenu_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			if (e != null)
			{
				// Adding one to both sides keeps each case equal to Position == (int)EnumPageMenu
				// member, so a row maps to the member with the same numeric value. A position
				// matching no case leaves FragmentAAfficher and the flag unchanged.
				var indexPosition = e.Position + 1;
				switch (indexPosition)
				{
					case (int)EnumPageMenu.NouveauPitch + 1:
						if (ContextApplication.FragmentAAfficher != typeof(CameraFragment))
						{
							ContextApplication.FragmentAAfficher = typeof(CameraFragment);
						}
						else
						{
							_flagChangerFragment = false;
						}
		
						break;
					case (int)EnumPageMenu.Compte + 1:
						if (ContextApplication.FragmentAAfficher != typeof(CompteFragment))
						{
							ContextApplication.FragmentAAfficher = typeof(CompteFragment);
						}
						else
						{
							_flagChangerFragment = false;
						}
						break;
					case (int)EnumPageMenu.MesPitchs + 1:
						if (ContextApplication.FragmentAAfficher != typeof(MesPitchsFragment))
						{
							ContextApplication.FragmentAAfficher = typeof(MesPitchsFragment);
						}
						else{
							_flagChangerFragment = false;
						}
						break;
				}

		        if (FlagMenuUtilisable)
		        {
					// Removing before adding keeps at most one subscription when several taps come
					// before the drawer closes. Navigation then happens only after the close.
					_drawerLayout.DrawerClosed -= _drawerLayout_DrawerClosed;
					_drawerLayout.DrawerClosed += _drawerLayout_DrawerClosed;
			
					_drawerLayout.CloseDrawer(_lstViewMenu);
		        }
		        else
		        {
					// With the menu unusable nothing navigates here. OnClickMenu subscribers act
					// on the new FragmentAAfficher, and the flag is reset at once.
					_drawerLayout.CloseDrawer(_lstViewMenu);
					if (_flagChangerFragment)
					{
						if (OnClickMenu != null)
						{
							OnClickMenu();
						}
					}
					_flagChangerFragment = true;
		        }
			}
		}

		void _drawerLayout_DrawerClosed(object sender, DrawerLayout.DrawerClosedEventArgs e)
		{
			if (_flagChangerFragment)
			{
				// FragmentAAfficher must derive from BaseFragment, because Navigate throws for any
				// other type.
				Navigate(ContextApplication.FragmentAAfficher);
			}
			_flagChangerFragment = true;
			// The handler unsubscribes itself, so a drawer later closed by a swipe does not
			// navigate.
			_drawerLayout.DrawerClosed -= _drawerLayout_DrawerClosed;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				// Both action items report the press as handled with true, even when no handler is
				// subscribed.
				case Resource.Id.action_deconnexion:
					if (OnDeconnexionButtonClick != null)
					{
						OnDeconnexionButtonClick();
					}
					return true;
				case Resource.Id.action_rechargement:
					if (OnRechargementButtonClick != null)
					{
						OnRechargementButtonClick();
					}
					return true;
			}
			// In back-to-previous mode every other item ends here and returns false, and the
			// drawer toggle is skipped.
			if (FlagClickHomeRetourFenetrePrecedente)
			{
				if (OnClickHomeRetour != null)
				{
					OnClickHomeRetour(null, null);
				}
				return false;
			}
			else 
			{	
				// The toggle handles the home icon by opening or closing the drawer. Other items
				// fall to the framework default.
				if (_actionBarDrawerToggle.OnOptionsItemSelected(item))
				{
					return true;
				}
				return base.OnOptionsItemSelected(item);
			}
		}

		public void HideKeyboard()
		{
			var view = CurrentFocus;
			if (view == null)
			{
				// With no focused view the decor root is used, since hiding needs a window token.
				// NotAlways keeps a keyboard that was shown with the forced flag.
				view = Window.DecorView.RootView;
			}
			if (view != null)
			{
				var imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
				imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.NotAlways);
			}
		}

		public void ShowKeyboard()
		{
			var view = CurrentFocus;

			if (view == null)
			{
				view = Window.DecorView.RootView;
			}

			if (view != null)
			{
				// Focus is requested first so that ShowSoftInput targets this view. Implicit marks
				// the request as not coming directly from the user.
				view.RequestFocus();
				var imm = GetSystemService(Context.InputMethodService) as InputMethodManager;
				imm.ShowSoftInput(view, ShowFlags.Implicit);
			}
		}

		protected override void OnPause()
		{
			base.OnPause();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

		}


		public override void OnBackPressed()
		{
			// A subscriber fully replaces the default back handling and is called with a null
			// sender and null arguments.
			if (OnClickBackButton != null)
			{
				OnClickBackButton(null, null);
			}
			else 
			{
				base.OnBackPressed();
			}
		}

	}
}
