// Stand-in for JimBobBennett.MvvmLight.AppCompat: the activity base that tracks the resumed activity
// (for navigation) and the dispatcher helper that runs an action on the UI thread.
using System;

namespace JimBobBennett.MvvmLight.AppCompat
{
	public partial class AppCompatActivityBase : Android.Support.V7.App.AppCompatActivity
	{
		public static AppCompatActivityBase CurrentActivity { get; private set; }

		// The key of the page being navigated to; the next activity to resume takes it as its own.
		public static string NextPageKey { get; set; }

		public string ActivityKey { get; private set; }

		public static void GoBack () => CurrentActivity?.OnBackPressed ();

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
		public static void CheckBeginInvokeOnUI (Action action)
		{
			if (action == null)
				return;
			var activity = AppCompatActivityBase.CurrentActivity;
			if (activity == null)
				action ();
			else
				activity.RunOnUiThread (action);
		}
	}
}
