// Stand-in for the smaller device services the app names: the soft keyboard (InputMethodManager keeps
// whether it is shown), telephony (a phone in the US with no SIM number), accounts (none on the device),
// preferences (PreferenceManager's default SharedPreferences, persisted: see Content/Intents.cs), the
// camera (Android.Hardware.Camera: opens, keeps its parameters, previews nothing), RenderScript's blur
// (the output keeps its bitmap), and the namespaces Webkit, Bluetooth, InputMethodServices and Hardware.Input.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Views.InputMethods
{
	[Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
	[Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
	[Flags] public enum ShowSoftInputFlags { None = 0, Implicit = 1, Forced = 2 }

	// The soft keyboard: whether it is shown (the stand-in device can print it).
	public sealed partial class InputMethodManager : Java.Lang.Object
	{
		internal InputMethodManager () { }
		internal static bool Shown { get; private set; }
		/// <summary>
		/// Shown is static, so every instance shares one state; both ShowSoftInput overloads always
		/// return true and ignore their flags.
		/// </summary>
		public bool IsActive => Shown;
		public bool ShowSoftInput (View view, ShowFlags flags) { Shown = true; return true; }
		public bool ShowSoftInput (View view, ShowSoftInputFlags flags) { Shown = true; return true; }
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) { var was = Shown; Shown = false; return was; }
		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags) { Shown = !Shown; }
		public void ToggleSoftInputFromWindow (Android.OS.IBinder windowToken, ShowFlags showFlags, HideSoftInputFlags hideFlags) { Shown = !Shown; }
		public bool IsAcceptingText => Shown;
	}
}

namespace Android.Telephony
{
	public enum PhoneType { None = 0, Gsm = 1, Cdma = 2, Sip = 3 }
	public enum SimState { Unknown = 0, Absent = 1, Ready = 5 }

	public partial class TelephonyManager : Java.Lang.Object
	{
		internal TelephonyManager () { }
		public string Line1Number => null;
		public string NetworkCountryIso => "us";
		public string SimCountryIso => "us";
		public string NetworkOperatorName => "StandIn";
		public string DeviceId => "000000000000000";
		public PhoneType PhoneType => PhoneType.Gsm;
		public SimState SimState => SimState.Absent;
	}

	public partial class PhoneNumberUtils : Java.Lang.Object
	{
		/// <summary>
		/// Returns the number unformatted, where Android formats it for the country.
		/// </summary>
		public static string FormatNumber (string source) => source;
		public static string FormatNumber (string phoneNumber, string defaultCountryIso) => phoneNumber;
		public static string NormalizeNumber (string phoneNumber) => phoneNumber == null ? null : new string (Array.FindAll (phoneNumber.ToCharArray (), c => char.IsDigit (c) || c == '+'));
		public static bool IsGlobalPhoneNumber (string phoneNumber) => !string.IsNullOrEmpty (phoneNumber) && Array.TrueForAll (phoneNumber.ToCharArray (), c => char.IsDigit (c) || c == '+' || c == '-' || c == ' ');
	}

	public sealed partial class SmsManager : Java.Lang.Object
	{
		SmsManager () { }
		public static SmsManager Default { get; } = new SmsManager ();
		/// <summary>
		/// Sends nothing and never fires the sent or delivery intents.
		/// </summary>
		public void SendTextMessage (string destinationAddress, string scAddress, string text, Android.App.PendingIntent sentIntent, Android.App.PendingIntent deliveryIntent) { }
	}
}

namespace Android.Accounts
{
	public partial class Account : Java.Lang.Object
	{
		public Account (string name, string type) { Name = name; Type = type; }
		public string Name { get; }
		public string Type { get; }
	}

	// The device's accounts: none.
	public partial class AccountManager : Java.Lang.Object
	{
		internal AccountManager () { }
		public static AccountManager Get (Context context) => (AccountManager) context.GetSystemService (Context.AccountService);
		public Account [] GetAccounts () => new Account [0];
		public Account [] GetAccountsByType (string type) => new Account [0];
	}
}

namespace Android.Preferences
{
	public partial class PreferenceManager : Java.Lang.Object
	{
		// The app's default preferences: shared_prefs/<package>_preferences.json under its data folder.
		public static ISharedPreferences GetDefaultSharedPreferences (Context context) => context.GetSharedPreferences ((context.PackageName ?? "app") + "_preferences", FileCreationMode.Private);
	}
}

namespace Android.Hardware
{
	// A camera: opens, keeps its parameters, and previews nothing.
	public partial class Camera : Java.Lang.Object
	{
		Parameters parameters = new Parameters ();
		Camera () { }

		public static int NumberOfCameras => 2;
		public static Camera Open () => new Camera ();
		/// <summary>
		/// Any id opens a new camera, even an id past NumberOfCameras.
		/// </summary>
		public static Camera Open (int cameraId) => new Camera ();
		public static void GetCameraInfo (int cameraId, CameraInfo cameraInfo) { cameraInfo.Facing = cameraId == 1 ? CameraFacing.Front : CameraFacing.Back; cameraInfo.Orientation = 90; }
		/// <summary>
		/// Returns the same object on each call, so changes apply even without SetParameters,
		/// whereas Android hands out a copy each time.
		/// </summary>
		public Parameters GetParameters () => parameters;
		public void SetParameters (Parameters @params) { parameters = @params; }
		public void SetPreviewTexture (Android.Graphics.SurfaceTexture surfaceTexture) { }
		public void SetPreviewDisplay (Android.Views.ISurfaceHolder holder) { }
		public void SetDisplayOrientation (int degrees) { }
		public void StartPreview () { }
		public void StopPreview () { }
		public void Lock () { }
		public void Unlock () { }
		public void Release () { }
		/// <summary>
		/// Calls back at once on the caller's thread and always reports success, whereas Android
		/// focuses asynchronously.
		/// </summary>
		public void AutoFocus (IAutoFocusCallback cb) => cb?.OnAutoFocus (true, this);
		public void CancelAutoFocus () { }

