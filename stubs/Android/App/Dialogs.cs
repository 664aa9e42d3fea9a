// Stand-in for the rest of Android.App the app calls: Dialog (shown over the top activity: the shown
// dialogs are listed in Dialog.Showing, newest last, for the stand-in device to print and tap),
// AlertDialog and its Builder, ProgressDialog; the activity's and application's other members;
// Service; notifications (NotificationManager keeps what was posted); PendingIntent; ActivityManager;
// AlarmManager; and the manifest attributes (Service, BroadcastReceiver, IntentFilter, MetaData).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public partial class Dialog : IDialogInterface
	{
		// The dialogs on the screen, newest (topmost) last.
		internal static readonly List<Dialog> Showing = new List<Dialog> ();

		/// <summary>
		/// The theme id is ignored here; Android styles the dialog with that theme.
		/// </summary>
		public Dialog (Context context, int themeResId) : this (context) { }
		protected Dialog (Context context, bool cancelable, EventHandler cancelHandler) : this (context) { Cancelable = cancelable; if (cancelHandler != null) CancelEvent += cancelHandler; }

		internal Android.Widget.FrameLayout Content { get; private set; }
		internal bool Cancelable { get; private set; } = true;
		public Window Window { get; } = new Window ();
		public bool IsShowing => Showing.Contains (this);
		public Activity OwnerActivity { get; set; }
		/// <summary>
		/// Always null here; Android returns the view that has focus in the dialog's window.
		/// </summary>
		public View CurrentFocus => null;
		public LayoutInflater LayoutInflater => LayoutInflater.From (Context);

		public event EventHandler CancelEvent;
		public event EventHandler DismissEvent;
		public event EventHandler ShowEvent;

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnStop () { }
		public virtual void OnBackPressed () { if (Cancelable) Cancel (); }

		bool created;

		public void SetContentView (int layoutResID)
		{
			Content = new Android.Widget.FrameLayout (Context);
			View.Inflate (Context, layoutResID, Content);
		}

		public void SetContentView (View view)
		{
			Content = new Android.Widget.FrameLayout (Context);
			Content.AddView (view);
		}

		public void SetContentView (View view, ViewGroup.LayoutParams @params) { SetContentView (view); view.LayoutParameters = @params; }
		public View FindViewById (int id) => Content?.FindViewById<View> (id);
		public T FindViewById<T> (int id) where T : View => Content?.FindViewById<T> (id);
		/// <summary>
		/// Returns true with no effect here; Android applies the feature and returns whether it is
		/// supported.
		/// </summary>
		public bool RequestWindowFeature (int featureId) => true;
		public void SetCancelable (bool flag) { Cancelable = flag; }
		/// <summary>
		/// Ignored here; Android cancels the dialog on a touch outside its window when this is
		/// true.
		/// </summary>
		public void SetCanceledOnTouchOutside (bool cancel) { }
		public virtual void SetTitle (int titleId) { }
		public virtual void SetTitle (string title) { }
		/// <summary>
		/// Each call adds another handler here and null removes none, while Android keeps one
		/// listener that a later call, null included, replaces; the cancel listener below works the
		/// same way.
		/// </summary>
		public void SetOnDismissListener (IDialogInterfaceOnDismissListener listener) { if (listener != null) DismissEvent += (s, e) => listener.OnDismiss (this); }
		public void SetOnCancelListener (IDialogInterfaceOnCancelListener listener) { if (listener != null) CancelEvent += (s, e) => listener.OnCancel (this); }

		public virtual void Show ()
		{
			if (!created) {
				created = true;
				OnCreate (null);
			}
			if (IsShowing)
				return;
			Showing.Add (this);
			Content?.DispatchAttached (true);
			OnStart ();
			ShowEvent?.Invoke (this, EventArgs.Empty);
		}

		/// <summary>
		/// After Hide the dialog is out of Showing, so a later Dismiss returns early with no OnStop
		/// or DismissEvent, and a later Show runs OnStart and ShowEvent again; on Android a hidden
		/// dialog still dismisses normally, and showing it again only makes it visible.
		/// </summary>
		public virtual void Hide () { if (Showing.Remove (this)) Content?.DispatchAttached (false); }

		public virtual void Dismiss ()
		{
			if (!Showing.Remove (this))
				return;
			Content?.DispatchAttached (false);
			OnStop ();
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Cancel ()
		{
			// Raised on every call here, even when the dialog is not showing; Android sends its
			// cancel message only on the first cancel.
			CancelEvent?.Invoke (this, EventArgs.Empty);
			Dismiss ();
		}
	}

	// A dialog of a title, a message and up to three buttons (each button is a Button in its content:
	// the stand-in device taps them by their text).
	public partial class AlertDialog : Dialog
	{
		protected AlertDialog (Context context) : base (context) { }
		protected AlertDialog (Context context, int themeResId) : base (context, themeResId) { }

		internal string Title { get; private set; }
		internal string Message { get; private set; }
		readonly Dictionary<DialogButtonType, Android.Widget.Button> buttons = new Dictionary<DialogButtonType, Android.Widget.Button> ();

		public override void SetTitle (string title) { Title = title; }
		public override void SetTitle (int titleId) { Title = Context.GetString (titleId); }
		public void SetMessage (string message) { Message = message; }
		/// <summary>
		/// Returns a button as soon as it is set here; Android's getButton gives null until the
		/// dialog is created.
		/// </summary>
		public Android.Widget.Button GetButton (int whichButton) => buttons.TryGetValue ((DialogButtonType) whichButton, out var b) ? b : null;

		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var type = (DialogButtonType) whichButton;
			// A null or empty text still makes a visible button here; Android hides a button whose
			// text is empty.
			var button = new Android.Widget.Button (Context) { Text = text ?? string.Empty };
			button.Click += (s, e) => {
				handler?.Invoke (this, new DialogClickEventArgs (whichButton));
				Dismiss ();
			};
			buttons [type] = button;
		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			if (Content != null)
				return;
			var layout = new Android.Widget.LinearLayout (Context) { Orientation = Android.Widget.Orientation.Vertical };
			if (Title != null)
				layout.AddView (new Android.Widget.TextView (Context) { Text = Title });
			if (Message != null)
				layout.AddView (new Android.Widget.TextView (Context) { Text = Message });
			if (view != null)
				layout.AddView (view);
			foreach (var b in buttons.OrderByDescending (b => (int) b.Key))
				layout.AddView (b.Value);
			SetContentView (layout);
		}

		View view;
		public void SetView (View view) { this.view = view; }

		public partial class Builder : Java.Lang.Object
		{
			readonly Context context;
			string title, message;
			View view;
			bool cancelable = true;
			readonly List<(DialogButtonType type, string text, EventHandler<DialogClickEventArgs> handler)> buttons = new List<(DialogButtonType, string, EventHandler<DialogClickEventArgs>)> ();
			EventHandler dismissHandler, cancelHandler;

			public Builder (Context context) { this.context = context; }
			public Builder (Context context, int themeResId) : this (context) { }
			public Context Context => context;

			public Builder SetTitle (string title) { this.title = title; return this; }
			public Builder SetTitle (int titleId) => SetTitle (context.GetString (titleId));
			public Builder SetMessage (string message) { this.message = message; return this; }
			public Builder SetMessage (int messageId) => SetMessage (context.GetString (messageId));
			public Builder SetView (View view) { this.view = view; return this; }
			public Builder SetView (int layoutResId) { view = LayoutInflater.From (context).Inflate (layoutResId, null); return this; }
			public Builder SetCancelable (bool cancelable) { this.cancelable = cancelable; return this; }
			public Builder SetIcon (int iconId) => this;
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add ((DialogButtonType.Positive, text, handler)); return this; }
			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton (context.GetString (textId), handler);
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add ((DialogButtonType.Negative, text, handler)); return this; }
			public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton (context.GetString (textId), handler);
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add ((DialogButtonType.Neutral, text, handler)); return this; }
			public Builder SetNeutralButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetNeutralButton (context.GetString (textId), handler);
			public Builder SetOnDismissListener (IDialogInterfaceOnDismissListener l) { if (l != null) dismissHandler = (s, e) => l.OnDismiss ((IDialogInterface) s); return this; }
			public Builder SetOnCancelListener (IDialogInterfaceOnCancelListener l) { if (l != null) cancelHandler = (s, e) => l.OnCancel ((IDialogInterface) s); return this; }

			public AlertDialog Create ()
			{
				var d = new AlertDialog (context) { Title = title, Message = message };
				d.view = view;
				d.SetCancelable (cancelable);
				foreach (var b in buttons)
					d.SetButton ((int) b.type, b.text, b.handler);
				if (dismissHandler != null) d.DismissEvent += dismissHandler;
				if (cancelHandler != null) d.CancelEvent += cancelHandler;
				return d;
			}

			public AlertDialog Show ()
			{
				var d = Create ();
				d.Show ();
				return d;
			}
		}
	}

	public partial class ProgressDialog : AlertDialog
	{
		public ProgressDialog (Context context) : base (context) { }
		public ProgressDialog (Context context, int theme) : base (context, theme) { }
		public bool Indeterminate { get; set; }
		public void SetProgressStyle (ProgressDialogStyle style) { }
		/// <summary>
		/// Defaults to indeterminate true here; Android's three-argument show passes false.
		/// </summary>
		public static ProgressDialog Show (Context context, string title, string message) => Show (context, title, message, true);
		public static ProgressDialog Show (Context context, string title, string message, bool indeterminate)
		{
			var d = new ProgressDialog (context) { Indeterminate = indeterminate };
			d.SetTitle (title);
			d.SetMessage (message);
			d.Show ();
			return d;
		}
	}

	public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

	public partial class Activity
	{
		MenuInflater menuInflater;
		/// <summary>
		/// Differs per activity here; on Android, the activities of one task share one task id.
		/// </summary>
		public int TaskId => GetHashCode ();
		public View CurrentFocus => Content == null ? null : FindFocus (Content);
		public virtual MenuInflater MenuInflater => menuInflater ??= new MenuInflater (this);
		public Java.Lang.Class Class => Java.Lang.Class.FromType (GetType ());
		public ComponentName ComponentName => new ComponentName (this, GetType ());
		public bool IsDestroyed { get; internal set; }
		public virtual ActionBar ActionBar => null;
		public int ChangingConfigurations => 0;
		public virtual IWindowManager WindowManager => (IWindowManager) GetSystemService (WindowService);
		public virtual bool IsTaskRoot => Android.Device.StandInDevice.Current?.TopActivity == this;
		public Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }

		public virtual void OnAttachedToWindow () { }
		public virtual void OnDetachedFromWindow () { }
		public virtual void OnWindowFocusChanged (bool hasFocus) { }
		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;
		public virtual bool OnPrepareOptionsMenu (IMenu menu) => true;
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;
		public virtual void OnLowMemory () { }
		public virtual void OnTrimMemory (Android.Content.TrimMemory level) { }
		public virtual bool OnKeyDown (Keycode keyCode, KeyEvent e) => false;
		public virtual bool DispatchTouchEvent (MotionEvent ev) => false;
		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Android.Content.PM.Permission [] grantResults) { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		protected virtual void OnRestoreInstanceState (Bundle savedInstanceState) { }
		protected virtual void OnPostCreate (Bundle savedInstanceState) { }
		protected virtual void OnPostResume () { }
		protected virtual void OnUserLeaveHint () { }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
		public void InvalidateOptionsMenu () { }
		public void FinishAffinity () { foreach (var a in Activity.Alive.ToArray ()) a.Finish (); Finish (); }
		public void FinishAndRemoveTask () => FinishAffinity ();
		/// <summary>
		/// Always true here, even for a non-root activity with nonRoot false, where Android moves
		/// nothing and returns false.
		/// </summary>
		public bool MoveTaskToBack (bool nonRoot) { Android.Device.StandInDevice.Current?.Home (); return true; }
		/// <summary>
		/// No prompt here: the answers are the current CheckSelfPermission results, delivered later
		/// on the UI loop, whereas Android asks the user.
		/// </summary>
		public void RequestPermissions (string [] permissions, int requestCode) =>
			Looper.MainLooper.Post (() => OnRequestPermissionsResult (requestCode, permissions, permissions.Select (p => CheckSelfPermission (p)).ToArray ()), 0);
		public void AddContentView (View view, ViewGroup.LayoutParams @params) { view.LayoutParameters = @params; if (Content == null) Content = new Android.Widget.FrameLayout (this); Content.AddView (view); }
		public void SetTitle (int titleId) { }
		public string Title { get; set; }
		public virtual void StartIntentSenderForResult (IntentSender intent, int requestCode, Intent fillInIntent, ActivityFlags flagsMask, ActivityFlags flagsValues, int extraFlags) { }
		public bool RequestWindowFeature (WindowFeatures featureId) => true;
		public void StartActivityForResult (Type activityType, int requestCode) => StartActivityForResult (new Intent (this, activityType), requestCode);
		public void SetFinishOnTouchOutside (bool finish) { }

		static View FindFocus (View v)
		{
			if (v.IsFocused)
				return v;
			if (v is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++) {
					var f = FindFocus (g.GetChildAt (i));
					if (f != null)
						return f;
				}
			return null;
		}
	}

	public abstract partial class ActionBar : Java.Lang.Object
	{
		public abstract void Hide ();
		public abstract void Show ();
	}

	public partial class Application
	{
		public virtual void OnTerminate () { }
		public virtual void OnLowMemory () { }
		public virtual void OnTrimMemory (Android.Content.TrimMemory level) { }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
		public static Android.OS.Handler SynchronizationContextHandler => new Android.OS.Handler (Looper.MainLooper);
	}

	// A background service: started services get OnCreate then OnStartCommand on the UI loop.
	public abstract partial class Service : ContextWrapper
	{
		protected Service () { }
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Application Application => Application.Context as Application;
		public virtual void OnCreate () { }
		public virtual void OnDestroy () { }
		public abstract IBinder OnBind (Intent intent);
		public virtual bool OnUnbind (Intent intent) => false;
		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
		public virtual void OnTaskRemoved (Intent rootIntent) { }
		/// <summary>
		/// Both overloads do nothing here; Android stops the service and calls OnDestroy.
		/// </summary>
		public void StopSelf () { }
		public void StopSelf (int startId) { }
		public void StartForeground (int id, Notification notification) { }
		public void StopForeground (bool removeNotification) { }
	}

	public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }
	[Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

	public abstract partial class IntentService : Service
	{
		protected IntentService () { }
		protected IntentService (string name) { }
		/// <summary>
		/// Not called by this stub, which leaves OnStartCommand as Service has it; Android's
		/// IntentService passes each started intent to it on a worker thread.
		/// </summary>
		protected abstract void OnHandleIntent (Intent intent);
		public override IBinder OnBind (Intent intent) => null;
	}

	public partial class Notification : Java.Lang.Object
	{
		public const int PriorityDefault = 0;
		public const int PriorityHigh = 1;
		public const int PriorityMax = 2;
		public Notification () { }
		public NotificationDefaults Defaults { get; set; }
		public NotificationFlags Flags { get; set; }
		public Bundle Extras { get; set; } = new Bundle ();
		public PendingIntent ContentIntent { get; set; }
		public string Group { get; set; }
		public const string ExtraText = "android.text";
		public const string ExtraTitle = "android.title";
	}

	public enum NotificationPriority { Min = -2, Low = -1, Default = 0, High = 1, Max = 2 }

	[Flags] public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }
	[Flags] public enum NotificationFlags { ShowLights = 1, OngoingEvent = 2, OnlyAlertOnce = 8, AutoCancel = 16, NoClear = 32 }
	public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

	public partial class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
		public string Description { get; set; }
	}

	// Keeps the notifications posted, by tag and id, as the status bar shows them.
	public partial class NotificationManager : Java.Lang.Object
	{
		internal readonly Dictionary<(string tag, int id), Notification> Posted = new Dictionary<(string, int), Notification> ();
		internal static readonly NotificationManager Instance = new NotificationManager ();
		internal NotificationManager () { }

		public void Notify (int id, Notification notification) => Notify (null, id, notification);
		public void Notify (string tag, int id, Notification notification) { lock (Posted) Posted [(tag, id)] = notification; }
		public void Cancel (int id) => Cancel (null, id);
		public void Cancel (string tag, int id) { lock (Posted) Posted.Remove ((tag, id)); }
		public void CancelAll () { lock (Posted) Posted.Clear (); }
		public void CreateNotificationChannel (NotificationChannel channel) { }

		public Android.Service.Notification.StatusBarNotification [] GetActiveNotifications ()
		{
			lock (Posted)
				return Posted.Select (p => new Android.Service.Notification.StatusBarNotification (p.Key.tag, p.Key.id, p.Value)).ToArray ();
		}
	}

	[Flags]
	public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000 }

	// An intent to run later (a notification's tap): Send starts it.
	public sealed partial class PendingIntent : Java.Lang.Object
	{
		readonly Context context;
		PendingIntent (Context context, Intent intent) { this.context = context; Intent = intent; }
		internal Intent Intent { get; }
		/// <summary>
		/// Request code and flags are ignored, so each call makes a new object and NoCreate never
		/// gives null, unlike Android.
		/// </summary>
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, intent);
		public static PendingIntent GetService (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, intent);
		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, intent);
		/// <summary>
		/// Starts the intent as an activity whichever factory made it; Android starts a service or
		/// sends a broadcast for intents from GetService and GetBroadcast.
		/// </summary>
		public void Send () => context.StartActivity (Intent);
		public void Cancel () { }
		public IntentSender IntentSender => new IntentSender ();
	}

	public partial class ActivityManager : Java.Lang.Object
	{
		internal ActivityManager () { }
		public IList<AppTask> AppTasks => new List<AppTask> { new AppTask () };
		public IList<RunningTaskInfo> GetRunningTasks (int maxNum) =>
			(Activity.Alive.ToArray ()).Reverse ().Take (maxNum)
				.Select (a => new RunningTaskInfo { TopActivity = a.ComponentName, BaseActivity = a.ComponentName, NumActivities = 1 }).ToList ();
		public IList<RunningAppProcessInfo> RunningAppProcesses => new List<RunningAppProcessInfo> { new RunningAppProcessInfo () };
		/// <summary>
		/// Fixed values here; Android reports the device's memory.
		/// </summary>
		public void GetMemoryInfo (MemoryInfo outInfo) { outInfo.AvailMem = 1L << 30; outInfo.TotalMem = 2L << 30; }
		public int MemoryClass => 256;

		public partial class AppTask : Java.Lang.Object
		{
			internal AppTask () { }
			public void FinishAndRemoveTask () { }
			public RecentTaskInfo TaskInfo => new RecentTaskInfo ();
		}

		public partial class RecentTaskInfo : Java.Lang.Object
		{
			public int Id => 1;
			public int PersistentId => 1;
			public int AffiliatedTaskId => 1;
			public ComponentName TopActivity => Android.Device.StandInDevice.Current?.TopActivity?.ComponentName;
			public ComponentName BaseActivity => TopActivity;
			public int NumActivities => Activity.Alive.Count;
		}

		public partial class RunningTaskInfo : Java.Lang.Object
		{
			public int Id { get; set; } = 1;
			public string Description { get; set; }
			public ComponentName TopActivity { get; set; }
			public ComponentName BaseActivity { get; set; }
			public int NumActivities { get; set; }
		}

		public partial class RunningAppProcessInfo : Java.Lang.Object
		{
			public const int ImportanceForeground = 100;
			public int Importance { get; set; } = ImportanceForeground;
			public string ProcessName { get; set; }
			public int Pid { get; set; } = System.Environment.ProcessId;
		}

		public partial class MemoryInfo : Java.Lang.Object
		{
			public MemoryInfo () { }
			public long AvailMem { get; set; }
			public long TotalMem { get; set; }
			public bool LowMemory { get; set; }
		}
	}

	public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }

	// Runs the alarm's intent when its time comes, on the UI loop.
	public partial class AlarmManager : Java.Lang.Object
	{
		internal AlarmManager () { }
		public void Set (AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			var delay = type == AlarmType.Rtc || type == AlarmType.RtcWakeup ? triggerAtMillis - Java.Lang.JavaSystem.CurrentTimeMillis () : triggerAtMillis - SystemClock.ElapsedRealtime ();
			Looper.MainLooper.Post (() => operation.Send (), Math.Max (0, delay));
		}
		/// <summary>
		/// Does nothing here, so an alarm already set still fires; Android removes the alarms
		/// matching the intent.
		/// </summary>
		public void Cancel (PendingIntent operation) { }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed partial class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
		public string Name { get; set; }
		public string Permission { get; set; }
		public string Process { get; set; }
		public bool Enabled { get; set; } = true;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public sealed partial class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions) { Actions = actions; }
		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
		public string DataPath { get; set; }
		public string DataPathPrefix { get; set; }
		public string DataMimeType { get; set; }
		public string [] DataSchemes { get; set; }
		public string [] DataHosts { get; set; }
		public string [] DataMimeTypes { get; set; }
		public string Label { get; set; }
		public int Priority { get; set; }
		public bool AutoVerify { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
	public sealed partial class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute (string name) { Name = name; }
		public string Name { get; }
		public string Value { get; set; }
		public string Resource { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed partial class UsesPermissionAttribute : Attribute
	{
		public UsesPermissionAttribute () { }
		public UsesPermissionAttribute (string name) { Name = name; }
		public string Name { get; set; }
	}

	public partial interface IDialogInterface : IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}

	public partial interface IDialogInterfaceOnDismissListener : IJavaObject { void OnDismiss (IDialogInterface dialog); }
	public partial interface IDialogInterfaceOnCancelListener : IJavaObject { void OnCancel (IDialogInterface dialog); }
	public partial interface IDialogInterfaceOnClickListener : IJavaObject { void OnClick (IDialogInterface dialog, int which); }

	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

	public partial class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.Content
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed partial class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; } = true;
		public bool Exported { get; set; }
		public string Name { get; set; }
		public string Permission { get; set; }
		public string Label { get; set; }
	}
}

namespace Android.Service.Notification
{
	public partial class StatusBarNotification : Java.Lang.Object
	{
		internal StatusBarNotification (string tag, int id, Android.App.Notification notification) { Tag = tag; Id = id; Notification = notification; }
		public string Tag { get; }
		public int Id { get; }
		public Android.App.Notification Notification { get; }
		public string GroupKey => Notification?.Group;
		/// <summary>
		/// Taken when GetActiveNotifications builds this object, not when the notification was
		/// posted as on Android.
		/// </summary>
		public long PostTime { get; } = Java.Lang.JavaSystem.CurrentTimeMillis ();
	}
}
