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

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string ConnectivityService = "connectivity";
		public const string NotificationService = "notification";
		public const string InputMethodService = "input_method";

		internal static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> Receivers = new List<(BroadcastReceiver, IntentFilter)> ();

		Java.Lang.Object OtherSystemService (string name)
		{
			switch (name) {
			case ConnectivityService: return Android.Net.ConnectivityManager.Instance;
			case NotificationService: return NotificationManager.Instance;
			case InputMethodService: return new Android.Views.InputMethods.InputMethodManager ();
			default: return null;
			}
		}

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (Receivers)
				Receivers.Add ((receiver, filter));
			return null;
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (Receivers)
				Receivers.RemoveAll (r => r.receiver == receiver);
		}

		public virtual void SendBroadcast (Intent intent) => Android.Device.StandInDevice.Broadcast (intent);
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class BroadcastReceiverAttribute : Attribute
	{
		public string Permission { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Exported { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions) { Actions = actions; }
		public string [] Actions { get; }
		public string [] Categories { get; set; }
	}

	public abstract partial class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	public partial class IntentFilter : Java.Lang.Object
	{
		readonly List<string> actions = new List<string> ();

		public IntentFilter (string action) { actions.Add (action); }

		public bool HasAction (string action) => actions.Contains (action);
	}

	public partial class Intent
	{
		public Bundle Extras => extras;
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
	}
}

namespace Android.OS
{
	public sealed partial class Bundle
	{
		public bool ContainsKey (string key) => Extras.ContainsKey (key);
		public Java.Lang.Object Get (string key) => Extras.TryGetValue (key, out var v) ? v as Java.Lang.Object ?? (v == null ? null : new Java.Lang.String (v.ToString ())) : null;
		public void PutString (string key, string value) { Extras [key] = value; }
	}
}

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ServiceAttribute : Attribute
	{
	}

	// A background service: a context of the app's (the device hands it the application as its base).
	public abstract partial class Service : Android.Content.ContextWrapper
	{
	}

	[Flags]
	public enum NotificationDefaults
	{
		Sound = 1,
		Vibrate = 2,
		Lights = 4,
		All = -1
	}

	public enum NotificationPriority
	{
		Default = 0,
		High = 1,
		Max = 2
	}

	public partial class Notification : Java.Lang.Object
	{
		public const string ExtraText = "android.text";
		public const string ExtraTitle = "android.title";

		public NotificationDefaults Defaults { get; set; }
		public Bundle Extras { get; } = new Bundle ();
		public string Group { get; internal set; }
		public PendingIntent ContentIntent { get; internal set; }
	}

	[Flags]
	public enum PendingIntentFlags
	{
		UpdateCurrent = 0x08000000
	}

	// An intent the system starts for the app later (a notification's tap).
	public partial class PendingIntent : Java.Lang.Object
	{
		PendingIntent (Context context, Intent intent) { Context = context; Intent = intent; }

		internal Context Context { get; }
		internal Intent Intent { get; }

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, intent);

		public void Send () => Android.Device.StandInDevice.Launch (Intent, null, -1);
	}

	// The status bar's notifications, by tag and id.
	public partial class NotificationManager : Java.Lang.Object
	{
		internal static readonly NotificationManager Instance = new NotificationManager ();
		internal readonly List<Android.Service.Notification.StatusBarNotification> Active = new List<Android.Service.Notification.StatusBarNotification> ();

		public void Notify (string tag, int id, Notification notification)
		{
			lock (Active) {
				Active.RemoveAll (n => n.Tag == tag && n.Id == id);
				Active.Add (new Android.Service.Notification.StatusBarNotification (tag, id, notification));
			}
		}

		public void Notify (int id, Notification notification) => Notify (null, id, notification);

		public void Cancel (string tag, int id)
		{
			lock (Active)
				Active.RemoveAll (n => n.Tag == tag && n.Id == id);
		}

		public Android.Service.Notification.StatusBarNotification [] GetActiveNotifications ()
		{
			lock (Active)
				return Active.ToArray ();
		}
	}
}

namespace Android.Service.Notification
{
	public partial class StatusBarNotification : Java.Lang.Object
	{
		internal StatusBarNotification (string tag, int id, Android.App.Notification notification)
		{
			Tag = tag;
			Id = id;
			Notification = notification;
		}

		public string Tag { get; }
		public int Id { get; }
		public Android.App.Notification Notification { get; }
	}
}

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

namespace Android.Media
{
	public enum RingtoneType
	{
		Ringtone = 1,
		Notification = 2,
		Alarm = 4
	}

	public static partial class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri (RingtoneType type) => null;
	}
}

namespace Android.Net
{
	public enum ConnectivityType
	{
		Mobile = 0,
		Wifi = 1
	}

	public partial class NetworkInfo : Java.Lang.Object
	{
		internal NetworkInfo (ConnectivityType type) { Type = type; }
		public ConnectivityType Type { get; }
		public bool IsConnected => true;
		public bool IsConnectedOrConnecting => true;
	}

	// The device's network: connected on wifi until the device says otherwise.
	public partial class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
		internal static readonly ConnectivityManager Instance = new ConnectivityManager ();
		internal NetworkInfo Network = new NetworkInfo (ConnectivityType.Wifi);

		public NetworkInfo ActiveNetworkInfo => Network;
	}
}

namespace Android.Util
{
	public enum LogPriority
	{
		Verbose = 2,
		Debug = 3,
		Info = 4,
		Warn = 5,
		Error = 6
	}

	public static partial class Log
	{
		public static int Info (string tag, string message) => 0;
		public static int Error (string tag, string message) => 0;
		public static int Debug (string tag, string message) => 0;
	}
}

namespace Android.Device
{
	public sealed partial class StandInDevice
	{
		// Hands an intent to every receiver that takes its action: the registered ones, then the
		// app's [BroadcastReceiver] classes with a matching [IntentFilter] (each made anew, as Android does).
		public static void Broadcast (Intent intent)
		{
			var context = (Context) Current?.Application ?? Android.App.Application.Context;
			List<BroadcastReceiver> registered;
			lock (Context.Receivers)
				registered = Context.Receivers.Where (r => r.filter.HasAction (intent.Action)).Select (r => r.receiver).ToList ();
			foreach (var receiver in registered)
				receiver.OnReceive (context, intent);
			var app = Current?.Application?.GetType ().Assembly;
			if (app == null)
				return;
			foreach (var type in LoadableTypes (app).Where (t => typeof (BroadcastReceiver).IsAssignableFrom (t) && !t.IsAbstract && t.IsDefined (typeof (Android.Content.BroadcastReceiverAttribute), false))) {
				if (!type.GetCustomAttributes<Android.Content.IntentFilterAttribute> (false).Any (f => f.Actions.Contains (intent.Action)))
					continue;
				((BroadcastReceiver) Activator.CreateInstance (type, true)).OnReceive (context, intent);
			}
		}

		public void SendBroadcast (Intent intent) => Broadcast (intent);

		// Loses or regains the network and broadcasts the change.
		public void SetNetworkConnected (bool connected)
		{
			Android.Net.ConnectivityManager.Instance.Network = connected ? new Android.Net.NetworkInfo (Android.Net.ConnectivityType.Wifi) : null;
			Broadcast (new Intent (Android.Net.ConnectivityManager.ConnectivityAction));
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
