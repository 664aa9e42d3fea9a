// Stand-in for the members of Android.App.Activity that the start path calls: the window focus
// callback (the device gives the top activity focus once it has resumed, and takes it on pause).
namespace Android.App
{
	public partial class Activity
	{
		public virtual void OnWindowFocusChanged (bool hasFocus) { }

		internal void PerformWindowFocusChanged (bool hasFocus) => OnWindowFocusChanged (hasFocus);
	}
}

namespace Android.Content
{
	public abstract partial class Context
	{
		// The app's database files live in the device's data folder.
		public Java.IO.File GetDatabasePath (string name) =>
			new Java.IO.File (System.IO.Path.Combine (Android.Device.StandInDevice.DataFolder, "databases", name));
	}
}

namespace Java.IO
{
	public partial class File
	{
		public override string ToString () => path;
	}
}

namespace Android.App
{
	public partial class Application
	{
		public virtual void OnLowMemory () { }
		public virtual void OnTerminate () { }
		public virtual void OnTrimMemory ([Android.Runtime.GeneratedEnum] Android.Content.TrimMemory level) { }

		// The device's system services that the start asks for by name.
		public override Java.Lang.Object GetSystemService (string name) =>
			name == "activity" ? new ActivityManager () : base.GetSystemService (name);
	}

	public partial class Activity
	{
		// Every activity of the app runs in the device's one task.
		public int TaskId => 1;
	}

	// The device's one task of the app, the only task that runs.
	public partial class ActivityManager : Java.Lang.Object
	{
		internal ActivityManager () { }

		public System.Collections.Generic.IList<AppTask> AppTasks => new [] { new AppTask () };

		public System.Collections.Generic.IList<RunningTaskInfo> GetRunningTasks (int maxNum) => new [] { new RunningTaskInfo () };

		public partial class AppTask : Java.Lang.Object
		{
			internal AppTask () { }
			public RecentTaskInfo TaskInfo { get; } = new RecentTaskInfo ();
			public void FinishAndRemoveTask () { }
		}

		public partial class RecentTaskInfo : Java.Lang.Object
		{
			public int AffiliatedTaskId => 1;
		}

		public partial class RunningTaskInfo : Java.Lang.Object
		{
			public int Id => 1;
			public string Description => null;
			public Android.Content.ComponentName BaseActivity => TopActivity;
			public Android.Content.ComponentName TopActivity => new Android.Content.ComponentName (Android.App.Application.Context?.PackageName, Android.Device.StandInDevice.Current?.TopActivity?.GetType ().FullName);
		}
	}
}

namespace Android.Content
{
	public enum TrimMemory
	{
		Complete = 80,
		Moderate = 60,
		Background = 40,
		UiHidden = 20,
		RunningCritical = 15,
		RunningLow = 10,
		RunningModerate = 5,
	}

	public partial class ComponentName : Java.Lang.Object
	{
		public ComponentName (string pkg, string cls) { PackageName = pkg; ClassName = cls; }
		public string PackageName { get; }
		public string ClassName { get; }
		public override string ToString () => PackageName + "/" + ClassName;
	}

	public partial class Intent
	{
		public const string ActionPick = "android.intent.action.PICK";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
	}
}

namespace Android.OS
{
	public static partial class Process
	{
		public static int MyPid () => System.Environment.ProcessId;
	}
}

namespace Android.Accounts
{
	// The app imports this namespace on the start path; nothing in it is called.
	public partial class Account : Java.Lang.Object
	{
	}
}

namespace Android.Views
{
	[System.Flags]
	public enum WindowManagerFlags
	{
		TranslucentStatus = 0x04000000,
		DrawsSystemBarBackgrounds = unchecked ((int) 0x80000000),
	}

	public partial class Window
	{
		internal WindowManagerFlags Flags { get; private set; }
		internal Android.Graphics.Color StatusBarColor { get; private set; }

		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;
		public void ClearFlags (WindowManagerFlags flags) => Flags &= ~flags;
		public void SetStatusBarColor (Android.Graphics.Color color) => StatusBarColor = color;
	}

	public abstract partial class ViewGroup
	{
		public virtual void AddView (View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			AddView (child);
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var child in children)
				child.ParentGroup = null;
			children.Clear ();
		}

		public partial class MarginLayoutParams
		{
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}
}

namespace Android.Util
{
	// The stand-in device's screen: 1080 by 1920 pixels at density 1.
	public partial class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
		public float Density { get; set; } = 1;
	}
}

namespace Android.Content.Res
{
	public partial class Resources
	{
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();
	}
}

namespace Android.Graphics
{
	public partial struct Color
	{
		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}
}

namespace Android.Graphics.Drawables
{
	public enum ShapeType
	{
		Rectangle = 0,
		Oval = 1,
		Line = 2,
		Ring = 3,
	}

	public partial class GradientDrawable : Drawable
	{
		public GradientDrawable () { }
		internal ShapeType Shape { get; private set; }
		internal Android.Graphics.Color Color { get; private set; }
		public void SetShape (ShapeType shape) => Shape = shape;
		public void SetColor (Android.Graphics.Color color) => Color = color;
	}
}

namespace Android.Text
{
	// Text with spans (links, styles); the stand-in keeps the spans beside the text.
	public partial class SpannableString : Java.Lang.Object
	{
		readonly string text;
		internal readonly System.Collections.Generic.List<(Java.Lang.Object what, int start, int end)> Spans = new System.Collections.Generic.List<(Java.Lang.Object, int, int)> ();

		public SpannableString (string source) { text = source ?? ""; }

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add ((what, start, end));

		public override string ToString () => text;
	}

	public enum SpanTypes
	{
		ExclusiveExclusive = 0x21,
	}
}

namespace Android.Text.Style
{
	public partial class URLSpan : Java.Lang.Object
	{
		public URLSpan (string url) { URL = url; }
		public string URL { get; }
	}

	public partial class StyleSpan : Java.Lang.Object
	{
		public StyleSpan (Android.Graphics.TypefaceStyle style) { Style = style; }
		public Android.Graphics.TypefaceStyle Style { get; }
	}
}

namespace Android.Text.Method
{
	public partial interface IMovementMethod : Android.Runtime.IJavaObject
	{
	}

	public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public static LinkMovementMethod Instance { get; } = new LinkMovementMethod ();
	}
}

namespace Android.Widget
{
	public partial class TextView
	{
		public enum BufferType
		{
			Normal = 0,
			Spannable = 1,
			Editable = 2,
		}

		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

		public void SetText (Java.Lang.Object text, BufferType type) => Text = text?.ToString () ?? "";
	}

	// Plays a video; the stand-in device shows no picture and counts the position as played.
	public partial class VideoView : Android.Views.View
	{
		public VideoView (Android.Content.Context context) : base (context) { }
		public VideoView (Android.Content.Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }

		public event System.EventHandler Completion;

		internal Android.Net.Uri VideoUri { get; private set; }
		public bool IsPlaying { get; private set; }
		public int CurrentPosition { get; private set; }

		public void SetZOrderOnTop (bool onTop) { }
		public void SetVideoURI (Android.Net.Uri uri) => VideoUri = uri;
		public void SeekTo (int msec) => CurrentPosition = msec;
		public void Start () => IsPlaying = true;
		public void Pause () => IsPlaying = false;
	}
}

namespace Android.Net
{
	public partial class Uri
	{
		public static Uri Parse (string uriString) => new Uri (uriString);
	}
}
