// Stand-in for the analytics and crash report SDKs the app calls: Flurry, Firebase Analytics,
// Leanplum's SDK (the members 003's binding lacks), Crashlytics/Fabric. Services that are not
// rebuilt: they accept the calls and record nothing.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Flurry.Analytics
{
	public static partial class FlurryAgent
	{
		public static void SetReportLocation (bool reportLocation) { }
		public static void SetLogEnabled (bool enabled) { }
		public static void SetLogEvents (bool logEvents) { }
		public static void SetLogLevel (Android.Util.LogPriority level) { }
		public static void Init (Context context, string apiKey) { }
		public static void LogEvent (string eventName) { }
		public static void LogEvent (string eventName, IDictionary<string, string> parameters) { }
	}
}

namespace Firebase.Analytics
{
	public sealed partial class FirebaseAnalytics
	{
		static readonly FirebaseAnalytics instance = new FirebaseAnalytics ();

		public static FirebaseAnalytics GetInstance (Context context) => instance;

		public void LogEvent (string name, Bundle parameters) { }

		public static partial class Param
		{
			public const string ItemName = "item_name";
		}
	}
}

namespace Firebase
{
	// The app imports this namespace; the stand-in has nothing of Firebase's core that it calls.
	public static partial class FirebaseNamespace
	{
	}
}

namespace Com.Leanplum
{
	public enum LeanplumDeviceIdMode
	{
		Md5MacAddress,
		AndroidId,
		AdvertisingId
	}

	// Leanplum's variables: a value defined in the app with its default; the stand-in has no server
	// that overrides it, so it keeps its default.
	public partial class Var
	{
		readonly string name;
		readonly object defaultValue;

		Var (string name, object defaultValue)
		{
			this.name = name;
			this.defaultValue = defaultValue;
		}

		public static Var Define (string name, object defaultValue) => new Var (name, defaultValue);

		public string Name () => name;

		public object Value () => defaultValue;

		public string StringValue () => defaultValue?.ToString ();
	}

	public static partial class Parser
	{
		public static void ParseVariables (params object [] instances) { }
	}

	public static partial class LeanplumActivityHelper
	{
		public static void EnableLifecycleCallbacks (Android.App.Application app) { }
	}

	public static partial class LeanplumPushService
	{
		public static void SetCustomizer (ILeanplumPushNotificationCustomizer customizer) { }
		public static void SetGcmSenderId (string senderId) { }
	}

	public partial interface ILeanplumPushNotificationCustomizer
	{
		void Customize (Android.Support.V4.App.NotificationCompat.Builder builder, Bundle notificationPayload);
	}

	// The members of Leanplum the app calls that 003's binding (Com.Leanplum.Leanplum) lacks.
	public static class LeanplumCalls
	{
		extension (global::Com.Leanplum.Leanplum)
		{
			public static void SetAppIdForProductionMode (string appId, string accessKey) { }
			public static void SetApplicationContext (Context context) { }
			public static void SetDeviceIdMode (LeanplumDeviceIdMode mode) { }
			public static void Start (Context context) { }
			public static void SetUserId (string userId) { }
			public static void SetUserAttributes (string userId, IDictionary<string, object> attributes) { }
			public static void Track (string eventName) { }
			public static void Track (string eventName, IDictionary<string, object> parameters) { }
			public static void Track (string eventName, double value, string info, IDictionary<string, object> parameters) { }
			public static void TrackGooglePlayPurchase (string item, long priceMicros, string currencyCode, string purchaseData, string dataSignature, IDictionary<string, object> parameters) { }
			public static void AdvanceTo (string state) { }
			public static void AdvanceTo (string state, IDictionary<string, object> parameters) { }
		}
	}
}

namespace Com.Leanplum.Callbacks
{
	public abstract partial class VariablesChangedCallback
	{
		public abstract void VariablesChanged ();
	}
}

namespace IO.Fabric.Sdk.Android
{
	public partial class Kit
	{
	}

	public static partial class Fabric
	{
		public static void With (Context context, params Kit [] kits) { }
	}
}

namespace Com.Crashlytics.Android
{
	public partial class Crashlytics : IO.Fabric.Sdk.Android.Kit
	{
		public static void LogException (Java.Lang.Throwable throwable) { }
	}
}
