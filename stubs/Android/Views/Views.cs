// Stand-in for the members of Android.Views the app calls: a view's stored state (id, visibility,
// alpha, translation, layout params), the view tree that FindViewById searches, touch events,
// Window and Surface. Inflating a layout is the LayoutInflater's (Device/LayoutInflater.cs).
using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;

namespace Android.Views
{
	public partial class View
	{
		int backgroundResource;

		/// <summary>
		/// The Id starts at 0 here, whereas an Android view's id starts as NO_ID (-1). A search for
		/// id 0 therefore matches every view that was never given an id, where Android's search for
		/// NO_ID finds nothing.
		/// </summary>
		public virtual int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public float Alpha { get; set; } = 1;
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		public bool Clickable { get; set; }
		public Drawable Background { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		internal Android.Views.Animations.Animation Animation { get; private set; }
		internal ViewGroup ParentGroup { get; set; }
		public Android.Content.Res.Resources Resources => Context.Resources;

		public event EventHandler Click;

		public virtual bool PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}

		internal bool HandlesClicks => Click != null;

		public static View Inflate (Android.Content.Context context, int resource, ViewGroup root) => LayoutInflater.From (context).Inflate (resource, root);

		public T FindViewById<T> (int id) where T : View => FindViewTraversal (id) as T;

		internal virtual View FindViewTraversal (int id) => id == Id ? this : null;

		/// <summary>
		/// This only reports Clickable. Android's clickable view also tracks the press and calls
		/// PerformClick when the finger lifts, but this one never raises Click from a touch.
		/// </summary>
		public virtual bool OnTouchEvent (MotionEvent e) => Clickable;

		/// <summary>
		/// This keeps only the id. Unlike Android, it loads no drawable, so Background stays as it
		/// was.
		/// </summary>
		public void SetBackgroundResource (int resid) { backgroundResource = resid; }

		public void StartAnimation (Android.Views.Animations.Animation animation)
		{
			Animation = animation;
			animation.Run ();
		}
	}

	public abstract partial class ViewGroup
	{
		readonly List<View> children = new List<View> ();

		public int ChildCount => children.Count;
		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;
		public virtual void AddView (View child)
		{
			// Android throws when the child already has a parent. This adds it anyway, so callers
			// must remove it from its old group first.
			children.Add (child);
			child.ParentGroup = this;
			// as Android: a child added without layout params gets the group's default (wrap content)
			if (child.LayoutParameters == null)
				child.LayoutParameters = new LayoutParams (-2, -2);
			if (IsAttachedToWindow)
				child.DispatchAttached (true);
		}
		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

		internal override View FindViewTraversal (int id)
		{
			if (id == Id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}

		public partial class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public partial class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
		}
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
		Outside = 4,
		PointerDown = 5,
		PointerUp = 6,
		Mask = 255,
	}

	public sealed partial class MotionEvent : Java.Lang.Object
	{
		readonly float x, y;
		internal MotionEvent (MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; RawX = x; RawY = y; }
		public MotionEventActions Action { get; }
		public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
		public float GetX () => x;
		public float GetY () => y;
		public float GetX (int pointerIndex) => x;
		public float GetY (int pointerIndex) => y;
		public float RawX { get; }
		public float RawY { get; }
		public int PointerCount => 1;
		public long EventTime { get; } = Android.OS.SystemClock.UptimeMillis ();
		public long DownTime => EventTime;
		/// <summary>
		/// The downTime and eventTime arguments are ignored. The event's EventTime (and DownTime)
		/// is the uptime at construction, where Android's event keeps the times passed in.
		/// </summary>
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, Android.Views.MetaKeyStates metaState) => new MotionEvent (action, x, y);
		public void Recycle () { }
	}

	[Flags] public enum MetaKeyStates { None = 0 }

	[Flags]
	public enum SoftInput
	{
		StateUnspecified = 0x00,
		StateUnchanged = 0x01,
		StateHidden = 0x02,
		StateAlwaysHidden = 0x03,
		StateVisible = 0x04,
		StateAlwaysVisible = 0x05,
		AdjustUnspecified = 0x00,
		AdjustResize = 0x10,
		AdjustPan = 0x20,
		AdjustNothing = 0x30,
	}

	// A window's settings (flags, layout, colours): kept as set.
	public partial class Window : Java.Lang.Object
	{
		internal Window () { }
		internal SoftInput SoftInputMode { get; private set; }
		internal int BackgroundResource { get; private set; }
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();
		public Android.Graphics.Color StatusBarColor { get; private set; }
		public Android.Graphics.Color NavigationBarColor { get; set; }
		public View DecorView => decorView ??= new Android.Widget.FrameLayout (Android.App.Application.Context);
		View decorView;
		/// <summary>
		/// This is always null. Android's window returns the focused view.
		/// </summary>
		public View CurrentFocus => null;
		public void SetSoftInputMode (SoftInput mode) { SoftInputMode = mode; }
		public void AddFlags (WindowManagerFlags flags) { Attributes.Flags |= flags; }
		public void ClearFlags (WindowManagerFlags flags) { Attributes.Flags &= ~flags; }
		public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask) { Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask); }
		public void SetLayout (int width, int height) { Attributes.Width = width; Attributes.Height = height; }
		public void SetGravity (GravityFlags gravity) { Attributes.Gravity = gravity; }
		public void SetStatusBarColor (Android.Graphics.Color color) { StatusBarColor = color; }
		public void SetBackgroundDrawableResource (int resId) { BackgroundResource = resId; }
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable drawable) { }
		public void SetDimAmount (float amount) { Attributes.DimAmount = amount; }
		public bool RequestFeature (WindowFeatures featureId) => true;
		public void SetWindowAnimations (int resId) { }
		public void SetType (WindowManagerTypes type) { }
	}

	public enum WindowManagerTypes { Application = 2, ApplicationPanel = 1000, Toast = 2005 }

	public partial class Surface : Java.Lang.Object
	{
		internal Surface () { }
		public void Release () { }
	}
}


