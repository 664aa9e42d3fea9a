// Stand-in for the Android members the app's services call: broadcasts and receivers (connectivity,
// push), notifications, the push service base, connectivity state, logging, toasts and snackbars.
// The device side: StandInDevice.SendBroadcast hands an intent to the receivers that take its action
// (registered ones and the app's [BroadcastReceiver] classes), SetNetworkConnected changes the network
// and broadcasts it, and TapNotification opens a posted notification's intent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;





namespace Android.Support.V4.App
{
	public partial class NotificationCompat
	{
		public const int PriorityHigh = 1;

		public abstract partial class Style
		{
		}

		public partial class InboxStyle : Style
		{
			readonly List<string> lines = new List<string> ();
			internal string Title { get; private set; }
			internal string Summary { get; private set; }
			internal IReadOnlyList<string> Lines => lines;

			public InboxStyle AddLine (string line) { lines.Add (line); return this; }
			public InboxStyle SetBigContentTitle (string title) { Title = title; return this; }
			public InboxStyle SetSummaryText (string summary) { Summary = summary; return this; }
		}

		public partial class Builder : Java.Lang.Object
		{
			readonly Android.App.Notification notification = new Android.App.Notification ();

			public Builder (Context context) { }

			public Builder SetContentTitle (string title) { notification.Extras.PutString (Android.App.Notification.ExtraTitle, title); return this; }
			public Builder SetContentText (string text) { notification.Extras.PutString (Android.App.Notification.ExtraText, text); return this; }
			public Builder SetSmallIcon (int icon) => this;
			public Builder SetColor (int argb) => this;
			public Builder SetPriority (int priority) => this;
			public Builder SetAutoCancel (bool autoCancel) => this;
			public Builder SetVibrate (long [] pattern) => this;
			public Builder SetLights (int argb, int onMs, int offMs) => this;
			public Builder SetSound (Android.Net.Uri sound) => this;
			public Builder SetGroup (string group) { notification.Group = group; return this; }
			public Builder SetGroupSummary (bool summary) => this;
			public Builder SetStyle (Style style) => this;
			public Builder SetContentIntent (Android.App.PendingIntent intent) { notification.ContentIntent = intent; return this; }

			public Android.App.Notification Build ()
			{
				var built = new Android.App.Notification { Group = notification.Group, ContentIntent = notification.ContentIntent };
				foreach (var e in notification.Extras.Extras)
					built.Extras.Extras [e.Key] = e.Value;
				return built;
			}
		}
	}

	public partial class TaskStackBuilder : Java.Lang.Object
	{
		TaskStackBuilder () { }
		public static TaskStackBuilder Create (Context context) => new TaskStackBuilder ();
	}
}

namespace Android.Support.V4.Text
{
	public partial class BidiFormatter : Java.Lang.Object
	{
	}
}




namespace Android.Device
{
	public sealed partial class StandInDevice
	{
		// Hands an intent to every receiver that takes its action: the registered ones, then the
		// app's [BroadcastReceiver] classes with a matching [IntentFilter] (each made anew, as Android does).
		// Hands an intent to every receiver that takes its action (Context.SendBroadcast).
		public static void Broadcast (Intent intent) => ((Context) Current?.Application ?? Android.App.Application.Context).SendBroadcast (intent);

		public void SendBroadcast (Intent intent) => Broadcast (intent);

		// Loses or regains the network and broadcasts the change.
		public void SetNetworkConnected (bool connected)
		{
			Android.Net.ConnectivityManager.Instance.Network = connected ? new Android.Net.NetworkInfo (Android.Net.ConnectivityType.Wifi) : null;
			Broadcast (new Intent (Android.Net.ConnectivityManager.ConnectivityAction));
		}

		// The permissions the user refuses when the app asks (all others are granted).
		public static readonly HashSet<string> RefusedPermissions = new HashSet<string> ();
		internal static bool Refuses (string permission) => RefusedPermissions.Contains (permission);

		// The app's task goes behind the home screen (Activity.MoveTaskToBack, or the user's home button): its
		// top activity pauses and stops, and the app hears that its UI is hidden.
		public void Home ()
		{
			if (TopActivity != null)
				Lower (TopActivity, State.Created);
			Application?.OnTrimMemory (TrimMemory.UiHidden);
		}

		public IReadOnlyList<Android.Service.Notification.StatusBarNotification> Notifications => NotificationManager.Instance.GetActiveNotifications ();

		// The user taps a posted notification: its intent opens and it leaves the status bar.
		public void TapNotification (Android.Service.Notification.StatusBarNotification notification)
		{
			NotificationManager.Instance.Cancel (notification.Tag, notification.Id);
			notification.Notification.ContentIntent?.Send ();
		}
	}
}
