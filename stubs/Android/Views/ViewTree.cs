// Stand-in for the rest of Android.Views the app calls: a view's geometry (Layout stores the frame and
// runs OnLayout/OnSizeChanged; minimum height, foreground), focus, tags, listeners, ViewTreeObserver, ViewPropertyAnimator (runs to
// its end at once), menus, SurfaceView, TextureView, WindowManager and the display's metrics.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android.Views
{
	public partial class View
	{
		ViewTreeObserver viewTreeObserver;
		readonly Dictionary<int, Java.Lang.Object> keyedTags = new Dictionary<int, Java.Lang.Object> ();

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public float ScaleX { get; set; } = 1;
		public float ScaleY { get; set; } = 1;
		public float Rotation { get; set; }
		public float PivotX { get; set; }
		public float PivotY { get; set; }
		public float Elevation { get; set; }
		public int MinimumHeight { get; private set; }
		public Android.Graphics.Drawables.Drawable Foreground { get; set; }
		public float TranslationZ { get; set; }
		public int ScrollX { get; set; }
		public int ScrollY { get; set; }
		public bool Activated { get; set; }
		public bool Selected { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public bool IsFocused { get; private set; }
		public bool HasFocus => IsFocused;
		public bool LongClickable { get; set; }
		public bool SoundEffectsEnabled { get; set; } = true;
		public bool HapticFeedbackEnabled { get; set; } = true;
		public string ContentDescription { get; set; }
		public Java.Lang.Object Tag { get; set; }
		public IViewParent Parent => ParentGroup;
		public View RootView { get { var v = this; while (v.ParentGroup != null) v = v.ParentGroup; return v; } }
		public Android.OS.IBinder WindowToken { get; } = new Android.OS.Binder ();
		public bool IsShown { get { for (var v = this; v != null; v = v.ParentGroup) if (v.Visibility != ViewStates.Visible) return false; return true; } }
		public bool IsAttachedToWindow { get; private set; }
		public ViewTreeObserver ViewTreeObserver => viewTreeObserver ??= new ViewTreeObserver (this);
		public Android.Views.TextAlignment TextAlignment { get; set; }
		public Android.Views.LayoutDirection LayoutDirection { get; set; }
		public SystemUiFlags SystemUiVisibility { get; set; }
		public Android.Views.Animations.Animation GetAnimation () => Animation;
		public int GetHashCodeForTests () => GetHashCode ();

		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public event EventHandler<KeyEventArgs> KeyPress;
		public event EventHandler<LayoutChangeEventArgs> LayoutChange;
		public event EventHandler<ScrollChangeEventArgs> ScrollChange;

		public float GetX () => Left + TranslationX;
		public float GetY () => Top + TranslationY;
		public void SetX (float x) { TranslationX = x - Left; }
		public void SetY (float y) { TranslationY = y - Top; }
		public float GetZ () => Elevation + TranslationZ;

		public void Layout (int l, int t, int r, int b)
		{
			int oldW = Width, oldH = Height;
			var changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l; Top = t; Right = r; Bottom = b;
			// Layout overwrites the measured size with the laid-out size here; on Android, layout
			// leaves the values set by measuring unchanged.
			MeasuredWidth = r - l; MeasuredHeight = b - t;
			if (changed && (oldW != Width || oldH != Height))
				OnSizeChanged (Width, Height, oldW, oldH);
			OnLayout (changed, l, t, r, b);
			// Fires on every call and passes the new bounds as the old ones as well, unlike
			// Android, whose layout-change listeners get the view's previous bounds.
			LayoutChange?.Invoke (this, new LayoutChangeEventArgs (l, t, r, b, l, t, r, b));
			viewTreeObserver?.DispatchGlobalLayout ();
		}

		// A view never laid out gets the size its layout params ask, else the screen's; answers whether it laid out.
		internal bool EnsureLaidOut ()
		{
			if (Width > 0 || Height > 0)
				return false;
			var p = LayoutParameters;
			int w = p != null && p.Width > 0 ? p.Width : Android.Util.DisplayMetrics.Device.WidthPixels;
			int h = p != null && p.Height > 0 ? p.Height : Android.Util.DisplayMetrics.Device.HeightPixels;
			Layout (0, 0, w, h);
			return true;
		}

		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension (MeasureSpec.GetSize (widthMeasureSpec), MeasureSpec.GetSize (heightMeasureSpec));
		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }
		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }
		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh) { }
		protected virtual void OnDraw (Canvas canvas) { }
		/// <summary>
		/// Only OnDraw runs here. Android's Draw also draws the background and foreground, and
		/// calls DispatchDraw for the children.
		/// </summary>
		public virtual void Draw (Canvas canvas) => OnDraw (canvas);
		protected virtual void DispatchDraw (Canvas canvas) { }
		protected virtual void OnAttachedToWindow () { }
		protected virtual void OnDetachedFromWindow () { }
		protected virtual void OnFinishInflate () { }
		protected virtual void OnVisibilityChanged (View changedView, ViewStates visibility) { }
		public virtual void OnWindowFocusChanged (bool hasWindowFocus) { }
		public virtual bool DispatchTouchEvent (MotionEvent e) => OnTouchEventWithListeners (e);
		public void Invalidate () { }
		public void PostInvalidate () { }
		/// <summary>
		/// Queues nothing in this stub. On Android, RequestLayout schedules a new measure and
		/// layout pass. Here a pass happens only through Layout or EnsureLaidOut.
		/// </summary>
		public void RequestLayout () { }
		public void ForceLayout () { }
		public void BringToFront () { }
		public void SetWillNotDraw (bool willNotDraw) { }
		public void SetLayerType (LayerType layerType, Paint paint) { }
		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
		public void SetPaddingRelative (int start, int top, int end, int bottom) => SetPadding (start, top, end, bottom);
		public void SetMinimumHeight (int minHeight) { MinimumHeight = minHeight; }
		public virtual void SetBackgroundColor (Color color) { Background = new Android.Graphics.Drawables.ColorDrawable (color); }
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable background) { Background = background; }
		public void SetOnClickListener (IOnClickListener l) { if (l != null) Click += (s, e) => l.OnClick (this); }
		public void SetOnTouchListener (IOnTouchListener l) { if (l != null) Touch += (s, e) => e.Handled = l.OnTouch (this, e.Event); }
		public void SetOnLongClickListener (IOnLongClickListener l) { if (l != null) LongClick += (s, e) => e.Handled = l.OnLongClick (this); }
		readonly List<IOnAttachStateChangeListener> attachListeners = new List<IOnAttachStateChangeListener> ();
		public void AddOnAttachStateChangeListener (IOnAttachStateChangeListener listener) => attachListeners.Add (listener);
		public void RemoveOnAttachStateChangeListener (IOnAttachStateChangeListener listener) => attachListeners.Remove (listener);
		public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;
		public event EventHandler<ViewDetachedFromWindowEventArgs> ViewDetachedFromWindow;

		// The view (and its subtree) joins or leaves a shown window: an activity's content once it resumes.
		internal virtual void DispatchAttached (bool attached)
		{
			if (IsAttachedToWindow == attached)
				return;
			IsAttachedToWindow = attached;
			if (attached) {
				OnAttachedToWindow ();
				foreach (var l in attachListeners.ToArray ())
					l.OnViewAttachedToWindow (this);
				ViewAttachedToWindow?.Invoke (this, new ViewAttachedToWindowEventArgs (this));
			} else {
				OnDetachedFromWindow ();
				foreach (var l in attachListeners.ToArray ())
					l.OnViewDetachedFromWindow (this);
				ViewDetachedFromWindow?.Invoke (this, new ViewDetachedFromWindowEventArgs (this));
			}
		}

		public partial class ViewAttachedToWindowEventArgs : EventArgs
		{
			public ViewAttachedToWindowEventArgs (View attachedView) { AttachedView = attachedView; }
			public View AttachedView { get; }
		}

		public partial class ViewDetachedFromWindowEventArgs : EventArgs
		{
			public ViewDetachedFromWindowEventArgs (View detachedView) { DetachedView = detachedView; }
			public View DetachedView { get; }
		}
		public Java.Lang.Object GetTag (int key) => keyedTags.TryGetValue (key, out var v) ? v : null;
		public void SetTag (int key, Java.Lang.Object tag) { keyedTags [key] = tag; }
		public View FindViewById (int id) => FindViewTraversal (id);
		public View FindViewWithTag (Java.Lang.Object tag) => Equals (Tag, tag) ? this : null;

		/// <summary>
		/// Always succeeds and never takes focus from another view. Android returns false for a
		/// view that is not focusable or not visible, and moves focus away from the view that had
		/// it.
		/// </summary>
		public bool RequestFocus () { IsFocused = true; FocusChange?.Invoke (this, new FocusChangeEventArgs (true)); return true; }
		public virtual void ClearFocus () { if (!IsFocused) return; IsFocused = false; FocusChange?.Invoke (this, new FocusChangeEventArgs (false)); }
		public bool PerformLongClick () { var e = new LongClickEventArgs (true); LongClick?.Invoke (this, e); return LongClick != null && e.Handled; }
		public bool PerformHapticFeedback (FeedbackConstants feedbackConstant) => true;
		public void PlaySoundEffect (SoundEffects soundConstant) { }
		public bool Post (Action action) { Android.OS.Looper.MainLooper.Post (action, 0); return true; }
		public bool PostDelayed (Action action, long delayMillis) { Android.OS.Looper.MainLooper.Post (action, delayMillis); return true; }
		/// <summary>
		/// Does nothing, so an action already given to Post or PostDelayed still runs. On Android,
		/// RemoveCallbacks takes it off the queue.
		/// </summary>
		public bool RemoveCallbacks (Action action) => true;

		// The view's Touch handlers get the event: true when one takes it (the device's finger asks this alone).
		internal bool TouchTaken (MotionEvent e)
		{
			if (Touch == null)
				return false;
			var args = new TouchEventArgs (true, e);
			Touch (this, args);
			return args.Handled;
		}

		internal bool OnTouchEventWithListeners (MotionEvent e) => TouchTaken (e) || OnTouchEvent (e);

		internal bool DispatchKey (KeyEvent e)
		{
			var args = new KeyEventArgs (false, e.KeyCode, e);
			KeyPress?.Invoke (this, args);
			return args.Handled;
		}

		public void GetLocationInWindow (int [] outLocation) => GetLocationOnScreen (outLocation);

		public void GetLocationOnScreen (int [] outLocation)
		{
			float x = 0, y = 0;
			for (var v = this; v != null; v = v.ParentGroup) {
				// Subtracts every view's scroll, this view's own included, and ignores scale and
				// rotation. Android subtracts only the ancestors' scroll and maps the point
				// through each view's transform.
				x += v.GetX () - v.ScrollX;
				y += v.GetY () - v.ScrollY;
			}
			outLocation [0] = (int) x;
			outLocation [1] = (int) y;
		}

		public bool GetGlobalVisibleRect (Rect r) { var l = new int [2]; GetLocationOnScreen (l); r.Set (l [0], l [1], l [0] + Width, l [1] + Height); return IsShown; }
		public void GetHitRect (Rect outRect) => outRect.Set (Left, Top, Right, Bottom);
		public void GetDrawingRect (Rect outRect) => outRect.Set (ScrollX, ScrollY, ScrollX + Width, ScrollY + Height);
		/// <summary>
		/// Raises no ScrollChange event. On Android, a scroll that moves the view notifies its
		/// scroll-change listener.
		/// </summary>
		public void ScrollTo (int x, int y) { ScrollX = x; ScrollY = y; }
		public void ScrollBy (int x, int y) => ScrollTo (ScrollX + x, ScrollY + y);

		ViewPropertyAnimator animator;
		public ViewPropertyAnimator Animate () => animator ??= new ViewPropertyAnimator (this);
		public void ClearAnimation () { Animation = null; }

		public static int GenerateViewId () => System.Threading.Interlocked.Increment (ref lastGeneratedId);
		static int lastGeneratedId = 0x00100000;

		public partial interface IOnClickListener : IJavaObject { void OnClick (View v); }
		public partial interface IOnTouchListener : IJavaObject { bool OnTouch (View v, MotionEvent e); }
		public partial interface IOnLongClickListener : IJavaObject { bool OnLongClick (View v); }
		public partial interface IOnFocusChangeListener : IJavaObject { void OnFocusChange (View v, bool hasFocus); }
		public partial interface IOnLayoutChangeListener : IJavaObject { void OnLayoutChange (View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom); }
		public partial interface IOnAttachStateChangeListener : IJavaObject
		{
			void OnViewAttachedToWindow (View attachedView);
			void OnViewDetachedFromWindow (View detachedView);
		}

		public partial class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public partial class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public partial class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; }
			public bool HasFocus { get; }
		}

		public partial class KeyEventArgs : EventArgs
		{
			public KeyEventArgs (bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
			public bool Handled { get; set; }
			public Keycode KeyCode { get; }
			public KeyEvent Event { get; }
		}

		public partial class LayoutChangeEventArgs : EventArgs
		{
			public LayoutChangeEventArgs (int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
			{
				Left = left; Top = top; Right = right; Bottom = bottom; OldLeft = oldLeft; OldTop = oldTop; OldRight = oldRight; OldBottom = oldBottom;
			}
			public int Left { get; }
			public int Top { get; }
			public int Right { get; }
			public int Bottom { get; }
			public int OldLeft { get; }
			public int OldTop { get; }
			public int OldRight { get; }
			public int OldBottom { get; }
		}

		public partial class ScrollChangeEventArgs : EventArgs
		{
			public ScrollChangeEventArgs (int scrollX, int scrollY, int oldScrollX, int oldScrollY) { ScrollX = scrollX; ScrollY = scrollY; OldScrollX = oldScrollX; OldScrollY = oldScrollY; }
			public int ScrollX { get; }
			public int ScrollY { get; }
			public int OldScrollX { get; }
			public int OldScrollY { get; }
		}

		public static partial class MeasureSpec
		{
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int) mode;
			public static int GetSize (int measureSpec) => measureSpec & 0x3fffffff;
			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & unchecked ((int) 0xc0000000));
		}
	}

	public partial interface IViewParent : IJavaObject
	{
		void RequestDisallowInterceptTouchEvent (bool disallowIntercept);
	}

	public abstract partial class ViewGroup : IViewParent
	{
		public bool ClipChildren { get; private set; } = true;
		public bool ClipToPadding { get; private set; } = true;
		public DescendantFocusability DescendantFocusability { get; set; }
		public bool MotionEventSplittingEnabled { get; set; }

		public virtual void AddView (View child, int index)
		{
			AddView (child);
			// An index past the end appends silently here, where Android throws
			// IndexOutOfBoundsException. With a list of 3 children after the add, index 1 moves
			// the child to position 1, while 2 and 5 both leave it last.
			if (index >= 0 && index < children.Count - 1) {
				children.Remove (child);
				children.Insert (index, child);
			}
		}

		public virtual void AddView (View child, LayoutParams @params) { child.LayoutParameters = @params; AddView (child); }
		public virtual void AddView (View child, int index, LayoutParams @params) { child.LayoutParameters = @params; AddView (child, index); }
		public virtual void AddView (View child, int width, int height) => AddView (child, new LayoutParams (width, height));
		public virtual void RemoveView (View view)
		{
			if (view == null || !children.Remove (view))
				return;
			view.ParentGroup = null;
			view.DispatchAttached (false);
		}

		internal override void DispatchAttached (bool attached)
		{
			base.DispatchAttached (attached);
			foreach (var c in children.ToArray ())
				c.DispatchAttached (attached);
		}
		public virtual void RemoveViewAt (int index) => RemoveView (GetChildAt (index));
		public virtual void RemoveAllViews ()
		{
			var old = children.ToArray ();
			children.Clear ();
			foreach (var c in old) {
				c.ParentGroup = null;
				c.DispatchAttached (false);
			}
		}
		public void RemoveAllViewsInLayout () => RemoveAllViews ();
		public int IndexOfChild (View child) => children.IndexOf (child);
		public void SetClipChildren (bool clipChildren) { ClipChildren = clipChildren; }
		public void SetClipToPadding (bool clipToPadding) { ClipToPadding = clipToPadding; }
		public virtual void RequestDisallowInterceptTouchEvent (bool disallowIntercept) { }
		public void BringChildToFront (View child) { if (children.Remove (child)) children.Add (child); }

		public partial class LayoutParams
		{
			public const int FillParent = -1;
			public const int WrapContent = -2;
			public LayoutParams (LayoutParams source) : this (source.Width, source.Height) { }
			/// <summary>
			/// Ignores the attribute set and always gives WrapContent for both sides. Android reads
			/// layout_width and layout_height from the attributes.
			/// </summary>
			public LayoutParams (Context c, Android.Util.IAttributeSet attrs) : this (WrapContent, WrapContent) { }
		}

		public partial class MarginLayoutParams
		{
			public MarginLayoutParams (LayoutParams source) : base (source) { }
			public MarginLayoutParams (Context c, Android.Util.IAttributeSet attrs) : base (c, attrs) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			/// <summary>
			/// Start and end always map to left and right here. On Android they swap for a
			/// right-to-left layout direction.
			/// </summary>
			public int MarginStart { get => LeftMargin; set => LeftMargin = value; }
			public int MarginEnd { get => RightMargin; set => RightMargin = value; }
			public void SetMargins (int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}

	public enum DescendantFocusability { BeforeDescendants = 0x20000, AfterDescendants = 0x40000, BlockDescendants = 0x60000 }
	public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked ((int) 0x80000000) }
	public enum LayerType { None = 0, Software = 1, Hardware = 2 }
	public enum FeedbackConstants { LongPress = 0, VirtualKey = 1, KeyboardTap = 3 }
	public enum SoundEffects { Click = 0 }
	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }
	public enum LayoutDirection { Ltr = 0, Rtl = 1, Inherit = 2, Locale = 3 }

	[Flags]
	public enum SystemUiFlags
	{
		Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 0x100,
		LayoutHideNavigation = 0x200, LayoutFullscreen = 0x400, Immersive = 0x800, ImmersiveSticky = 0x1000, LightStatusBar = 0x2000,
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Center = 17, Top = 48, Bottom = 80,
		FillVertical = 112, FillHorizontal = 7, Fill = 119, Start = 8388611, End = 8388613,
	}

	public enum Keycode { Unknown = 0, Back = 4, Del = 67, Enter = 66, Search = 84, Menu = 82 }
	public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }

	public partial class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
	}

	public partial class ViewTreeObserver : Java.Lang.Object
	{
		readonly List<IOnGlobalLayoutListener> layoutListeners = new List<IOnGlobalLayoutListener> ();
		readonly View owner;
		EventHandler globalLayout;
		bool pending;
		internal ViewTreeObserver (View owner) { this.owner = owner; }
		public bool IsAlive => true;
		public event EventHandler<PreDrawEventArgs> PreDraw;
		public event EventHandler ScrollChanged;

		// A layout pass follows when a listener comes: the stand-in lays the view out (see View.EnsureLaidOut) and reports it.
		public event EventHandler GlobalLayout {
			add { globalLayout += value; SchedulePass (); }
			remove { globalLayout -= value; }
		}

		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener) { layoutListeners.Add (listener); SchedulePass (); }

		void SchedulePass ()
		{
			if (pending)
				return;
			pending = true;
			Android.OS.Looper.MainLooper.Post (() => {
				pending = false;
				if (!owner.EnsureLaidOut ())
					DispatchGlobalLayout ();
			}, 0);
		}
		public void RemoveOnGlobalLayoutListener (IOnGlobalLayoutListener victim) => layoutListeners.Remove (victim);
		public void RemoveGlobalOnLayoutListener (IOnGlobalLayoutListener victim) => layoutListeners.Remove (victim);
		/// <summary>
		/// Drops the listener, so OnPreDraw is never called. Android calls it before each frame is
		/// drawn.
		/// </summary>
		public void AddOnPreDrawListener (IOnPreDrawListener listener) { }
		public void RemoveOnPreDrawListener (IOnPreDrawListener victim) { }

		// The stand-in lays nothing out by itself; a layout pass (View.Layout) reports here.
		internal void DispatchGlobalLayout ()
		{
			foreach (var l in layoutListeners.ToArray ())
				l.OnGlobalLayout ();
			globalLayout?.Invoke (this, EventArgs.Empty);
		}

		public partial interface IOnGlobalLayoutListener : IJavaObject { void OnGlobalLayout (); }
		public partial interface IOnPreDrawListener : IJavaObject { bool OnPreDraw (); }

		public partial class PreDrawEventArgs : EventArgs
		{
			public PreDrawEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}
	}

	// Animates a view's properties; with no frame clock here the values are set at once when it starts.
	public partial class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		readonly List<Action> steps = new List<Action> ();
		Action startAction, endAction;
		Android.Animation.Animator.IAnimatorListener listener;
		bool scheduled;

		internal ViewPropertyAnimator (View view) { this.view = view; }

		public long Duration { get; private set; } = 300;
		public long StartDelay { get; private set; }

		ViewPropertyAnimator Step (Action a) { steps.Add (a); Schedule (); return this; }
		public ViewPropertyAnimator Alpha (float value) => Step (() => view.Alpha = value);
		public ViewPropertyAnimator AlphaBy (float value) => Step (() => view.Alpha += value);
		public ViewPropertyAnimator TranslationX (float value) => Step (() => view.TranslationX = value);
		public ViewPropertyAnimator TranslationY (float value) => Step (() => view.TranslationY = value);
		public ViewPropertyAnimator TranslationXBy (float value) => Step (() => view.TranslationX += value);
		public ViewPropertyAnimator TranslationYBy (float value) => Step (() => view.TranslationY += value);
		public ViewPropertyAnimator TranslationZ (float value) => Step (() => view.TranslationZ = value);
		public ViewPropertyAnimator X (float value) => Step (() => view.SetX (value));
		public ViewPropertyAnimator Y (float value) => Step (() => view.SetY (value));
		public ViewPropertyAnimator XBy (float value) => Step (() => view.SetX (view.GetX () + value));
		public ViewPropertyAnimator YBy (float value) => Step (() => view.SetY (view.GetY () + value));
		public ViewPropertyAnimator ScaleX (float value) => Step (() => view.ScaleX = value);
		public ViewPropertyAnimator ScaleY (float value) => Step (() => view.ScaleY = value);
		public ViewPropertyAnimator ScaleXBy (float value) => Step (() => view.ScaleX += value);
		public ViewPropertyAnimator ScaleYBy (float value) => Step (() => view.ScaleY += value);
		public ViewPropertyAnimator Rotation (float value) => Step (() => view.Rotation = value);
		public ViewPropertyAnimator RotationBy (float value) => Step (() => view.Rotation += value);
		public ViewPropertyAnimator SetDuration (long duration) { Duration = duration; return this; }
		public ViewPropertyAnimator SetStartDelay (long startDelay) { StartDelay = startDelay; return this; }
		/// <summary>
		/// The interpolator, like Duration and StartDelay, has no effect, since Run applies the
		/// final values in one step.
		/// </summary>
		public ViewPropertyAnimator SetInterpolator (Android.Animation.ITimeInterpolator interpolator) => this;
		public ViewPropertyAnimator SetListener (Android.Animation.Animator.IAnimatorListener listener) { this.listener = listener; return this; }
		public ViewPropertyAnimator WithStartAction (Java.Lang.IRunnable runnable) { startAction = runnable.Run; Schedule (); return this; }
		public ViewPropertyAnimator WithEndAction (Java.Lang.IRunnable runnable) { endAction = runnable.Run; Schedule (); return this; }
		public ViewPropertyAnimator WithLayer () => this;
		public ViewPropertyAnimator SetUpdateListener (Android.Animation.ValueAnimator.IAnimatorUpdateListener listener) => this;
		public void Start () => Run ();
		public void Cancel () { steps.Clear (); startAction = endAction = null; }

		void Schedule ()
		{
			if (scheduled)
				return;
			scheduled = true;
			Android.OS.Looper.MainLooper.Post (Run, 0);
		}

		void Run ()
		{
			scheduled = false;
			var (s, e, l) = (startAction, endAction, listener);
			var todo = steps.ToArray ();
			steps.Clear ();
			startAction = endAction = null;
			if (todo.Length == 0 && s == null && e == null)
				return;
			s?.Invoke ();
			// The listener gets null where Android passes the animator. On Cancel, the listener is
			// not told, unlike Android, which reports the cancel and the end.
			l?.OnAnimationStart (null);
			foreach (var step in todo)
				step ();
			l?.OnAnimationEnd (null);
			e?.Invoke ();
		}
	}

	public partial class ViewConfiguration : Java.Lang.Object
	{
		public ViewConfiguration () { }
		public static ViewConfiguration Get (Context context) => new ViewConfiguration ();
		public int ScaledTouchSlop => 8;
		public int ScaledFadingEdgeLength => 12;
		public int ScaledMinimumFlingVelocity => 50;
		public int ScaledMaximumFlingVelocity => 8000;
		public static int LongPressTimeout => 500;
		public static int TapTimeout => 100;
		public static int DoubleTapTimeout => 300;
	}

	public static partial class ViewAnimationUtils
	{
		// A circular reveal: a plain animator (the stand-in draws nothing), started by the caller.
		public static Android.Animation.Animator CreateCircularReveal (View view, int centerX, int centerY, float startRadius, float endRadius) => Android.Animation.ValueAnimator.OfFloat (startRadius, endRadius);
	}

	public partial interface IMenu : IJavaObject
	{
		IMenuItem FindItem (int id);
		IMenuItem Add (int groupId, int itemId, int order, string title);
		int Size ();
		IMenuItem GetItem (int index);
		void Clear ();
	}

	public partial interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
		string TitleFormatted { get; }
		IMenuItem SetVisible (bool visible);
		IMenuItem SetEnabled (bool enabled);
		IMenuItem SetTitle (string title);
		IMenuItem SetIcon (int iconRes);
		bool IsVisible { get; }
	}

	public partial class MenuInflater : Java.Lang.Object
	{
		public MenuInflater (Context context) { }
		/// <summary>
		/// Adds no items to the menu, unlike Android, which reads the menu resource into it.
		/// </summary>
		public void Inflate (int menuRes, IMenu menu) { }
	}

	public partial interface ISurfaceHolder : IJavaObject
	{
		Surface Surface { get; }
		void AddCallback (ISurfaceHolderCallback callback);
		void RemoveCallback (ISurfaceHolderCallback callback);
		void SetFixedSize (int width, int height);
		void SetFormat (Android.Graphics.Format format);
		void SetType (SurfaceType type);
		Rect SurfaceFrame { get; }
	}

	public enum SurfaceType { Normal = 0, PushBuffers = 3 }

	public partial interface ISurfaceHolderCallback : IJavaObject
	{
		void SurfaceChanged (ISurfaceHolder holder, Android.Graphics.Format format, int width, int height);
		void SurfaceCreated (ISurfaceHolder holder);
		void SurfaceDestroyed (ISurfaceHolder holder);
	}

	public partial interface ISurfaceHolderCallback2 : ISurfaceHolderCallback
	{
		void SurfaceRedrawNeeded (ISurfaceHolder holder);
	}

	public partial class Surface
	{
		public Surface (SurfaceTexture surfaceTexture) { Texture = surfaceTexture; }
		public bool IsValid => true;
	}

	// A drawing surface; the stand-in's holder tells its callbacks the surface exists once they register.
	public partial class SurfaceView : View
	{
		sealed class Holder_ : Java.Lang.Object, ISurfaceHolder
		{
			readonly List<ISurfaceHolderCallback> callbacks = new List<ISurfaceHolderCallback> ();
			public Surface Surface { get; } = new Surface ();
			public Rect SurfaceFrame { get; } = new Rect ();
			public void AddCallback (ISurfaceHolderCallback callback)
			{
				callbacks.Add (callback);
				// Only SurfaceCreated is ever called. Android then also calls SurfaceChanged with
				// the format and size, and calls SurfaceDestroyed when the surface goes away.
				Android.OS.Looper.MainLooper.Post (() => { if (callbacks.Contains (callback)) callback.SurfaceCreated (this); }, 0);
			}
			public void RemoveCallback (ISurfaceHolderCallback callback) => callbacks.Remove (callback);
			public void SetFixedSize (int width, int height) { SurfaceFrame.Set (0, 0, width, height); }
			public void SetFormat (Android.Graphics.Format format) { }
			public void SetType (SurfaceType type) { }
		}

		public SurfaceView (Context context) : base (context) { }
		public SurfaceView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public SurfaceView (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected SurfaceView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ISurfaceHolder Holder { get; } = new Holder_ ();
		public void SetZOrderOnTop (bool onTop) { }
		public void SetZOrderMediaOverlay (bool isMediaOverlay) { }
	}

	public partial class TextureView : View
	{
		public TextureView (Context context) : base (context) { }
		public TextureView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected TextureView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ISurfaceTextureListener SurfaceTextureListener { get; set; }
		public SurfaceTexture SurfaceTexture { get; set; }
		public bool IsAvailable => SurfaceTexture != null;
		public void SetTransform (Matrix transform) { }
		/// <summary>
		/// Gives a new blank bitmap of the asked size, not the texture's current content as Android
		/// does.
		/// </summary>
		public Bitmap GetBitmap (int width, int height) => Bitmap.CreateBitmap (width, height, Bitmap.Config.Argb8888);

		public partial interface ISurfaceTextureListener : IJavaObject
		{
			void OnSurfaceTextureAvailable (SurfaceTexture surface, int width, int height);
			bool OnSurfaceTextureDestroyed (SurfaceTexture surface);
			void OnSurfaceTextureSizeChanged (SurfaceTexture surface, int width, int height);
			void OnSurfaceTextureUpdated (SurfaceTexture surface);
		}
	}

	[Flags]
	public enum WindowManagerFlags
	{
		DimBehind = 0x2, NotFocusable = 0x8, NotTouchable = 0x10, KeepScreenOn = 0x80, LayoutNoLimits = 0x200, Fullscreen = 0x400,
		ForceNotFullscreen = 0x800, Secure = 0x2000, TranslucentStatus = 0x4000000, TranslucentNavigation = 0x8000000,
		DrawsSystemBarBackgrounds = unchecked ((int) 0x80000000),
	}

	public enum WindowFeatures { NoTitle = 1, ActionBar = 8, ActionBarOverlay = 9 }

	public partial class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams () : base (MatchParent, MatchParent) { }
		public WindowManagerFlags Flags { get; set; }
		public GravityFlags Gravity { get; set; }
		public float DimAmount { get; set; }
		public float ScreenBrightness { get; set; } = -1;
		public SoftInput SoftInputMode { get; set; }
		public int WindowAnimations { get; set; }
		public Android.Graphics.Format Format { get; set; }
		public string Title { get; set; }
		public int X { get; set; }
		public int Y { get; set; }
		public new int Width { get => base.Width; set => base.Width = value; }
		public new int Height { get => base.Height; set => base.Height = value; }
	}

	public partial interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	public partial class Display : Java.Lang.Object
	{
		internal Display () { }
		public int Width => Android.Util.DisplayMetrics.Device.WidthPixels;
		public int Height => Android.Util.DisplayMetrics.Device.HeightPixels;
		public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;
		public void GetSize (Point outSize) { outSize.X = Width; outSize.Y = Height; }
		/// <summary>
		/// Same as GetSize here. On Android, the real size also counts the area taken by system
		/// bars.
		/// </summary>
		public void GetRealSize (Point outSize) => GetSize (outSize);
		public void GetMetrics (Android.Util.DisplayMetrics outMetrics) => outMetrics.SetTo (Android.Util.DisplayMetrics.Device);
		public void GetRealMetrics (Android.Util.DisplayMetrics outMetrics) => GetMetrics (outMetrics);
	}

	public enum SurfaceOrientation { Rotation0 = 0, Rotation90 = 1, Rotation180 = 2, Rotation270 = 3 }

	sealed partial class DeviceWindowManager : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display ();
	}
}

