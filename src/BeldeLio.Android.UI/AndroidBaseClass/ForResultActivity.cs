/*
 * Target activity of BaseActivity.NavigateForResult. It loads the Main layout, and through the
 * inherited OnCreate chain it shows the fragment named in its intent extra and returns its result
 * to the caller.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BeldeLio.Android.UI;

namespace AndroidBaseClass
{
	[Activity(Label = "navigation", MainLauncher = false, Icon = "@drawable/icon", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/MyBaseTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden)]
	public class ForResultActivity : BeldeLioActivityBase
	{
		protected override void OnCreate(Bundle bundle)
		{
			SetContentView(Resource.Layout.Main);
			base.OnCreate(bundle);
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
		}
	}
}
