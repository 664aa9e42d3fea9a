// Stand-in for the analytics and crash report SDKs the app calls: Flurry, Firebase Analytics,
// Leanplum's SDK (the members 003's binding lacks), Crashlytics/Fabric. Services that are not
// rebuilt: they keep the events, user attributes and states they are handed in lists; Leanplum's
// variables take the values set in LeanplumCalls.Variables (what its server would answer).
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
		// The events logged so far: name, parameters.
		public static readonly List<(string name, IDictionary<string, string> parameters)> Logged = new List<(string, IDictionary<string, string>)> ();

		public static void LogEvent (string eventName) => LogEvent (eventName, null);
		public static void LogEvent (string eventName, IDictionary<string, string> parameters) { lock (Logged) Logged.Add ((eventName, parameters)); }
	}
}

namespace Firebase.Analytics
{
	public sealed partial class FirebaseAnalytics
	{
		static readonly FirebaseAnalytics instance = new FirebaseAnalytics ();

		public static FirebaseAnalytics GetInstance (Context context) => instance;

		// The events logged so far: name, parameters.
		public static readonly List<(string name, Bundle parameters)> Logged = new List<(string, Bundle)> ();

		public void LogEvent (string name, Bundle parameters) { lock (Logged) Logged.Add ((name, parameters)); }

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

	// Leanplum's variables: a value defined in the app with its default, unless LeanplumCalls.Variables
	// (the server's answer) holds one of that name.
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

		public object Value () => LeanplumCalls.Variables.TryGetValue (name, out var value) ? value : defaultValue;

		public string StringValue () => Value ()?.ToString ();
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
	// What it is handed is kept: tracked events, user attributes, states advanced to.
	public static class LeanplumCalls
	{
		// The variables' values as Leanplum's server would answer them, by name.
		public static readonly Dictionary<string, object> Variables = new Dictionary<string, object> ();
		public static readonly List<(string name, IDictionary<string, object> parameters)> Tracked = new List<(string, IDictionary<string, object>)> ();
		public static readonly List<(string userId, IDictionary<string, object> attributes)> UserAttributes = new List<(string, IDictionary<string, object>)> ();
		public static readonly List<(string state, IDictionary<string, object> parameters)> States = new List<(string, IDictionary<string, object>)> ();

		static void Keep<T> (List<T> list, T item) { lock (list) list.Add (item); }

		extension (global::Com.Leanplum.Leanplum)
		{
			public static void SetAppIdForProductionMode (string appId, string accessKey) { }
			public static void SetApplicationContext (Context context) { }
			public static void SetDeviceIdMode (LeanplumDeviceIdMode mode) { }
			public static void Start (Context context) { }
			public static void SetUserId (string userId) { }
			public static void SetUserAttributes (string userId, IDictionary<string, object> attributes) => Keep (UserAttributes, (userId, attributes));
			public static void Track (string eventName) => Keep (Tracked, (eventName, (IDictionary<string, object>) null));
			public static void Track (string eventName, IDictionary<string, object> parameters) => Keep (Tracked, (eventName, parameters));
			public static void Track (string eventName, double value, string info, IDictionary<string, object> parameters) => Keep (Tracked, (eventName, parameters));
			public static void TrackGooglePlayPurchase (string item, long priceMicros, string currencyCode, string purchaseData, string dataSignature, IDictionary<string, object> parameters) { }
			public static void AdvanceTo (string state) => Keep (States, (state, (IDictionary<string, object>) null));
			public static void AdvanceTo (string state, IDictionary<string, object> parameters) => Keep (States, (state, parameters));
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
