using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Graphics;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Support.V4.Widget;
using BeldeLio.Android.UI;
using BeldeLio.Android.UI.Classes;
using BeldeLio.Android.UI.Fragments;
using BeldeLio.Core.Traductions;
using Android.Support.V4.View;
using AndroidBaseClass;

namespace AndroidBaseClass
{
	[Activity(Label = "BeldeLio", MainLauncher = true, Icon = "@drawable/icon", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/MyBaseTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden)]
	public class MainActivity : BeldeLioActivityBase
	{
		protected override void OnCreate(Bundle bundle)
		{
			// Subscribed before anything else so exceptions during creation also reach the crash
			// dialog.
			var currentDomain = AppDomain.CurrentDomain;
			currentDomain.UnhandledException += new UnhandledExceptionEventHandler(HandleExceptions);

			SetContentView(Resource.Layout.Main);

			// Navigation below requires the layout set above and the drawer wired up in
			// base.OnCreate.
			base.OnCreate(bundle);
			/* Le bundle contient les informations du fragment si il y en a, on ne veut pas ré-afficher le fragment si on change de rotation de téléphone */ 
			if (bundle == null)
			{
                Navigate(typeof(CameraFragment));
			}
		}

		/// <summary>
		/// The process-wide handler is removed, so a destroyed activity is not kept nor called.
		/// </summary>
		protected override void OnDestroy()
		{
			AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(HandleExceptions);
			base.OnDestroy();
		}

		void HandleExceptions(object sender, UnhandledExceptionEventArgs e)
		{
			var exception = (Exception)e.ExceptionObject;
			var Builder = new AlertDialog.Builder(this);
			// Shows the inner exception when there is one, because reflection failures wrap the
			// real cause.
			Builder.SetMessage((exception.InnerException ?? exception).ToString()).SetCancelable(false).SetPositiveButton(StringsFr.OK, (sendeer, args) =>
				{
					return;
				});

			var Alert = Builder.Create();
			Alert.Show();
		}
	}
}
