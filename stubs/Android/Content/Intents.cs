// Stand-in for the rest of Android.Content the app calls: the device's folders (the app's data folder
// is Context.DataRoot: files, cache, databases, shared_prefs), system services by name, Intent's actions,
// extras, data and type; ComponentName, IntentSender, IntentFilter and BroadcastReceiver (registered
// receivers get the intents sent with SendBroadcast), shared preferences that persist to a file
// (shared_prefs/<name>.json), the clipboard, PackageManager (the app's own package, all permissions granted)
// and configuration/colour-state resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;
using Android.Runtime;
using System.Text.Json.Nodes;

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string ActivityService = "activity";
		public const string AlarmService = "alarm";
		public const string AudioService = "audio";
		public const string ClipboardService = "clipboard";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string NotificationService = "notification";
		public const string PowerService = "power";
		public const string TelephonyService = "phone";
		public const string VibratorService = "vibrator";
		public const string WindowService = "window";
		public const string WifiService = "wifi";
		public const string CameraService = "camera";
		public const string AccountService = "account";
		public const string DownloadService = "download";
		public const string StorageService = "storage";

		// The app's private folder on the stand-in device; the start may point it elsewhere before boot.
		internal static string DataRoot = Path.Combine (AppContext.BaseDirectory, "device-data");
		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();
		internal static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> Receivers = new List<(BroadcastReceiver, IntentFilter)> ();

		static Java.IO.File Folder (params string [] parts)
		{
			var path = Path.Combine (new [] { DataRoot }.Concat (parts).ToArray ());
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}

		public virtual Java.IO.File FilesDir => Folder ("files");
		public virtual Java.IO.File CacheDir => Folder ("cache");
		public virtual Java.IO.File ExternalCacheDir => Folder ("external", "cache");
		public virtual Java.IO.File DataDir => Folder ();
		public virtual Java.IO.File GetExternalFilesDir (string type) => type == null ? Folder ("external", "files") : Folder ("external", "files", type);
		public virtual Java.IO.File GetDir (string name, FileCreationMode mode) => Folder ("app_" + name);
		public virtual Java.IO.File GetDatabasePath (string name) { Folder ("databases"); return new Java.IO.File (Path.Combine (DataRoot, "databases", name)); }
		public virtual Java.IO.File GetFileStreamPath (string name) => new Java.IO.File (Path.Combine (FilesDir.AbsolutePath, name));
		public virtual Stream OpenFileOutput (string name, FileCreationMode mode) => new FileStream (Path.Combine (FilesDir.AbsolutePath, name), mode == FileCreationMode.Append ? FileMode.Append : FileMode.Create);
		public virtual Stream OpenFileInput (string name) => File.OpenRead (Path.Combine (FilesDir.AbsolutePath, name));
		public virtual bool DeleteFile (string name) { var p = Path.Combine (FilesDir.AbsolutePath, name); if (!File.Exists (p)) return false; File.Delete (p); return true; }
		public virtual Android.Content.PM.PackageManager PackageManager => Android.Content.PM.PackageManager.Instance;
		public virtual Android.Content.PM.ApplicationInfo ApplicationInfo => new Android.Content.PM.ApplicationInfo { PackageName = PackageName, DataDir = DataRoot };
		/// <summary>
		/// Gives null, where Android gives the app's class loader.
		/// </summary>
		public virtual ClassLoader ClassLoader => null;
		public string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId, formatArgs);
		public Java.Lang.ICharSequence GetText (int resId) => new Java.Lang.String (GetString (resId));
		public Android.Content.Res.TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs) => Theme.ObtainStyledAttributes (set, attrs, 0, 0);
		public Android.Content.Res.TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs, int defStyleAttr, int defStyleRes) => Theme.ObtainStyledAttributes (set, attrs, defStyleAttr, defStyleRes);
		/// <summary>
		/// Does nothing, so the theme stays as it was, where Android switches the context's theme.
		/// </summary>
		public virtual void SetTheme (int resid) { }
		public virtual Android.Content.PM.Permission CheckSelfPermission (string permission) => Android.Device.StandInDevice.Refuses (permission) ? Android.Content.PM.Permission.Denied : Android.Content.PM.Permission.Granted;
		/// <summary>
		/// Always Granted, without asking the device as CheckSelfPermission does; Android checks
		/// the real grant.
		/// </summary>
		public virtual Android.Content.PM.Permission CheckCallingOrSelfPermission (string permission) => Android.Content.PM.Permission.Granted;

		/// <summary>
		/// Always null, where Android returns the service of that class.
		/// </summary>
		public Java.Lang.Object GetSystemService (Java.Lang.Class serviceClass) => null;

		// The device's system services, one of each.
		internal Java.Lang.Object SystemService (string name)
		{
			lock (services) {
				if (services.TryGetValue (name, out var s))
					return s;
				// Names not listed here, such as power, wifi, camera, download and storage, give
				// null and are not cached, where Android returns a service for each.
				s = name switch {
					ActivityService => new Android.App.ActivityManager (),
					AlarmService => new Android.App.AlarmManager (),
					ClipboardService => new ClipboardManager (),
					ConnectivityService => Android.Net.ConnectivityManager.Instance,
					InputMethodService => new Android.Views.InputMethods.InputMethodManager (),
					NotificationService => Android.App.NotificationManager.Instance,
					TelephonyService => new Android.Telephony.TelephonyManager (),
					WindowService => new Android.Views.DeviceWindowManager (),
					AudioService => new Android.Media.AudioManager (),
					VibratorService => new Android.OS.Vibrator (),
					AccountService => new Android.Accounts.AccountManager (),
					_ => null,
				};
				if (s != null)
					services [name] = s;
				return s;
			}
		}

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (Receivers)
				Receivers.Add ((receiver, filter));
			// Always null: no sticky broadcast is kept, where Android returns the last sticky
			// intent the filter matches.
			return null;
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (Receivers)
				Receivers.RemoveAll (r => r.receiver == receiver);
		}

		// Delivers the intent on the UI loop: to each registered receiver whose filter takes its action, then
		// to each of the app's [BroadcastReceiver] classes with an [IntentFilter] for it (made anew, as Android does).
		public virtual void SendBroadcast (Intent intent)
		{
			BroadcastReceiver [] matching;
			lock (Receivers)
				matching = Receivers.Where (r => r.filter.HasAction (intent.Action)).Select (r => r.receiver).ToArray ();
			var context = ApplicationContext ?? this;
			foreach (var r in matching)
				Looper.MainLooper.Post (() => r.OnReceive (context, intent), 0);
			var app = Android.App.Application.Context?.GetType ().Assembly;
			if (app == null)
				return;
			Type [] types;
			try { types = app.GetTypes (); } catch (System.Reflection.ReflectionTypeLoadException x) { types = x.Types.Where (t => t != null).ToArray (); }
			foreach (var type in types.Where (t => typeof (BroadcastReceiver).IsAssignableFrom (t) && !t.IsAbstract && t.IsDefined (typeof (BroadcastReceiverAttribute), false)))
				if (type.GetCustomAttributes (typeof (Android.App.IntentFilterAttribute), false).Cast<Android.App.IntentFilterAttribute> ().Any (f => f.Actions.Contains (intent.Action)))
					Looper.MainLooper.Post (() => ((BroadcastReceiver) Activator.CreateInstance (type, true)).OnReceive (context, intent), 0);
		}

		// Starts a service: creates it (once) and gives it the intent.
		public virtual ComponentName StartService (Intent service)
		{
			var type = service.Component;
			if (type == null || !typeof (Android.App.Service).IsAssignableFrom (type))
				return null;
			Looper.MainLooper.Post (() => {
				var s = RunningServices.TryGetValue (type, out var running) ? running : null;
				if (s == null) {
					s = (Android.App.Service) Activator.CreateInstance (type, true);
					s.Attach (ApplicationContext);
					RunningServices [type] = s;
					s.OnCreate ();
				}
				// startId is always 1, where Android gives each start of a running service a new,
				// increasing id.
				s.OnStartCommand (service, 0, 1);
			}, 0);
			return new ComponentName (this, type);
		}

		public virtual bool StopService (Intent name)
		{
			var type = name.Component;
			if (type == null || !RunningServices.Remove (type, out var s))
				return false;
			// OnDestroy runs at once on the caller's thread while StartService only posts its
			// work, so StopService right after StartService finds nothing, returns false, and the
			// posted start then creates the service anyway.
			s.OnDestroy ();
			return true;
		}

		internal static readonly Dictionary<Type, Android.App.Service> RunningServices = new Dictionary<Type, Android.App.Service> ();

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) => SharedPreferences.Open (name);
	}

	public enum TrimMemory { RunningModerate = 5, RunningLow = 10, RunningCritical = 15, UiHidden = 20, Background = 40, Moderate = 60, Complete = 80 }

	public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 0x8000, MultiProcess = 4 }

	public abstract partial class ClassLoader : Java.Lang.Object { }

	[Flags]
	public enum ActivityFlags
	{
		ClearTop = 0x04000000,
		SingleTop = 0x20000000,
		NoHistory = 0x40000000,
		MultipleTask = 0x08000000,
		NewTask = 0x10000000,
		ClearTask = 0x00008000,
		NoAnimation = 0x00010000,
		ReorderToFront = 0x00020000,
		ExcludeFromRecents = 0x00800000,
		BroughtToFront = 0x00400000,
		ResetTaskIfNeeded = 0x00200000,
		GrantReadUriPermission = 1,
		GrantWriteUriPermission = 2,
	}

	public partial class Intent
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string ActionPick = "android.intent.action.PICK";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionEdit = "android.intent.action.EDIT";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
		public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";
		public const string ExtraMimeTypes = "android.intent.extra.MIME_TYPES";

		readonly List<string> categories = new List<string> ();

		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		/// <summary>
		/// Categories are not copied, where Android's copy constructor copies them; extras are
		/// copied entry by entry, so nested values stay shared.
		/// </summary>
		public Intent (Intent o) { Action = o.Action; Data = o.Data; Type = o.Type; Component = o.Component; Package = o.Package; Flags = o.Flags; foreach (var e in o.extras.Extras) extras.Extras [e.Key] = e.Value; }

		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public string Package { get; private set; }
		public ICollection<string> Categories => categories;
		/// <summary>
		/// Returns the intent's own bundle, so changes to it change the intent, where Android hands
		/// back a copy.
		/// </summary>
		public Bundle Extras => extras.Extras.Count == 0 ? null : extras;
		public string DataString => Data?.ToString ();
		public ClipData ClipData { get; set; }

		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetDataAndType (Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		public Intent SetPackage (string packageName) { Package = packageName; return this; }
		public Intent SetClass (Context packageContext, Type cls) { Component = cls; return this; }
		public Intent AddCategory (string category) { categories.Add (category); return this; }
		public bool HasExtra (string name) => extras.ContainsKey (name);
		public void RemoveExtra (string name) => extras.Remove (name);

		public Intent PutExtra (string name, bool value) { extras.PutBoolean (name, value); return this; }
		public Intent PutExtra (string name, int value) { extras.PutInt (name, value); return this; }
		public Intent PutExtra (string name, long value) { extras.PutLong (name, value); return this; }
		public Intent PutExtra (string name, float value) { extras.PutFloat (name, value); return this; }
		public Intent PutExtra (string name, double value) { extras.PutDouble (name, value); return this; }
		public Intent PutExtra (string name, string [] value) { extras.PutStringArray (name, value); return this; }
		public Intent PutExtra (string name, Bundle value) { extras.PutBundle (name, value); return this; }
		public Intent PutExtra (string name, IParcelable value) { extras.PutParcelable (name, value); return this; }
		public Intent PutExtra (string name, Java.Lang.ICharSequence value) { extras.Extras [name] = value?.ToString (); return this; }
		public Intent PutExtras (Bundle extras) { foreach (var e in extras.Extras) this.extras.Extras [e.Key] = e.Value; return this; }
		public Intent PutStringArrayListExtra (string name, IList<string> value) { extras.PutStringArrayList (name, value); return this; }
		public Intent PutParcelableArrayListExtra (string name, IList<IParcelable> value) { extras.Extras [name] = value; return this; }
		public bool GetBooleanExtra (string name, bool defaultValue) => extras.GetBoolean (name, defaultValue);
		public int GetIntExtra (string name, int defaultValue) => extras.GetInt (name, defaultValue);
		public long GetLongExtra (string name, long defaultValue) => extras.GetLong (name, defaultValue);
		public float GetFloatExtra (string name, float defaultValue) => extras.GetFloat (name, defaultValue);
		public double GetDoubleExtra (string name, double defaultValue) => extras.GetDouble (name, defaultValue);
		public string [] GetStringArrayExtra (string name) => extras.GetStringArray (name);
		public IList<string> GetStringArrayListExtra (string name) => extras.GetStringArrayList (name);
		public Bundle GetBundleExtra (string name) => extras.GetBundle (name);
		public Java.Lang.Object GetParcelableExtra (string name) => extras.GetParcelable (name) as Java.Lang.Object;
		public Java.Lang.ICharSequence GetCharSequenceExtra (string name) { var s = extras.GetString (name); return s == null ? null : new Java.Lang.String (s); }

		public static Intent CreateChooser (Intent target, string title) => new Intent (ActionChooser).PutExtra (ExtraIntent, target).PutExtra (ExtraTitle, title);
		public static Intent CreateChooser (Intent target, Java.Lang.ICharSequence title) => CreateChooser (target, title?.ToString ());
		public Intent PutExtra (string name, Intent value) { extras.Extras [name] = value; return this; }
		/// <summary>
		/// Returns the intent itself, never null, where Android returns the ComponentName of the
		/// activity that would handle it, or null if none does.
		/// </summary>
		public Intent ResolveActivity (Android.Content.PM.PackageManager pm) => this;
	}

	public sealed partial class ComponentName : Java.Lang.Object
	{
		public ComponentName (Context pkg, Type cls) { PackageName = pkg?.PackageName; Type = cls; ClassName = cls.FullName; }
		public ComponentName (string pkg, string cls) { PackageName = pkg; ClassName = cls; }
		internal Type Type { get; }
		public string PackageName { get; }
		public string ClassName { get; }
		public string ShortClassName => ClassName?.Substring (ClassName.LastIndexOf ('.') + 1);
		public string FlattenToString () => PackageName + "/" + ClassName;
		public override string ToString () => "ComponentInfo{" + FlattenToString () + "}";
	}

	public partial class IntentSender : Java.Lang.Object
	{
		internal IntentSender () { }
	}

	public partial class IntentFilter : Java.Lang.Object
	{
		internal readonly List<string> Actions = new List<string> ();
		public IntentFilter () { }
		public IntentFilter (string action) { Actions.Add (action); }
		public void AddAction (string action) => Actions.Add (action);
		public bool HasAction (string action) => Actions.Contains (action);
		public int CountActions () => Actions.Count;
		/// <summary>
		/// Categories are dropped, so they never affect which intents the filter takes.
		/// </summary>
		public void AddCategory (string category) { }
		public int Priority { get; set; }
	}

	public abstract partial class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnReceive (Context context, Intent intent);
		public bool IsInitialStickyBroadcast => false;
		public void AbortBroadcast () { }
		public Result ResultCode_ { get; set; }
		public void SetResult (Result code, string data, Bundle extras) { }
		public enum Result { Canceled = 0, Ok = -1 }
	}

	public partial interface ISharedPreferences : IJavaObject
	{
		IDictionary<string, object> All { get; }
		bool Contains (string key);
		bool GetBoolean (string key, bool defValue);
		float GetFloat (string key, float defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		string GetString (string key, string defValue);
		ICollection<string> GetStringSet (string key, ICollection<string> defValues);
		ISharedPreferencesEditor Edit ();
		void RegisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener);
		void UnregisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener);
	}

	public partial interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutFloat (string key, float value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutStringSet (string key, ICollection<string> values);
		ISharedPreferencesEditor Remove (string key);
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		void Apply ();
	}

	public partial interface ISharedPreferencesOnSharedPreferenceChangeListener : IJavaObject
	{
		void OnSharedPreferenceChanged (ISharedPreferences sharedPreferences, string key);
	}

	// Preferences of one name, kept in shared_prefs/<name>.json under the app's data folder.
	sealed partial class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences> ();
		readonly string path;
		readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener> ();
		JsonObject values;

		SharedPreferences (string path)
		{
			this.path = path;
			values = File.Exists (path) ? JsonNode.Parse (File.ReadAllText (path)) as JsonObject ?? new JsonObject () : new JsonObject ();
		}

		internal static SharedPreferences Open (string name)
		{
			var path = Path.Combine (Context.DataRoot, "shared_prefs", name + ".json");
			lock (open) {
				if (!open.TryGetValue (path, out var p))
					open [path] = p = new SharedPreferences (path);
				return p;
			}
		}

		T Get<T> (string key, T defValue)
		{
			lock (this) {
				if (!values.TryGetPropertyValue (key, out var v) || v == null)
					return defValue;
				// A value of another JSON type gives defValue, where Android throws
				// ClassCastException; a stored int also reads back through GetLong or GetFloat,
				// which Android refuses.
				try { return System.Text.Json.JsonSerializer.Deserialize<T> (v.ToJsonString ()); } catch (System.Text.Json.JsonException) { return defValue; }
			}
		}

		/// <summary>
		/// Values come back as JSON text, so the string a comes back as "a" with its quotes, where
		/// Android gives the typed value.
		/// </summary>
		public IDictionary<string, object> All { get { lock (this) return values.ToDictionary (p => p.Key, p => (object) p.Value?.ToJsonString ()); } }
		public bool Contains (string key) { lock (this) return values.ContainsKey (key); }
		public bool GetBoolean (string key, bool defValue) => Get (key, defValue);
		public float GetFloat (string key, float defValue) => Get (key, defValue);
		public int GetInt (string key, int defValue) => Get (key, defValue);
		public long GetLong (string key, long defValue) => Get (key, defValue);
		public string GetString (string key, string defValue) => Get (key, defValue);

		public ICollection<string> GetStringSet (string key, ICollection<string> defValues)
		{
			lock (this)
				return values.TryGetPropertyValue (key, out var v) && v is JsonArray a ? a.Select (x => x?.GetValue<string> ()).ToList () : defValues;
		}

		public ISharedPreferencesEditor Edit () => new Editor (this);
		public void RegisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener) { lock (listeners) listeners.Add (listener); }
		public void UnregisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener) { lock (listeners) listeners.Remove (listener); }

		void Write (bool clear, Dictionary<string, Func<JsonNode>> changes)
		{
			lock (this) {
				if (clear)
					values = new JsonObject ();
				foreach (var c in changes) {
					var node = c.Value?.Invoke ();
					if (node == null)
						values.Remove (c.Key);
					else
						values [c.Key] = node;
				}
				Directory.CreateDirectory (Path.GetDirectoryName (path));
				File.WriteAllText (path, values.ToJsonString ());
			}
			ISharedPreferencesOnSharedPreferenceChangeListener [] ls;
			lock (listeners)
				ls = listeners.ToArray ();
			// Listeners run synchronously on the committing thread, once per key named in the
			// edit; Android calls them on the main thread.
			foreach (var key in changes.Keys)
				foreach (var l in ls)
					l.OnSharedPreferenceChanged (this, key);
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly Dictionary<string, Func<JsonNode>> changes = new Dictionary<string, Func<JsonNode>> ();
			bool clear;
			public Editor (SharedPreferences prefs) { this.prefs = prefs; }
			ISharedPreferencesEditor Put (string key, Func<JsonNode> value) { changes [key] = value; return this; }
			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Put (key, () => JsonValue.Create (value));
			public ISharedPreferencesEditor PutFloat (string key, float value) => Put (key, () => JsonValue.Create (value));
			public ISharedPreferencesEditor PutInt (string key, int value) => Put (key, () => JsonValue.Create (value));
			public ISharedPreferencesEditor PutLong (string key, long value) => Put (key, () => JsonValue.Create (value));
			public ISharedPreferencesEditor PutString (string key, string value) => Put (key, value == null ? null : () => JsonValue.Create (value));
			public ISharedPreferencesEditor PutStringSet (string key, ICollection<string> values) => Put (key, values == null ? null : () => new JsonArray (values.Select (v => (JsonNode) JsonValue.Create (v)).ToArray ()));
			public ISharedPreferencesEditor Remove (string key) => Put (key, null);
			public ISharedPreferencesEditor Clear () { clear = true; return this; }
			/// <summary>
			/// The file is written synchronously and Commit returns true; a failed write throws
			/// from File.WriteAllText instead of giving false as Android's commit does.
			/// </summary>
			public bool Commit () { prefs.Write (clear, changes); changes.Clear (); clear = false; return true; }
			/// <summary>
			/// Apply writes to disk before returning, where Android's apply updates memory at once
			/// and writes in the background.
			/// </summary>
			public void Apply () => Commit ();
		}
	}

	// The clipboard of the device: holds the last clip set.
	public partial class ClipboardManager : Java.Lang.Object
	{
		internal ClipboardManager () { }
		public ClipData PrimaryClip { get; set; }
		public bool HasPrimaryClip => PrimaryClip != null;
		public string Text { get => PrimaryClip?.GetItemAt (0)?.Text; set => PrimaryClip = ClipData.NewPlainText ("", value); }
	}

	public partial class ClipData : Java.Lang.Object
	{
		readonly List<Item> items = new List<Item> ();
		ClipData (string label, Item item) { Label = label; items.Add (item); }
		public string Label { get; }
		public int ItemCount => items.Count;
		public Item GetItemAt (int index) => items [index];
		public void AddItem (Item item) => items.Add (item);
		public static ClipData NewPlainText (string label, string text) => new ClipData (label, new Item (text));
		public static ClipData NewPlainText (Java.Lang.ICharSequence label, Java.Lang.ICharSequence text) => NewPlainText (label?.ToString (), text?.ToString ());
		public static ClipData NewUri (ContentResolver resolver, string label, Android.Net.Uri uri) => new ClipData (label, new Item (uri));
		public static ClipData NewUri (ContentResolver resolver, Java.Lang.ICharSequence label, Android.Net.Uri uri) => NewUri (resolver, label?.ToString (), uri);

		public partial class Item : Java.Lang.Object
		{
			public Item (string text) { Text = text; }
			public Item (Android.Net.Uri uri) { Uri = uri; }
			public string Text { get; }
			public Android.Net.Uri Uri { get; }
			public string CoerceToText (Context context) => Text ?? Uri?.ToString ();
		}
	}
}