namespace Android.Util
{
	// The screen's metrics: the stand-in device is a 1080x1920 phone of density 1 (see Resources).
	public partial class DisplayMetrics : Java.Lang.Object
	{
		internal static readonly DisplayMetrics Device = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920 };
		public DisplayMetrics () { }
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public float Density { get; set; } = 1;
		public float ScaledDensity { get; set; } = 1;
		public Android.Util.DisplayMetricsDensity DensityDpi { get; set; } = DisplayMetricsDensity.Medium;
		public float Xdpi { get; set; } = 160;
		public float Ydpi { get; set; } = 160;
		/// <summary>
		/// Xdpi and Ydpi are not copied, unlike Android's SetTo. Because Display.GetMetrics copies
		/// through here, its target keeps its own values for those two fields.
		/// </summary>
		public void SetTo (DisplayMetrics o) { WidthPixels = o.WidthPixels; HeightPixels = o.HeightPixels; Density = o.Density; ScaledDensity = o.ScaledDensity; DensityDpi = o.DensityDpi; }
	}

	public enum DisplayMetricsDensity { Low = 120, Medium = 160, High = 240, Xhigh = 320, Xxhigh = 480, Xxxhigh = 640 }

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public partial class TypedValue : Java.Lang.Object
	{
		public TypedValue () { }
		public int Data { get; set; }
		public int ResourceId { get; set; }

		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch {
			ComplexUnitType.Dip => value * metrics.Density,
			ComplexUnitType.Sp => value * metrics.ScaledDensity,
			ComplexUnitType.Pt => value * metrics.Xdpi / 72,
			ComplexUnitType.In => value * metrics.Xdpi,
			ComplexUnitType.Mm => value * metrics.Xdpi / 25.4f,
			_ => value,
		};
	}

	public enum LogPriority { Verbose = 2, Debug = 3, Info = 4, Warn = 5, Error = 6 }

	// Android's log: written to standard error.
	public static partial class Log
	{
		/// <summary>
		/// Returns 0 where Android returns the number of bytes written.
		/// </summary>
		static int Write (string level, string tag, string msg) { Console.Error.WriteLine (level + "/" + tag + ": " + msg); return 0; }
		public static int Debug (string tag, string msg) => Write ("D", tag, msg);
		public static int Info (string tag, string msg) => Write ("I", tag, msg);
		public static int Warn (string tag, string msg) => Write ("W", tag, msg);
		public static int Error (string tag, string msg) => Write ("E", tag, msg);
		public static int Verbose (string tag, string msg) => Write ("V", tag, msg);
		public static int Wtf (string tag, string msg) => Write ("F", tag, msg);
		public static int Debug (string tag, string format, params object [] args) => Debug (tag, string.Format (format, args));
		public static int Info (string tag, string format, params object [] args) => Info (tag, string.Format (format, args));
		public static int Warn (string tag, string format, params object [] args) => Warn (tag, string.Format (format, args));
		public static int Error (string tag, string format, params object [] args) => Error (tag, string.Format (format, args));
		public static int Debug (string tag, Java.Lang.Throwable tr, string msg) => Debug (tag, msg + " " + tr);
		public static int Error (string tag, Java.Lang.Throwable tr, string msg) => Error (tag, msg + " " + tr);
		public static int Warn (string tag, Java.Lang.Throwable tr, string msg) => Warn (tag, msg + " " + tr);
	}
}
