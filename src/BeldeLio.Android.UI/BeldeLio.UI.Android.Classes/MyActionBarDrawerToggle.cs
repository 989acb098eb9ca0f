/*
 * Extends the support-library drawer toggle so each drawer callback first runs the base handling
 * and then is raised again as an event carrying an ActionBarDrawerEventArgs. Open, close and slide
 * pass the drawer view, and slide also passes its offset. State changes pass only the new state.
 * Relayer does the null check for all four events.
 */
using Android.App;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;
using BeldeLio.Android.UI.Classes;

namespace BeldeLio.UI.Android.Classes
{
	/// <summary>
	/// Action-bar toggle of the side menu; it listens to the drawer and passes each of its changes
	/// on as an event.
	/// </summary>
	public class MyActionBarDrawerToggle : ActionBarDrawerToggle
	{
		public event ActionBarDrawerChangedEventHandler DrawerClosed;
		public event ActionBarDrawerChangedEventHandler DrawerOpened;
		public event ActionBarDrawerChangedEventHandler DrawerSlide;
		public event ActionBarDrawerChangedEventHandler DrawerStateChanged;

		public MyActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
			: base(activity, drawerLayout, drawerImageRes, openDrawerContentDescRes, closeDrawerContentDescRes)
		{
		}

		public override void OnDrawerClosed(View drawerView)
		{
			// The base call comes first, so subscribers run after the toggle has handled the same
			// change.
			base.OnDrawerClosed(drawerView);
			Relayer(DrawerClosed, new ActionBarDrawerEventArgs { DrawerView = drawerView });
		}

		public override void OnDrawerOpened(View drawerView)
		{
			base.OnDrawerOpened(drawerView);
			Relayer(DrawerOpened, new ActionBarDrawerEventArgs { DrawerView = drawerView });
		}

		public override void OnDrawerSlide(View drawerView, float slideOffset)
		{
			base.OnDrawerSlide(drawerView, slideOffset);
			Relayer(DrawerSlide, new ActionBarDrawerEventArgs { DrawerView = drawerView, SlideOffset = slideOffset });
		}

		public override void OnDrawerStateChanged(int newState)
		{
			base.OnDrawerStateChanged(newState);
			// A state change has no drawer view, so DrawerView keeps its default here.
			Relayer(DrawerStateChanged, new ActionBarDrawerEventArgs { NewState = newState });
		}

		private void Relayer(ActionBarDrawerChangedEventHandler __evenement, ActionBarDrawerEventArgs __e)
		{
			// An event with no subscribers is null, and the check skips raising it.
			if (__evenement != null)
			{
				__evenement(this, __e);
			}
		}
	}
}
