/*
 * Shows fragment screens in the content_frame view, either in this activity or in a separate
 * ForResultActivity that returns a result. Navigate and AfterNavigateForResult create a fragment
 * from a Type by reflection and check its base-class chain with InheritsOrImplements.
 * GestionFragment then hides the keyboard and swaps the fragment in. NavigateForResult passes the
 * fragment's type name as an intent extra, and the launched activity's OnCreate reads it back.
 * Results that come back to this activity are forwarded to every attached fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using BeldeLio.Android.UI;
using BeldeLio.Android.UI.Classes;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Support.V4.Widget;
using BeldeLio.iOS.Metier.Classes;
using BeldeLio.Core.Traductions;
using Android.Content;
using Android.Provider;
using Java.IO;
using Android.Net;
using Android.Database;
using Android.Support.V4.App;
using Android.Support.V4.View;
using BeldeLio.Android.UI.Fragments;
using BeldeLio.UI.Android.Classes;

namespace AndroidBaseClass
{
	public class BaseActivity : FragmentActivity
	{
		public BaseActivity()
		{
		}
		/// <summary>
		/// Managing the life of the activity
		/// http://developer.android.com/reference/android/app/Activity.html
		/// </summary>
		protected override void OnStart()
		{
			base.OnStart();
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// This runs in every derived activity, so any activity started with the
			// FragmentAfterNavigationForResult extra opens on that fragment. Subclasses must set a
			// layout that contains content_frame before they call base.OnCreate.
			AfterNavigateForResult();
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			// The list is copied so the loop is not disturbed if a fragment changes the manager's
			// list. Null slots are skipped, and Result is cast to int to match the support
			// Fragment signature.
			var fragments = SupportFragmentManager.Fragments.ToList();
			foreach (var fragment in fragments)
			{
				if (fragment != null)
				{
					fragment.OnActivityResult(requestCode, (int)resultCode, data);
				}
			}
			base.OnActivityResult(requestCode, resultCode, data);
		}

		/// <summary>
		/// Navigates the specified Fragment
		/// </summary>
		/// <param name="Fragment">The newly selected fragment</param>
		public void NavigateForResult(System.Type Fragment, int RequestCode)
		{
			var intent = new Intent(this, typeof(ForResultActivity));
			// Only FullName is stored, with no assembly, so Type.GetType resolves it only from the
			// executing assembly or the core library.
			intent.PutExtra("FragmentAfterNavigationForResult", Fragment.FullName.ToString());
			StartActivityForResult(intent, RequestCode);
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
		}

		/// <summary>
		/// Navigate the specified Fragment.
		/// </summary>
		/// <param name="Fragment">Fragment.</param>
		public void Navigate(System.Type Fragment)
		{
			var fragmentToSendToNavigate = ValidateTypeAndInstanciate<BaseFragment>(Fragment);

			if (fragmentToSendToNavigate != null)
			{
				GestionFragment(fragmentToSendToNavigate);
			}
		}

		/// <summary>
		/// Navigues the after back from startActivityForResult.
		/// </summary>
		public bool AfterNavigateForResult()
		{
			var extras = this.Intent.Extras;

			if (extras != null && extras.ContainsKey("FragmentAfterNavigationForResult"))
			{
				if (string.IsNullOrWhiteSpace(extras.GetString("FragmentAfterNavigationForResult")))
				{
					return false;
				}

				var navigationForResult = System.Type.GetType(extras.GetString("FragmentAfterNavigationForResult"));

				// Here any support Fragment is accepted, whereas Navigate requires a BaseFragment.
				var fragmentToSendToNavigate = ValidateTypeAndInstanciate<Android.Support.V4.App.Fragment>(navigationForResult);

				if (fragmentToSendToNavigate != null)
				{
					GestionFragment(fragmentToSendToNavigate);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Validates the type and instanciate if is a type of T
		/// </summary>
		/// <returns>The type and instanciate.</returns>
		/// <param name="FragmentType">Fragment type.</param>
		private T ValidateTypeAndInstanciate<T>(System.Type FragmentType)
		{
			// A type outside T's chain throws an Exception. CreateInstance needs a public
			// parameterless constructor, and a failing constructor surfaces as
			// TargetInvocationException, which is rethrown as it is.
			if (InheritsOrImplements(FragmentType, typeof(T)))
			{
				try
				{
					var obj = Activator.CreateInstance(FragmentType);
					return (T)obj;
				}
				catch (System.Reflection.TargetInvocationException)
				{
					throw;
				}
			}
			else
			{
				throw new Exception("Not Type of");
			}
		}

		/// <summary>
		/// Gestions the fragment.
		/// </summary>
		/// <param name="fragment">Fragment.</param>
		private void GestionFragment(Android.Support.V4.App.Fragment fragment)
		{
			((BeldeLioActivityBase)this).HideKeyboard();
			// The cast above throws InvalidCastException unless the activity derives from
			// BeldeLioActivityBase. Replace removes whatever sits in content_frame, and Commit
			// schedules the change instead of applying it at once.
			SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, fragment).Commit();
		}

		/// <summary>
		/// Walks the base-class chain only, not interfaces, comparing generic types by their
		/// definition. Example: for a type X deriving from BaseFragment with parent BaseFragment, X
		/// is compared first, then BaseFragment matches and the method returns true. The walk stops
		/// before comparing System.Object, so a parent of object yields false.
		/// </summary>
		public bool InheritsOrImplements(System.Type child, System.Type parent)
		{
			parent = ResolveGenericTypeDefinition(parent);

			var currentChild = child.IsGenericType
			                   ? child.GetGenericTypeDefinition()
			                   : child;

			while (currentChild != typeof(object))
			{
				if (parent == currentChild)
				{
					return true;
				}

				currentChild = currentChild.BaseType != null && currentChild.BaseType.IsGenericType
				               ? currentChild.BaseType.GetGenericTypeDefinition()
				               : currentChild.BaseType;

				if (currentChild == null)
				{
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// An open generic definition comes back as itself, a closed generic such as
		/// List&lt;int&gt; is kept as given, and a non-generic type passes through unchanged.
		/// </summary>
		private System.Type ResolveGenericTypeDefinition(System.Type parent)
		{
			var shouldUseBaseType = true;
			if (parent.IsGenericType && parent.GetGenericTypeDefinition() != parent)
			{
				shouldUseBaseType = false;
			}

			if (parent.IsGenericType)
			{
				if (shouldUseBaseType)
				{
					parent = parent.GetGenericTypeDefinition();
				}
			}
			return parent;
		}
	}
}
