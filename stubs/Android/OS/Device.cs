// Stand-in for the rest of Android.OS the app calls: Bundle's typed values, Build's facts about the
// stand-in phone, Environment's shared folders (under the app's data folder), SystemClock, Process,
// Binder, Parcelable, ParcelFileDescriptor and Vibrator; also Android.Manifest's permission names.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;

namespace Android.OS
{
	public sealed partial class Bundle
	{
		public Bundle (Bundle b) { if (b != null) foreach (var e in b.Extras) Extras [e.Key] = e.Value; }
		T Get<T> (string key, T defaultValue) => Extras.TryGetValue (key, out var v) && v is T t ? t : defaultValue;
		public bool ContainsKey (string key) => Extras.ContainsKey (key);
		public void Remove (string key) => Extras.Remove (key);
		public void Clear () => Extras.Clear ();
		public int Size () => Extras.Count;
		public bool IsEmpty => Extras.Count == 0;
		public ICollection<string> KeySet () => Extras.Keys;
		public Java.Lang.Object Get (string key) => Extras.TryGetValue (key, out var v) ? v as Java.Lang.Object ?? Wrap (v) : null;
		static Java.Lang.Object Wrap (object v) => v switch { string s => new Java.Lang.String (s), int i => new Java.Lang.Integer (i), bool b => new Java.Lang.Boolean (b), null => null, _ => new Java.Lang.String (v.ToString ()) };
		public void PutString (string key, string value) => Extras [key] = value;
		public void PutInt (string key, int value) => Extras [key] = value;
		public void PutLong (string key, long value) => Extras [key] = value;
		public void PutFloat (string key, float value) => Extras [key] = value;
		public void PutDouble (string key, double value) => Extras [key] = value;
		public void PutBoolean (string key, bool value) => Extras [key] = value;
		public void PutStringArray (string key, string [] value) => Extras [key] = value;
		public void PutStringArrayList (string key, IList<string> value) => Extras [key] = value;
		public void PutIntArray (string key, int [] value) => Extras [key] = value;
		public void PutBundle (string key, Bundle value) => Extras [key] = value;
		public void PutParcelable (string key, IParcelable value) => Extras [key] = value;
		public void PutSerializable (string key, Java.IO.ISerializable value) => Extras [key] = value;
		public void PutAll (Bundle bundle) { foreach (var e in bundle.Extras) Extras [e.Key] = e.Value; }
		public string GetString (string key, string defaultValue) => GetString (key) ?? defaultValue;
		public int GetInt (string key) => Get (key, 0);
		public int GetInt (string key, int defaultValue) => Get (key, defaultValue);
		public long GetLong (string key) => Get (key, 0L);
		public long GetLong (string key, long defaultValue) => Get (key, defaultValue);
		public float GetFloat (string key) => Get (key, 0f);
		public float GetFloat (string key, float defaultValue) => Get (key, defaultValue);
		public double GetDouble (string key) => Get (key, 0d);
		public double GetDouble (string key, double defaultValue) => Get (key, defaultValue);
		public bool GetBoolean (string key) => Get (key, false);
		public bool GetBoolean (string key, bool defaultValue) => Get (key, defaultValue);
		public string [] GetStringArray (string key) => Get<string []> (key, null);
		public IList<string> GetStringArrayList (string key) => Get<IList<string>> (key, null);
		public int [] GetIntArray (string key) => Get<int []> (key, null);
		public Bundle GetBundle (string key) => Get<Bundle> (key, null);
		public IParcelable GetParcelable (string key) => Get<IParcelable> (key, null);
		public Java.IO.ISerializable GetSerializable (string key) => Get<Java.IO.ISerializable> (key, null);
	}

	public partial interface IParcelable : IJavaObject { }

	public partial interface IBinder : IJavaObject { }

	public partial class Binder : Java.Lang.Object, IBinder
	{
		public Binder () { }
	}

	public enum BuildVersionCodes
	{
		Base = 1, IceCreamSandwich = 14, JellyBean = 16, JellyBeanMr1 = 17, JellyBeanMr2 = 18, Kitkat = 19, KitkatWatch = 20,
		Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30,
	}

	public static partial class Build
	{
		/// <summary>
		/// Fixed values on every run; on a device these properties come from the build itself.
		/// </summary>
		public static string Manufacturer => "StandIn";
		public static string Model => "StandIn Phone";
		public static string Brand => "standin";
		public static string Device => "standin";
		public static string Product => "standin";
		public static string Fingerprint => "standin/standin/standin:9/PQ3A/1:user/release-keys";
		public static string Serial => "0123456789";
		public static string Hardware => "standin";

		public static partial class VERSION
		{
			/// <summary>
			/// Always reports release 9, matching the fixed SdkInt of P.
			/// </summary>
			public static string Release => "9";
			public static int Sdk => (int) SdkInt;
		}
	}

