// Stand-in for the Facebook SDK's start-up and app events (Xamarin.Facebook, Xamarin.Facebook.AppEvents):
// the SDK is marked initialized; the events the app logs are kept in a list.
using System.Collections.Generic;

namespace Xamarin.Facebook
{
	public static partial class FacebookSdk
	{
		public static bool IsInitialized { get; private set; }

		public static void SdkInitialize (Android.Content.Context applicationContext) => IsInitialized = true;
	}
}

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

		public static void ActivateApp (Android.App.Application application) { }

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

// Stand-in for the in-app support SDK (Helpshift, bound as SeldaNo): installing it and registering
// the push token are kept; a conversation opens nothing on the stand-in device.
namespace SeldaNo
{
	public static partial class HelpshiftCore
	{
		public static SeldaNoProviderType? Provider { get; private set; }
		public static string InstalledAppId { get; private set; }
		public static string DeviceToken { get; private set; }

		public static void Initialize (SeldaNoProviderType provider) => Provider = provider;

		public static void Install (Android.App.Application application, string apiKey, string domainName, string appId) => InstalledAppId = appId;

		public static void RegisterDeviceToken (Android.Content.Context context, string deviceToken) => DeviceToken = deviceToken;
	}

	public static partial class HelpshiftSupport
	{
		public static int ConversationsShown { get; private set; }

		public static void ShowConversation (Android.App.Activity activity) => ConversationsShown++;
	}
}
