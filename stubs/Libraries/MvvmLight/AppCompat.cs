// Stand-in for JimBobBennett.MvvmLight.AppCompat: the activity base that tracks the resumed activity
// (for navigation), the dispatcher helper that runs an action on the UI thread, and the dialog service.
// The stand-in device draws no dialogs: a dialog is written to the console and answered with its
// confirm button.
using System;
using System.Threading.Tasks;

namespace JimBobBennett.MvvmLight.AppCompat
{
	public partial class AppCompatActivityBase : Android.Support.V7.App.AppCompatActivity
	{
		public static AppCompatActivityBase CurrentActivity { get; private set; }

		// The app's launcher activity, once it has resumed (it need not be an AppCompatActivityBase).
		public static Android.App.Activity MainActivity { get; set; }

		// The key of the page being navigated to; the next activity to resume takes it as its own.
		public static string NextPageKey { get; set; }

		public string ActivityKey { get; private set; }

		public static void GoBack () => CurrentActivity?.OnBackPressed ();

		// An activity being made is the current one already: its fragments and views ask for it.
		protected override void OnCreate (Android.OS.Bundle savedInstanceState)
		{
			CurrentActivity = this;
			base.OnCreate (savedInstanceState);
		}

		// An activity coming back to the front is the current one from its start (its OnResume may navigate
		// before it calls the base's).
		protected override void OnStart ()
		{
			CurrentActivity = this;
			base.OnStart ();
		}

		protected override void OnResume ()
		{
			CurrentActivity = this;
			if (string.IsNullOrEmpty (ActivityKey)) {
				ActivityKey = NextPageKey;
				NextPageKey = null;
			}
			base.OnResume ();
		}
	}

	public static partial class AppCompatDispatcherHelper
	{
		public static void Initialize () { }

		public static void CheckBeginInvokeOnUI (Action action)
		{
			if (action == null)
				return;
			var activity = AppCompatActivityBase.CurrentActivity;
			if (activity == null)
				GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI (action);
			else
				activity.RunOnUiThread (action);
		}
	}

	public partial class AppCompatDialogService : GalaSoft.MvvmLight.Views.IDialogService
	{
		static void Show (string title, string message, params string [] buttons)
		{
			Console.WriteLine ("(dialog) " + (string.IsNullOrEmpty (title) ? "" : title + ": ") + message + (buttons.Length > 0 ? " [" + string.Join (" | ", buttons) + "] -> " + buttons [0] : ""));
			// on the screen, over the current activity, until its button is tapped
			var activity = AppCompatActivityBase.CurrentActivity;
			if (activity != null)
				new Android.App.AlertDialog.Builder (activity).SetTitle (title ?? string.Empty).SetMessage (message ?? string.Empty)
					.SetPositiveButton (buttons.Length > 0 ? buttons [0] : "OK", (EventHandler<Android.App.DialogClickEventArgs>) null).Show ();
		}

		public Task ShowError (string message, string title, string buttonText, Action afterHideCallback)
		{
			Show (title, message, buttonText ?? "OK");
			afterHideCallback?.Invoke ();
			return Task.CompletedTask;
		}

		public Task ShowError (Exception error, string title, string buttonText, Action afterHideCallback) =>
			ShowError (error?.Message, title, buttonText, afterHideCallback);

		public Task ShowMessage (string message, string title) => ShowMessage (message, title, "OK", null);

		public Task ShowMessage (string message, string title, string buttonText, Action afterHideCallback)
		{
			Show (title, message, buttonText ?? "OK");
			afterHideCallback?.Invoke ();
			return Task.CompletedTask;
		}

		public Task<bool> ShowMessage (string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback)
		{
			if (!Android.Device.StandInDevice.ConfirmsAtOnce)
				return Answered (message, title, buttonConfirmText ?? "OK", buttonCancelText ?? "Cancel", afterHideCallback);
			Show (title, message, buttonConfirmText ?? "OK", buttonCancelText ?? "Cancel");
			afterHideCallback?.Invoke (true);
			return Task.FromResult (true);
		}

		public Task ShowMessageBox (string message, string title) => ShowMessage (message, title);
	}
}

namespace JimBobBennett.JimLib.Threading
{
	// The app imports this namespace; nothing in it is called.
	public static partial class JimLibThreadingNamespace
	{
	}
}

namespace Microsoft.Practices.ServiceLocation
{
	// The older namespace of CommonServiceLocator: hands on to the real package's ServiceLocator.
	public static partial class ServiceLocator
	{
		public static CommonServiceLocator.IServiceLocator Current => CommonServiceLocator.ServiceLocator.Current;

		public static void SetLocatorProvider (CommonServiceLocator.ServiceLocatorProvider newProvider) =>
			CommonServiceLocator.ServiceLocator.SetLocatorProvider (newProvider);
	}
}