	public static partial class SystemClock
	{
		static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew ();
		/// <summary>
		/// All three clocks count milliseconds from the class's first use, so they read alike. On
		/// Android, elapsed time counts from boot including deep sleep, uptime leaves deep sleep
		/// out, and thread time is the thread's CPU time.
		/// </summary>
		public static long ElapsedRealtime () => clock.ElapsedMilliseconds;
		public static long UptimeMillis () => clock.ElapsedMilliseconds;
		public static long CurrentThreadTimeMillis () => clock.ElapsedMilliseconds;
		public static void Sleep (long ms) => System.Threading.Thread.Sleep ((int) ms);
	}

	public enum ThreadPriority { Lowest = 19, Background = 10, Default = 0, Foreground = -2, Display = -4, UrgentDisplay = -8, Audio = -16, UrgentAudio = -19 }

	public partial class Process : Java.Lang.Object
	{
		public static int MyPid () => System.Environment.ProcessId;
		/// <summary>
		/// This is the managed thread id, not the kernel thread id that Android returns.
		/// </summary>
		public static int MyTid () => System.Environment.CurrentManagedThreadId;
		/// <summary>
		/// A fixed uid. The priority and kill calls below do nothing, and GetThreadPriority always
		/// gives 0.
		/// </summary>
		public static int MyUid () => 10000;
		public static void KillProcess (int pid) { }
		public static void SetThreadPriority (ThreadPriority priority) { }
		public static void SetThreadPriority (int tid, ThreadPriority priority) { }
		public static int GetThreadPriority (int tid) => 0;
	}

	public partial class Vibrator : Java.Lang.Object
	{
		internal Vibrator () { }
		/// <summary>
		/// Always reports a vibrator, and the vibrate and cancel calls do nothing.
		/// </summary>
		public bool HasVibrator => true;
		public void Vibrate (long milliseconds) { }
		public void Vibrate (long [] pattern, int repeat) { }
		public void Cancel () { }
	}

	public partial class ParcelFileDescriptor : Java.Lang.Object
	{
		internal ParcelFileDescriptor (Stream stream, string path) { FileDescriptor = new Java.IO.FileDescriptor (stream, path); }
		public Java.IO.FileDescriptor FileDescriptor { get; }
		public long StatSize => FileDescriptor.Stream.Length;
		public void Close () => FileDescriptor.Stream.Dispose ();
		/// <summary>
		/// The mode is ignored: the file is always opened read-write and created if missing,
		/// whereas Android throws FileNotFoundException for a missing file opened read-only.
		/// </summary>
		public static ParcelFileDescriptor Open (Java.IO.File file, ParcelFileMode mode) => new ParcelFileDescriptor (File.Open (file.AbsolutePath, FileMode.OpenOrCreate), file.AbsolutePath);
	}

	[Flags] public enum ParcelFileMode { ReadOnly = 0x10000000, WriteOnly = 0x20000000, ReadWrite = 0x30000000, Create = 0x08000000, Truncate = 0x04000000 }

	public abstract partial class AsyncTask : Java.Lang.Object
	{
	}
}

namespace Android
{
	public static partial class Manifest
	{
		public static partial class Permission
		{
			public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
			public const string Camera = "android.permission.CAMERA";
			public const string GetAccounts = "android.permission.GET_ACCOUNTS";
			public const string Internet = "android.permission.INTERNET";
			public const string ReadContacts = "android.permission.READ_CONTACTS";
			public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
			public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
			public const string RecordAudio = "android.permission.RECORD_AUDIO";
			public const string Vibrate = "android.permission.VIBRATE";
			public const string WakeLock = "android.permission.WAKE_LOCK";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}

	// android.R: the platform's own resources (ids distinct from the app's 0x7f range).
	public partial class Resource
	{
		public partial class Attribute
		{
			public const int SelectableItemBackground = 0x0101045c;
			public const int StateSelected = 0x010100a1;
			public const int StatePressed = 0x010100a7;
			public const int StateEnabled = 0x0101009e;
			public const int StateChecked = 0x010100a0;
		}

		public partial class Color
		{
			public const int Transparent = 0x0106000d;
			public const int White = 0x0106000b;
			public const int Black = 0x0106000c;
		}

		public partial class Id
		{
			public const int Content = 0x01020002;
			public const int Home = 0x0102002c;
			public const int Text1 = 0x01020014;
			public const int Text2 = 0x01020015;
			public const int List = 0x0102000a;
			public const int Empty = 0x01020004;
		}

		public partial class Layout
		{
			public const int SimpleListItem1 = 0x01090003;
			public const int SimpleSpinnerItem = 0x01090008;
			public const int SimpleSpinnerDropDownItem = 0x01090009;
			public const int SimpleDropDownItem1Line = 0x0109000a;
		}

		public partial class Style
		{
			public const int ThemeNoTitleBarFullScreen = 0x01030007;
			public const int ThemeTranslucentNoTitleBar = 0x0103000f;
			public const int ThemeDialog = 0x0103000b;
		}

		public partial class Animation
		{
			public const int FadeIn = 0x010a0000;
			public const int FadeOut = 0x010a0001;
			public const int SlideInLeft = 0x010a0002;
			public const int SlideOutRight = 0x010a0003;
		}
	}
}
