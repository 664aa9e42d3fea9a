// Stand-in for the Helpshift SDK calls the app makes where 002's binding (Telmeria/SeldaNo) has no
// implemented member, and for the AuditApp rating prompt library. Services that are not rebuilt:
// Helpshift accepts the calls; the rating prompt answers through its UserResponded event only when
// a user (a test) responds.
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace SeldaNo
{
	public static partial class HelpshiftCore
	{
		public static void Install (Application application, string apiKey, string domainName, string appId) { }
		public static void RegisterDeviceToken (Context context, string deviceToken) { }
		// the push messages handed to the SDK
		public static readonly System.Collections.Generic.List<Bundle> PushNotifications = new System.Collections.Generic.List<Bundle> ();
		public static void HandlePushNotification (Bundle data) => PushNotifications.Add (data);
	}
}

namespace Helpshift
{
	public static partial class Support
	{
		// the activities that opened the conversation screen
		public static readonly System.Collections.Generic.List<Activity> Conversations = new System.Collections.Generic.List<Activity> ();
		public static void ShowConversation (Activity activity) => Conversations.Add (activity);
	}
}