namespace Android.Views.Animations
{
	public enum Dimension
	{
		RelativeToSelf = 1,
		RelativeToParent = 2,
	}

	public partial interface IInterpolator : Android.Animation.ITimeInterpolator { }

	public partial class DecelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		readonly float factor = 1;
		public DecelerateInterpolator () { }
		public DecelerateInterpolator (float factor) { this.factor = factor; }
		public float GetInterpolation (float input) => factor == 1 ? 1 - (1 - input) * (1 - input) : 1 - (float) System.Math.Pow (1 - input, 2 * factor);
	}

	public partial class AccelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		readonly float factor = 1;
		public AccelerateInterpolator () { }
		public AccelerateInterpolator (float factor) { this.factor = factor; }
		public float GetInterpolation (float input) => factor == 1 ? input * input : (float) System.Math.Pow (input, 2 * factor);
	}

	public partial class LinearInterpolator : Java.Lang.Object, IInterpolator
	{
		public LinearInterpolator () { }
		public float GetInterpolation (float input) => input;
	}

	public partial class OvershootInterpolator : Java.Lang.Object, IInterpolator
	{
		readonly float tension = 2;
		public OvershootInterpolator () { }
		public OvershootInterpolator (float tension) { this.tension = tension; }
		public float GetInterpolation (float t) { t -= 1; return t * t * ((tension + 1) * t + tension) + 1; }
	}

	public partial class AnticipateInterpolator : Java.Lang.Object, IInterpolator
	{
		public AnticipateInterpolator () { }
		public float GetInterpolation (float t) => t * t * (3 * t - 2);
	}

	public partial class BounceInterpolator : Java.Lang.Object, IInterpolator
	{
		public BounceInterpolator () { }
		/// <summary>
		/// This is linear (output equals input). Android's version bounces toward 1 near the end.
		/// </summary>
		public float GetInterpolation (float t) => t;
	}

	public enum RepeatMode { Restart = 1, Reverse = 2 }

	public partial class TranslateAnimation : Animation
	{
		public TranslateAnimation (float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
		public TranslateAnimation (Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue) { }
	}

	public partial class RotateAnimation : Animation
	{
		public RotateAnimation (float fromDegrees, float toDegrees) { }
		public RotateAnimation (float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
	}

	public partial class AnimationSet : Animation
	{
		readonly System.Collections.Generic.List<Animation> animations = new System.Collections.Generic.List<Animation> ();
		public AnimationSet (bool shareInterpolator) { }
		public void AddAnimation (Animation a) => animations.Add (a);
	}

	// An animation named by its resource id (android:anim): a plain one (the stand-in has no frames).
	sealed partial class ResourceAnimation : Animation
	{
		internal ResourceAnimation (int id) { Id = id; }
		internal int Id { get; }
	}

	public static partial class AnimationUtils
	{
		public static Animation LoadAnimation (Android.Content.Context context, int id) => new ResourceAnimation (id);
		/// <summary>
		/// The id is ignored and a linear interpolator is always returned, whereas Android loads
		/// the interpolator the resource describes.
		/// </summary>
		public static IInterpolator LoadInterpolator (Android.Content.Context context, int id) => new LinearInterpolator ();
		public static long CurrentAnimationTimeMillis () => Android.OS.SystemClock.UptimeMillis ();
	}

	public partial class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		public AccelerateDecelerateInterpolator () { }
		public float GetInterpolation (float input) => (float) (System.Math.Cos ((input + 1) * System.Math.PI) / 2 + 0.5);
	}

	// A view animation; the stand-in has no frames to draw, so it starts and ends at once.
	public abstract partial class Animation : Java.Lang.Object
	{
		public long StartOffset { get; set; }
		public int RepeatCount { get; set; }
		public RepeatMode RepeatMode { get; set; }
		public bool FillBefore { get; set; } = true;
		public bool FillEnabled { get; set; }
		public long Duration { get; set; }
		public bool FillAfter { get; set; }
		public IInterpolator Interpolator { get; set; }

		public event EventHandler<AnimationStartEventArgs> AnimationStart;
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		internal void Run ()
		{
			AnimationStart?.Invoke (this, new AnimationStartEventArgs (this));
			AnimationEnd?.Invoke (this, new AnimationEndEventArgs (this));
		}

		public partial class AnimationStartEventArgs : EventArgs
		{
			public AnimationStartEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}

		public partial class AnimationEndEventArgs : EventArgs
		{
			public AnimationEndEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}
	}

	public partial class AlphaAnimation : Animation
	{
		public AlphaAnimation (float fromAlpha, float toAlpha) { }
	}

	public partial class ScaleAnimation : Animation
	{
		public ScaleAnimation (float fromX, float toX, float fromY, float toY) { }
		public ScaleAnimation (float fromX, float toX, float fromY, float toY, float pivotX, float pivotY) { }
		public ScaleAnimation (float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
	}
}