		public partial interface IAutoFocusCallback : IJavaObject { void OnAutoFocus (bool success, Camera camera); }

		public enum CameraFacing { Back = 0, Front = 1 }

		public partial class CameraInfo : Java.Lang.Object
		{
			public CameraInfo () { }
			public CameraFacing Facing { get; set; }
			public int Orientation { get; set; }
		}

		public partial class Size : Java.Lang.Object
		{
			public Size (int w, int h) { Width = w; Height = h; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public partial class Parameters : Java.Lang.Object
		{
			public const string FlashModeOff = "off";
			public const string FlashModeOn = "on";
			public const string FlashModeTorch = "torch";
			public const string FlashModeAuto = "auto";
			public const string FocusModeContinuousVideo = "continuous-video";
			public const string FocusModeAuto = "auto";
			internal Parameters () { }
			public string FlashMode { get; set; } = FlashModeOff;
			public string FocusMode { get; set; } = FocusModeAuto;
			public Size PreviewSize { get; private set; } = new Size (1280, 720);
			public IList<Size> SupportedPreviewSizes { get; } = new List<Size> { new Size (1920, 1080), new Size (1280, 720), new Size (640, 480) };
			public IList<Size> SupportedVideoSizes => SupportedPreviewSizes;
			public IList<string> SupportedFlashModes { get; } = new List<string> { FlashModeOff, FlashModeOn, FlashModeTorch, FlashModeAuto };
			public IList<string> SupportedFocusModes { get; } = new List<string> { FocusModeAuto, FocusModeContinuousVideo };
			public bool VideoStabilizationSupported => false;
			public bool VideoStabilization { get; set; }
			public bool IsVideoStabilizationSupported => false;
			public bool IsZoomSupported => false;
			public void SetPreviewSize (int width, int height) { PreviewSize = new Size (width, height); }
			public void SetRecordingHint (bool hint) { }
			public void SetPreviewFpsRange (int min, int max) { }
			public void SetRotation (int rotation) { }
		}
	}
}

namespace Android.Renderscripts
{
	public partial class RenderScript : Java.Lang.Object
	{
		RenderScript () { }
		public static RenderScript Create (Context ctx) => new RenderScript ();
		public void Destroy () { }
	}

	public partial class Element : Java.Lang.Object
	{
		Element () { }
		public static Element U8_4 (RenderScript rs) => new Element ();
		public static Element U8 (RenderScript rs) => new Element ();
	}

	public partial class Allocation : Java.Lang.Object
	{
		Allocation (Android.Graphics.Bitmap bitmap) { Bitmap = bitmap; }
		internal Android.Graphics.Bitmap Bitmap { get; }
		public static Allocation CreateFromBitmap (RenderScript rs, Android.Graphics.Bitmap b) => new Allocation (b);
		public void CopyTo (Android.Graphics.Bitmap b) { }
		public void Destroy () { }
	}

	public abstract partial class Script : Java.Lang.Object { }

	// Blurs nothing (bitmaps hold no pixels here): the output keeps its bitmap.
	public sealed partial class ScriptIntrinsicBlur : Script
	{
		ScriptIntrinsicBlur () { }
		public static ScriptIntrinsicBlur Create (RenderScript rs, Element e) => new ScriptIntrinsicBlur ();
		public void SetRadius (float radius) { }
		public void SetInput (Allocation ain) { }
		public void ForEach (Allocation aout) { }
	}
}

namespace Android.Webkit
{
	public partial class MimeTypeMap : Java.Lang.Object
	{
		MimeTypeMap () { }
		public static MimeTypeMap Singleton { get; } = new MimeTypeMap ();
		static readonly Dictionary<string, string> types = new Dictionary<string, string> { ["mp4"] = "video/mp4", ["jpg"] = "image/jpeg", ["jpeg"] = "image/jpeg", ["png"] = "image/png", ["gif"] = "image/gif", ["mp3"] = "audio/mpeg", ["m4a"] = "audio/mp4" };
		/// <summary>
		/// Knows only the seven extensions in the table; any other extension gives null.
		/// </summary>
		public string GetMimeTypeFromExtension (string extension) => extension != null && types.TryGetValue (extension.ToLowerInvariant (), out var t) ? t : null;
		public static string GetFileExtensionFromUrl (string url) { var p = (url ?? "").Split ('?', '#') [0]; var dot = p.LastIndexOf ('.'); return dot < 0 || dot < p.LastIndexOf ('/') ? "" : p.Substring (dot + 1); }
	}
}

namespace Android.Bluetooth
{
	public sealed partial class BluetoothAdapter : Java.Lang.Object
	{
		BluetoothAdapter () { }
		public static BluetoothAdapter DefaultAdapter => null;
	}
}

namespace Android.InputMethodServices
{
	public partial class Keyboard : Java.Lang.Object
	{
		Keyboard () { }
	}
}

namespace Android.Hardware.Input
{
	public sealed partial class InputManager : Java.Lang.Object
	{
		InputManager () { }
	}
}