namespace Android.Content.PM
{
	public enum Permission { Granted = 0, Denied = -1 }

	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	[Flags]
	public enum ConfigChanges
	{
		Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 0x10, KeyboardHidden = 0x20, Navigation = 0x40,
		Orientation = 0x80, ScreenLayout = 0x100, UiMode = 0x200, ScreenSize = 0x400, SmallestScreenSize = 0x800, LayoutDirection = 0x2000, FontScale = 0x40000000,
	}

	[Flags]
	public enum PackageInfoFlags { Activities = 1, Receivers = 2, Services = 4, Providers = 8, Signatures = 0x40, MetaData = 0x80, Permissions = 0x1000 }

	public partial class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager ();
		PackageManager () { }
		/// <summary>
		/// Any package name gives an info with version 1.0 and code 1, where Android throws
		/// NameNotFoundException for a package that is not installed.
		/// </summary>
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags) => new PackageInfo { PackageName = packageName };
		public PackageInfo GetPackageInfo (string packageName, int flags) => GetPackageInfo (packageName, (PackageInfoFlags) flags);
		public ApplicationInfo GetApplicationInfo (string packageName, PackageInfoFlags flags) => new ApplicationInfo { PackageName = packageName };
		/// <summary>
		/// Always null, even for the app's own package.
		/// </summary>
		public Intent GetLaunchIntentForPackage (string packageName) => null;
		public IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags) => Android.Device.StandInDevice.AppsFor (intent);
		/// <summary>
		/// Always null, while Intent.ResolveActivity never gives null, so the two answer
		/// differently for the same intent.
		/// </summary>
		public ResolveInfo ResolveActivity (Intent intent, PackageInfoFlags flags) => null;
		public bool HasSystemFeature (string name) => true;
		public Permission CheckPermission (string permName, string pkgName) => Permission.Granted;
		public const string FeatureCamera = "android.hardware.camera";
		public const string FeatureCameraFront = "android.hardware.camera.front";
		public const string FeatureCameraFlash = "android.hardware.camera.flash";
	}

	public partial class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; } = "1.0";
		public int VersionCode { get; set; } = 1;
		public long LongVersionCode => VersionCode;
		public long FirstInstallTime { get; set; }
		public Signature [] Signatures { get; set; } = new [] { new Signature () };
	}

	public partial class Signature : Java.Lang.Object
	{
		/// <summary>
		/// Every signature yields the same fixed bytes, so a digest of it never varies between
		/// packages, where Android gives the signing certificate.
		/// </summary>
		public byte [] ToByteArray () => System.Text.Encoding.UTF8.GetBytes ("stand-in");
	}

	public partial class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string DataDir { get; set; }
		public Bundle MetaData { get; set; } = new Bundle ();
		public ApplicationInfoFlags Flags { get; set; }
	}

	[Flags] public enum ApplicationInfoFlags { Debuggable = 2 }

	public partial class ResolveInfo : Java.Lang.Object
	{
		public ActivityInfo ActivityInfo { get; set; }
	}

	public partial class ActivityInfo : Java.Lang.Object
	{
		public string TaskAffinity { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public string Name { get; set; }
		public string PackageName { get; set; }
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
		Sensor = 4,
		SensorPortrait = 7,
		Nosensor = 5,
		Locked = 14,
	}
}

