// Stand-in for the Facebook SDK's app events (Xamarin.Facebook.AppEvents) that the app's FacebookService
// logs: the events are kept in a list. (FacebookSdk.SdkInitialize and AppEventsLogger.ActivateApp are
// the sign-in stand-in's, stubs/Libraries/SignIn/Facebook.cs.)
using System.Collections.Generic;

namespace Xamarin.Facebook.AppEvents
{
	public static partial class AppEventsConstants
	{
		public const string EventNamePurchased = "fb_mobile_purchase";
		public const string EventParamCurrency = "fb_currency";
	}

	public partial class AppEventsLogger
	{
		// The events logged so far: name, value to sum, parameters.
		public static readonly List<(string name, double? valueToSum, Android.OS.Bundle parameters)> Logged = new List<(string, double?, Android.OS.Bundle)> ();

		public static AppEventsLogger NewLogger (Android.Content.Context context) => new AppEventsLogger ();

		public void LogEvent (string eventName) => Log (eventName, null, null);

		public void LogEvent (string eventName, Android.OS.Bundle parameters) => Log (eventName, null, parameters);

		public void LogEvent (string eventName, double valueToSum, Android.OS.Bundle parameters) => Log (eventName, valueToSum, parameters);

		static void Log (string eventName, double? valueToSum, Android.OS.Bundle parameters)
		{
			lock (Logged)
				Logged.Add ((eventName, valueToSum, parameters));
		}
	}
}
