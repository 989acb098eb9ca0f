/*
 * Base class for screens hosted by a BaseActivity. Navigation calls are passed to the host
 * activity, enter and exit animations come from two settable properties, and helpers show a
 * progress dialog, a modal alert or a toast. The host must derive from BaseActivity, because each
 * navigation helper casts Activity to it.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Android.Graphics;
using BeldeLio.Core.Traductions;
using BeldeLio.Android.UI.Classes;
using Android.Support.V4.App;

namespace AndroidBaseClass
{
	public class BaseFragment : Android.Support.V4.App.Fragment
	{
		/// <summary>
		/// Each member carries an Android framework animation resource id, so casting it to int
		/// gives the id that AnimationUtils.LoadAnimation expects.
		/// </summary>
		public enum Annimation {
			FadeIn = Android.Resource.Animation.FadeIn,
			FadeOut = Android.Resource.Animation.FadeOut,
			SlideInLeft = Android.Resource.Animation.SlideInLeft,
			SlideOutRight = Android.Resource.Animation.SlideOutRight,
			AccelerateInterpolator = Android.Resource.Animation.AccelerateInterpolator,
			AccelerateDecelerateInterpolator = Android.Resource.Animation.AccelerateDecelerateInterpolator,
			DecelerateInterpolator = Android.Resource.Animation.DecelerateInterpolator,
			AnticipateInterpolator = Android.Resource.Animation.AnticipateInterpolator,
			OvershootInterpolator = Android.Resource.Animation.OvershootInterpolator,
			AnticipateOvershootInterpolator = Android.Resource.Animation.AnticipateOvershootInterpolator,
			BounceInterpolator = Android.Resource.Animation.BounceInterpolator,
			LinearInterpolator = Android.Resource.Animation.LinearInterpolator,
			CycleInterpolator = Android.Resource.Animation.CycleInterpolator,
		}

		public delegate void DAlertDismiss ();
		/// <summary>
		/// Raised when the OK button of any modal alert from ShowAlert is pressed, whichever alert
		/// it was.
		/// </summary>
		public event DAlertDismiss OnAlertDismiss;
		/// <summary>
		/// Object de type Progress dialog.
		/// </summary>
		private ProgressDialog _progress;

		/// <summary>
		/// Définit les animations pour les vues.
		/// </summary>
		public Annimation InAnnimation { get; set; }
		/// <summary>
		/// Définit les animations pour les vues.
		/// </summary>
		public Annimation OutAnnimation { get; set; }

		public override void OnCreate(Bundle savedInstanceState)
		{
			// This runs before base.OnCreate on every creation, so animation values assigned
			// earlier are reset to SlideInLeft and SlideOutRight. Change them after OnCreate.
			setDefaultAnnim();
			base.OnCreate(savedInstanceState);
		}

		/// <summary>
		/// Navigate to the givent fragment If the parameter is a type of fragment, if not throw an exception.
		/// </summary>
		/// <param name="Fragment">Fragment.</param>
		public void Navigate(System.Type Fragment)
		{
			((BaseActivity)Activity).Navigate(Fragment);
		}

		public void NavigateForResult(System.Type fragment, int requestCode)
		{
			((BaseActivity)Activity).NavigateForResult(fragment, requestCode);
		}

		public void Finish()
		{
			((BaseActivity)Activity).Finish();
		}

		public override void OnActivityResult(int requestCode, int resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
		}

		private void setDefaultAnnim()
		{
			InAnnimation = Annimation.SlideInLeft;
			OutAnnimation = Annimation.SlideOutRight;
		}

		public override Animation OnCreateAnimation(int transit, bool enter, int nextAnim)
		{
			// transit and nextAnim are ignored: entering loads InAnnimation and leaving loads
			// OutAnnimation.
			return AnimationUtils.LoadAnimation(Activity, (int)(enter ? InAnnimation : OutAnnimation));
		}

		/// <summary>
		/// Each call builds a new dialog and keeps only the latest; one still shown is closed
		/// first, so two calls without a hide leave no dialog behind.
		/// </summary>
		public void ShowSpinner()
		{
			if (_progress != null)
				_progress.Dismiss();
			_progress = new ProgressDialog(this.Activity);
			_progress.SetCanceledOnTouchOutside(false);
			_progress.SetTitle(StringsFr.CHARGEMENT);
			_progress.SetMessage(StringsFr.PATIENCE);
			_progress.Show();
		}

		public void HideSpinner()
		{
			// Needs an earlier ShowSpinner call, since _progress starts null. The dismissed dialog
			// stays in the field, and the next ShowSpinner dismisses it again.
			_progress.Dismiss();
		}
		public void ShowAlert(string message, bool isModal = true)
		{
			if (isModal)
			{
				EventHandler<DialogClickEventArgs> evnt = null;
				var builder = new AlertDialog.Builder(Activity);
				// The dialog cannot be cancelled, so it closes only through OK, which raises
				// OnAlertDismiss when it has handlers.
				builder.SetMessage(message).SetCancelable(false).SetPositiveButton(StringsFr.OK, evnt = (sender, args) =>
				{
					if (OnAlertDismiss != null)
					                {
						OnAlertDismiss();
					}
					});
					
					// Create and Show are posted to the UI thread, so the method returns before
					// the dialog appears.
					Activity.RunOnUiThread(() =>
					{
						var Alert = builder.Create();
						Alert.Show();
					});
				return;
			}

			// A non-modal message becomes a long toast and never raises OnAlertDismiss.
			Android.Widget.Toast.MakeText(Activity, message, ToastLength.Long).Show();
		}
	}
}