namespace Android.Content.Res
{
	public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

	public partial class Configuration : Java.Lang.Object
	{
		public Configuration () { }
		public Orientation Orientation { get; set; } = Orientation.Portrait;
		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
		public float FontScale { get; set; } = 1;
		public int ScreenWidthDp { get; set; } = 1080;
		public int ScreenHeightDp { get; set; } = 1920;
	}

	public partial class ColorStateList : Java.Lang.Object
	{
		/// <summary>
		/// The last colour becomes the default, where Android takes the colour of the first empty
		/// state set, else the first colour; the states are otherwise ignored.
		/// </summary>
		public ColorStateList (int [] [] states, int [] colors) { DefaultColor = colors.Length > 0 ? colors [colors.Length - 1] : 0; }
		public int DefaultColor { get; }
		public static ColorStateList ValueOf (Android.Graphics.Color color) => new ColorStateList (new int [] [] { new int [0] }, new int [] { color });
	}

	public partial class Resources
	{
		public Android.Util.DisplayMetrics DisplayMetrics => Android.Util.DisplayMetrics.Device;
		public Configuration Configuration { get; } = new Configuration ();
		public Java.Lang.ICharSequence GetTextFormatted (int id) => new Java.Lang.String (GetString (id));
		public string GetText (int id) => GetString (id);
		/// <summary>
		/// An unknown id gives an empty array, where Android throws Resources.NotFoundException;
		/// items are the value's non-empty lines, trimmed.
		/// </summary>
		public string [] GetStringArray (int id) => Values.TryGetValue (id, out var v) ? v.Split ('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries) : new string [0];
		public int [] GetIntArray (int id) => Array.ConvertAll (GetStringArray (id), int.Parse);
		/// <summary>
		/// quantity is ignored and the one string is formatted, where Android picks the plural form
		/// for that quantity.
		/// </summary>
		public string GetQuantityString (int id, int quantity, params Java.Lang.Object [] formatArgs) => GetString (id, formatArgs);
		/// <summary>
		/// An unknown id gives null, where Android throws Resources.NotFoundException.
		/// </summary>
		public string GetResourceEntryName (int resid) => Identifiers.FirstOrDefault (i => i.Value == resid).Key?.Split ('/') [1];
		public string GetResourceName (int resid) => Identifiers.FirstOrDefault (i => i.Value == resid).Key;
		public Android.Graphics.Drawables.Drawable GetDrawable (int id) => new Android.Graphics.Drawables.ResourceDrawable (id);
		public Android.Graphics.Drawables.Drawable GetDrawable (int id, Theme theme) => GetDrawable (id);
		public ColorStateList GetColorStateList (int id) => ColorStateList.ValueOf (GetColor (id));
		public int GetDimensionPixelOffset (int id) => (int) GetDimension (id);
		/// <summary>
		/// Any id gives an empty stream, and OpenRawResourceFd gives null, where Android opens the
		/// resource's content.
		/// </summary>
		public System.IO.Stream OpenRawResource (int id) => new System.IO.MemoryStream ();
		public AssetFileDescriptor OpenRawResourceFd (int id) => null;
	}

