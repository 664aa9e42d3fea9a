using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Facebook;
using Android.Support.V7.App;
using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Messaging;
using JimBobBennett.MvvmLight.AppCompat;
using Flurry.Analytics;
using Android.Content.PM;
using Ditty.Common;
using Android.Support.V4.Content;
using Android.Support.Design.Widget;
using CommonServiceLocator;
using PCLStorage;
using Newtonsoft.Json;
using Ditty.ViewModel;
using Android.Support.V7.Widget;
using Java.Lang.Reflect;
using Android.Gms.Tasks;
using Helpshift;
using Xamarin.InAppBilling;
using Ditty.Common.Enums;
using Android.Views.InputMethods;
using Xamarin.InAppBilling.Utilities;

namespace Ditty_Droid
{
	/// <summary>
	/// A base activity that other activities should inherit from. It provides:
	/// - Handle activity that will manage showing snackbars
	/// </summary>
	public class DittyActivity : AppCompatActivityBase
	{
		// Definitions
		private Android.Support.V7.Widget.Toolbar _activityToolbar;
		private TextView _toolbarTitleTextView;
		private ViewGroup _parentLayout;

		public bool keyboardIsToggling;

		// View finders

		public ViewGroup ParentLayout
		{
			get
			{
				return _parentLayout ?? (_parentLayout = FindViewById<ViewGroup>(Android.Resource.Id.Content));
			}
		}

		public Android.Support.V7.Widget.Toolbar ActivityToolbar
		{
			get
			{
				return _activityToolbar ?? (_activityToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
			}
		}

		public TextView ToolbarTitleTextView
		{
			get
			{
				if (_toolbarTitleTextView == null)
				{
					try
					{
						Java.Lang.Reflect.Field field = ActivityToolbar.Class.GetDeclaredField("mTitleTextView");
						field.Accessible = true;
						_toolbarTitleTextView = (TextView)field.Get(ActivityToolbar);
					}
					catch (Java.Lang.NoSuchFieldException)
					{
						// Ignore
					}
					catch (Java.Lang.IllegalAccessException)
					{
						// Ignore
					}
				}
				return _toolbarTitleTextView;
			}
		}

		/// <summary>
		/// Initialize a InAppBillingServiceConnection.
		/// </summary>
		InAppBillingServiceConnection _serviceConnection;

		/// <summary>
		/// Gets or sets the InAppBillingServiceConnection instance between activities.
		/// </summary>
		/// <value>The service connection.</value>
		public InAppBillingServiceConnection ServiceConnection
		{
			get { return _serviceConnection; }
			set { _serviceConnection = value; }
		}

		/// <summary>
		/// Connected to Google Play Service 
		/// </summary>
		/// <value><c>true</c> if billing connected; otherwise, <c>false</c>.</value>
		public bool BillingConnected { get; set; }

		/// <summary>
		/// Connection to Google Play failed.
		/// </summary>
		/// <value><c>true</c> if billing connection failed; otherwise, <c>false</c>.</value>
		public bool BillingConnectionFailed { get; set; }

		/// <summary>
		/// Shows a snackbar
		/// </summary>
		/// <param name="messageText">Message text.</param>
		/// <param name="buttonText">Button text.</param>
		/// <param name="displayDuration">Display duration.</param>
		public void DisplaySnackbar(String messageText, String buttonText, int displayDuration)
		{
			RunOnUiThread(() =>
			{
				var _snackbar = Snackbar.Make(ParentLayout, messageText, displayDuration).SetAction(buttonText, view =>
				{
					SnackbarButtonPressed();
				});
				_snackbar.Show();
			});
		}

		/// <summary>
		/// Sets the toolbar elevation.
		/// </summary>
		/// <param name="elevation">Elevation.</param>
		public void SetToolbarElevation(float elevation)
		{
			Android.Support.V4.View.ViewCompat.SetElevation(ActivityToolbar, elevation);
		}

		/// <summary>
		/// Method that all activities that inherit from DittyActivity need to implement to support snackbar action button.
		/// </summary>
		public virtual void SnackbarButtonPressed() { }

		/// <summary>
		/// Set with status bar with color. (Only available from API >= 21)
		/// </summary>
		/// <param name="color">Color.</param>
		public void SetStatusBarColor(Int32 color)
		{
			if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
			{
				Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
				Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
				Window.SetStatusBarColor(new Android.Graphics.Color(ContextCompat.GetColor(this, color)));
			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			PurchaseManager.Instance.ConnectToStore(this);
		}

		protected override void OnPause()
		{
			// If our activity happens to pause, we should pause all playing video cells so there's no pesky videos playing after the activity has been paused
			DittyFeedVideoCell.CanPlayVideo = false;
			base.OnPause();
			Locator.MediaController.ChangeMute(true);
		}

		protected override void OnResume()
		{
			DittyFeedVideoCell.CanPlayVideo = true;
			base.OnResume();
			Locator.MediaController.ChangeMute(false);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			PurchaseManager.Instance.CloseConnection(this);
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
		{
			if (grantResults != null && grantResults.Length > 0 && grantResults[0] == Permission.Granted)
			{
				// Permission Granted
				Locator.PermissionsService.PermissionGranted(requestCode, true);
			}
			else
			{
				// Permission Denied
				Locator.PermissionsService.PermissionGranted(requestCode, false);
			}
		}

		public async void ToggleKeyboard(bool visible, View viewFocus, int delay = 0)
		{
			if (keyboardIsToggling)
				return;
			
			if (visible)
			{
					
				if (delay > 0)
				{
					keyboardIsToggling = true;
					await System.Threading.Tasks.Task.Delay(delay);
				}
					
				viewFocus.RequestFocus();

				InputMethodManager imm = GetSystemService(Context.InputMethodService) as InputMethodManager;
				imm.ShowSoftInput(viewFocus, ShowFlags.Forced);
				imm.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly); 
				keyboardIsToggling = false;
			}
			else
			{
				InputMethodManager imm = GetSystemService(Context.InputMethodService) as InputMethodManager;
				imm.HideSoftInputFromWindow(viewFocus.WindowToken, 0);
			}
		}

		public override void StartIntentSenderForResult(IntentSender intent, int requestCode, Intent fillInIntent, ActivityFlags flagsMask, ActivityFlags flagsValues, int extraFlags)
		{
			base.StartIntentSenderForResult(intent, requestCode, fillInIntent, flagsMask, flagsValues, extraFlags);
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
		{
			if (data != null && PurchaseManager.Instance.ServiceConnection.BillingHandler != null)
			{
				PurchaseManager.Instance.ServiceConnection.BillingHandler.HandleActivityResult(requestCode, resultCode, data);
			}
		}
	}
}