	public partial class TypedArray
	{
		static readonly System.Globalization.CultureInfo Invariant = System.Globalization.CultureInfo.InvariantCulture;
		// A literal value as written, or the value of the resource it names ("@color/x").
		int Reference (int index) => Raw (index)?.StartsWith ("@") == true ? GetResourceId (index, 0) : 0;
		string Number (int index) => System.Text.RegularExpressions.Regex.Replace (Raw (index) ?? "", "[a-z]+$", "");
		public bool GetBoolean (int index, bool defValue) => Reference (index) is var r && r != 0 ? Context.AppResources.GetBoolean (r) : bool.TryParse (Raw (index), out var v) ? v : defValue;
		public int GetInt (int index, int defValue) => Reference (index) is var r && r != 0 ? Context.AppResources.GetInteger (r) : int.TryParse (Raw (index), out var v) ? v : defValue;
		public int GetInteger (int index, int defValue) => GetInt (index, defValue);
		public Android.Graphics.Color GetColor (int index, int defValue) => Reference (index) is var r && r != 0 ? Context.AppResources.GetColor (r) : Raw (index)?.StartsWith ("#") == true ? Android.Graphics.Color.ParseColor (Raw (index)) : new Android.Graphics.Color (defValue);
		public float GetDimension (int index, float defValue) => Reference (index) is var r && r != 0 ? Context.AppResources.GetDimension (r) : float.TryParse (Number (index), System.Globalization.NumberStyles.Float, Invariant, out var v) ? v : defValue;
		public int GetDimensionPixelSize (int index, int defValue) => (int) Math.Round (GetDimension (index, defValue));
		/// <summary>
		/// Always null, where Android loads the drawable the attribute names.
		/// </summary>
		public Android.Graphics.Drawables.Drawable GetDrawable (int index) => null;
		public bool HasValue (int index) => Raw (index) != null;
		public int IndexCount => values.Count (v => v != null);
		public int Length () => values.Length;
	}

	public partial class AssetManager
	{
		// A descriptor of the asset file, from which a media extractor or player reads it.
		public AssetFileDescriptor OpenFd (string fileName)
		{
			var path = System.IO.Path.Combine (root, fileName);
			var stream = System.IO.File.OpenRead (path);
			return new AssetFileDescriptor (new Android.OS.ParcelFileDescriptor (stream, path), 0, stream.Length);
		}

		public string [] List (string path)
		{
			var dir = System.IO.Path.Combine (root, path);
			return System.IO.Directory.Exists (dir) ? System.IO.Directory.GetFileSystemEntries (dir).Select (System.IO.Path.GetFileName).ToArray () : new string [0];
		}
	}

	public partial class AssetFileDescriptor : Java.Lang.Object
	{
		internal AssetFileDescriptor (Android.OS.ParcelFileDescriptor fd, long startOffset, long length) { ParcelFileDescriptor = fd; StartOffset = startOffset; Length = length; DeclaredLength = length; }
		public Android.OS.ParcelFileDescriptor ParcelFileDescriptor { get; }
		public Java.IO.FileDescriptor FileDescriptor => ParcelFileDescriptor.FileDescriptor;
		public long StartOffset { get; }
		public long Length { get; }
		public long DeclaredLength { get; }
		public void Close () => ParcelFileDescriptor.Close ();
	}
}
