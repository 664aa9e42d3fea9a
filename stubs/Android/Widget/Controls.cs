// Stand-in for the rest of Android.Widget the app calls: TextView's styling and spanned text, EditText's
// selection and input type, ImageView's image, buttons (ImageButton, CompoundButton, CheckBox, Switch:
// a tap toggles Checked and raises CheckedChange), ProgressBar/SeekBar values, scroll views, VideoView
// (plays nothing: it reports prepared and, when started, completion), the layouts' parameters,
// PopupWindow, and Toast (shown on the stand-in device: see Toast.Shown).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public partial class TextView
	{
		Java.Lang.ICharSequence formatted;

		public Color CurrentTextColor { get; private set; } = new Color (unchecked ((int) 0xff000000));
		public float TextSize { get; set; } = 14;
		public Typeface Typeface { get; set; }
		public TypefaceStyle TypefaceStyle { get; private set; }
		public float LetterSpacing { get; set; }
		public GravityFlags Gravity { get; set; }
		public string Hint { get; set; }
		public int MaxLines { get; set; } = int.MaxValue;
		public bool AllCaps { get; private set; }
		public Android.Text.InputTypes InputType { get; set; }
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
		public Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }
		/// <summary>
		/// Counts newline-separated pieces of the text and ignores wrapping; Android counts
		/// laid-out lines, wrapped ones included, and gives 0 before layout.
		/// </summary>
		public int LineCount => Text.Split ('\n').Length;
		public Android.Text.TextPaint Paint { get; } = new Android.Text.TextPaint ();
		public int CompoundDrawablePadding { get; set; }
		public Color HighlightColor { get; set; }
		public ImeAction ImeOptions { get; set; }
		public Android.Text.IInputFilter [] GetFilters () => filters;
		Android.Text.IInputFilter [] filters = new Android.Text.IInputFilter [0];
		public void SetFilters (Android.Text.IInputFilter [] filters) { this.filters = filters; }

		public event EventHandler<EditorActionEventArgs> EditorAction;

		// The text with its spans, when it was set as a spanned sequence.
		public Java.Lang.ICharSequence TextFormatted {
			// Setting Text later leaves formatted in place, so this keeps returning the older
			// spanned sequence; on Android the getter reflects the text now shown.
			get => formatted ?? new Java.Lang.String (Text);
			set { Text = value?.ToString (); formatted = value; }
		}

		/// <summary>
		/// A fresh copy on each call, so edits to it never reach the view; Android returns the
		/// view's own Editable, or null when its text is not editable.
		/// </summary>
		public Android.Text.IEditable EditableText => new Android.Text.SpannableStringBuilder (Text);

		public void SetText (string text, BufferType type) { Text = text; }
		public void SetText (Java.Lang.ICharSequence text, BufferType type) { TextFormatted = text; }
		public void SetText (int resid) { Text = Context.GetString (resid); }
		public void SetText (char [] text, int start, int len) { Text = new string (text, start, len); }
		public void SetTextColor (Color color) { CurrentTextColor = color; }
		/// <summary>
		/// Keeps only the list's default color, whatever the view's state; Android applies the
		/// whole list and follows state changes.
		/// </summary>
		public void SetTextColor (Android.Content.Res.ColorStateList colors) { CurrentTextColor = new Color (colors.DefaultColor); }
		/// <summary>
		/// This and the other empty setters below (line spacing, shadow, compound drawables,
		/// horizontal scrolling, text appearance) ignore their arguments; Android applies them to
		/// the view.
		/// </summary>
		public void SetHintTextColor (Color color) { }
		public void SetTextSize (ComplexUnitType unit, float size) { TextSize = TypedValue.ApplyDimension (unit, size, DisplayMetrics.Device); }
		public void SetTypeface (Typeface tf, TypefaceStyle style) { Typeface = tf; TypefaceStyle = style; }
		public void SetTypeface (Typeface tf) { Typeface = tf; }
		public void SetAllCaps (bool allCaps) { AllCaps = allCaps; }
		/// <summary>
		/// Sets only the maximum; Android's setLines fixes the minimum line count too.
		/// </summary>
		public void SetLines (int lines) { MaxLines = lines; }
		public void SetMaxLines (int maxLines) { MaxLines = maxLines; }
		public void SetSingleLine () { MaxLines = 1; }
		public void SetSingleLine (bool singleLine) { MaxLines = singleLine ? 1 : int.MaxValue; }
		public void SetGravity (GravityFlags gravity) { Gravity = gravity; }
		public void SetLineSpacing (float add, float mult) { }
		public void SetShadowLayer (float radius, float dx, float dy, Color color) { }
		public void SetCompoundDrawablesWithIntrinsicBounds (int left, int top, int right, int bottom) { }
		public void SetCompoundDrawablesWithIntrinsicBounds (Android.Graphics.Drawables.Drawable left, Android.Graphics.Drawables.Drawable top, Android.Graphics.Drawables.Drawable right, Android.Graphics.Drawables.Drawable bottom) { }
		public void SetRawInputType (Android.Text.InputTypes type) { InputType = type; }
		public void SetHorizontallyScrolling (bool whether) { }
		public void SetTextAppearance (int resId) { }
		public void SetTextAppearance (Context context, int resId) { }
		public void Append (string text) { Text += text; }

		// The keyboard's action key (Done, Go, Send...): the stand-in device presses it through this.
		public void OnEditorAction (ImeAction actionCode) => EditorAction?.Invoke (this, new EditorActionEventArgs (true, actionCode, null));

		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

		public partial class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
			public bool Handled { get; set; }
			public ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}

		public partial interface IOnEditorActionListener : IJavaObject { bool OnEditorAction (TextView v, ImeAction actionId, KeyEvent e); }
	}

	public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7 }

	public partial class EditText
	{
		public int SelectionStart { get; private set; }
		public int SelectionEnd { get; private set; }
		public bool ShowSoftInputOnFocus { get; set; } = true;
		/// <summary>
		/// Clamps the index into the text; Android throws IndexOutOfBoundsException for an index
		/// outside it.
		/// </summary>
		public void SetSelection (int index) { SelectionStart = SelectionEnd = Math.Max (0, Math.Min (index, Text.Length)); }
		/// <summary>
		/// Stores start and stop unchecked; Android throws for a position outside the text.
		/// </summary>
		public void SetSelection (int start, int stop) { SelectionStart = start; SelectionEnd = stop; }
		public void SelectAll () => SetSelection (0, Text.Length);
	}

	public partial class AutoCompleteTextView : EditText
	{
		public AutoCompleteTextView (Context context) : base (context) { }
		public AutoCompleteTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public AutoCompleteTextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AutoCompleteTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int Threshold { get; set; }
		public IListAdapter Adapter { get; set; }
		public void SetAdapter (IListAdapter adapter) { Adapter = adapter; }
	}

	public partial class ImageView
	{
		public Android.Graphics.Drawables.Drawable Drawable => drawable ?? (bitmap != null ? new Android.Graphics.Drawables.BitmapDrawable (bitmap) : null);
		ScaleType scaleType = ScaleType.FitCenter;
		public ScaleType GetScaleType () => scaleType;
		public bool AdjustViewBounds { get; set; }
		internal int ImageResource { get; private set; }
		public void SetScaleType (ScaleType scaleType) { this.scaleType = scaleType; }
		public void SetImageResource (int resId) { ImageResource = resId; drawable = new Android.Graphics.Drawables.ResourceDrawable (resId); bitmap = null; }
		/// <summary>
		/// Only the URI's path is read, as a file; Android also resolves content and resource URIs.
		/// </summary>
		public void SetImageURI (Android.Net.Uri uri) { drawable = null; bitmap = BitmapFactory.DecodeFile (uri?.Path); }
		/// <summary>
		/// Color filters and the image matrix are ignored here; Android applies them when drawing.
		/// </summary>
		public void SetColorFilter (Color color) { }
		public void SetColorFilter (Color color, PorterDuff.Mode mode) { }
		public void ClearColorFilter () { }
		public void SetImageMatrix (Matrix matrix) { }

		public sealed partial class ScaleType : Java.Lang.Object
		{
			readonly string name;
			ScaleType (string name) { this.name = name; }
			public static ScaleType Center { get; } = new ScaleType ("CENTER");
			public static ScaleType CenterCrop { get; } = new ScaleType ("CENTER_CROP");
			public static ScaleType CenterInside { get; } = new ScaleType ("CENTER_INSIDE");
			public static ScaleType FitCenter { get; } = new ScaleType ("FIT_CENTER");
			public static ScaleType FitXy { get; } = new ScaleType ("FIT_XY");
			public static ScaleType FitStart { get; } = new ScaleType ("FIT_START");
			public static ScaleType FitEnd { get; } = new ScaleType ("FIT_END");
			public static ScaleType Matrix { get; } = new ScaleType ("MATRIX");
			public override string ToString () => name;
		}
	}

	public partial class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	// A two-state button: a tap toggles it.
	public abstract partial class CompoundButton : Button
	{
		bool isChecked;
		protected CompoundButton (Context context) : base (context) { }
		protected CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected CompoundButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		IOnCheckedChangeListener listener;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				listener?.OnCheckedChanged (this, value);
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public void SetOnCheckedChangeListener (IOnCheckedChangeListener listener) { this.listener = listener; }
		public virtual void Toggle () => Checked = !Checked;
		public void SetButtonDrawable (int resId) { }

		public override bool PerformClick ()
		{
			Toggle ();
			return base.PerformClick ();
		}

		public partial interface IOnCheckedChangeListener : IJavaObject { void OnCheckedChanged (CompoundButton buttonView, bool isChecked); }

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public partial class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CheckBox (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CheckBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class Switch : CompoundButton
	{
		public Switch (Context context) : base (context) { }
		public Switch (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Switch (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected Switch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public string TextOn { get; set; }
		public string TextOff { get; set; }
	}

	public partial class ToggleButton : CompoundButton
	{
		public ToggleButton (Context context) : base (context) { }
		public ToggleButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ToggleButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class ProgressBar
	{
		int progress;
		/// <summary>
		/// Lowering Max leaves a larger Progress as it is; Android's setMax clamps the progress
		/// down to the new maximum.
		/// </summary>
		public int Max { get; set; } = 100;
		public bool Indeterminate { get; set; }
		public int SecondaryProgress { get; set; }
		public Android.Graphics.Drawables.Drawable ProgressDrawable { get; set; }
		public Android.Graphics.Drawables.Drawable IndeterminateDrawable { get; set; }
		/// <summary>
		/// OnProgressSet runs even when the value is unchanged, so a SeekBar reports a change;
		/// Android skips its listener when the progress stays the same.
		/// </summary>
		public virtual int Progress { get => progress; set { progress = Math.Max (0, Math.Min (value, Max)); OnProgressSet (); } }
		/// <summary>
		/// The animate flag is ignored.
		/// </summary>
		public void SetProgress (int progress, bool animate) { Progress = progress; }
		public void IncrementProgressBy (int diff) { Progress += diff; }
		internal virtual void OnProgressSet () { }
	}

	public partial class SeekBar : ProgressBar
	{
		public SeekBar (Context context) : base (context) { }
		public SeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public SeekBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected SeekBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		IOnSeekBarChangeListener listener;
		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		public void SetOnSeekBarChangeListener (IOnSeekBarChangeListener l) { listener = l; }

		internal override void OnProgressSet ()
		{
			listener?.OnProgressChanged (this, Progress, false);
			ProgressChanged?.Invoke (this, new ProgressChangedEventArgs (this, Progress, false));
		}

		public partial interface IOnSeekBarChangeListener : IJavaObject
		{
			void OnProgressChanged (SeekBar seekBar, int progress, bool fromUser);
			void OnStartTrackingTouch (SeekBar seekBar);
			void OnStopTrackingTouch (SeekBar seekBar);
		}

		public partial class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs (SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
			public SeekBar SeekBar { get; }
			public int Progress { get; }
			public bool FromUser { get; }
		}
	}

	public partial class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public bool FillViewport { get; set; }
		/// <summary>
		/// Jumps straight to the position; Android animates the scroll.
		/// </summary>
		public void SmoothScrollTo (int x, int y) => ScrollTo (x, y);
		/// <summary>
		/// Does not scroll and always returns true; Android's fullScroll scrolls to the top or
		/// bottom of the content.
		/// </summary>
		public bool FullScroll (FocusSearchDirection direction) => true;
	}

	public partial class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView (Context context) : base (context) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected HorizontalScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public void SmoothScrollTo (int x, int y) => ScrollTo (x, y);
	}

	// Plays nothing: a set video reports prepared; a started one reports completion (its duration is 0).
	public partial class VideoView : SurfaceView
	{
		public VideoView (Context context) : base (context) { }
		public VideoView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public VideoView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected VideoView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler Prepared;
		public event EventHandler Completion;
		public event EventHandler<Android.Media.MediaPlayer.ErrorEventArgs> Error;
		public event EventHandler<Android.Media.MediaPlayer.InfoEventArgs> Info;

		internal Android.Net.Uri VideoUri { get; private set; }
		public bool IsPlaying { get; private set; }
		public int CurrentPosition { get; private set; }
		public int Duration => 0;
		public bool CanPause () => true;

		public void SetVideoURI (Android.Net.Uri uri) { VideoUri = uri; CurrentPosition = 0; Android.OS.Looper.MainLooper.Post (() => Prepared?.Invoke (this, EventArgs.Empty), 0); }
		public void SetVideoPath (string path) => SetVideoURI (Android.Net.Uri.Parse (path));
		public void SetMediaController (MediaController controller) { }
		/// <summary>
		/// Each call adds another handler instead of replacing the last, and the listener gets null
		/// for the MediaPlayer; Android keeps one listener and passes the player.
		/// </summary>
		public void SetOnPreparedListener (Android.Media.MediaPlayer.IOnPreparedListener l) { if (l != null) Prepared += (s, e) => l.OnPrepared (null); }
		public void SetOnCompletionListener (Android.Media.MediaPlayer.IOnCompletionListener l) { if (l != null) Completion += (s, e) => l.OnCompletion (null); }
		/// <summary>
		/// Error and info listeners are dropped, and the Error and Info events are never raised
		/// here.
		/// </summary>
		public void SetOnErrorListener (Android.Media.MediaPlayer.IOnErrorListener l) { }
		public void SetOnInfoListener (Android.Media.MediaPlayer.IOnInfoListener l) { }

		public void Start ()
		{
			if (VideoUri == null || IsPlaying)
				return;
			IsPlaying = true;
			Android.OS.Looper.MainLooper.Post (() => { if (!IsPlaying) return; IsPlaying = false; Completion?.Invoke (this, EventArgs.Empty); }, 0);
		}

		public void Pause () { IsPlaying = false; }
		public void Resume () { }
		public void SeekTo (int msec) { CurrentPosition = Math.Max (0, msec); }
		public void StopPlayback () { IsPlaying = false; VideoUri = null; }
	}

	public partial class MediaController : FrameLayout
	{
		public MediaController (Context context) : base (context) { }
		public MediaController (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected MediaController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public void SetAnchorView (View view) { }
	}

	public enum Orientation { Horizontal = 0, Vertical = 1 }

	public partial class LinearLayout
	{
		public Orientation Orientation { get; set; }
		public bool BaselineAligned { get; set; }
		public float WeightSum { get; set; }
		public void SetGravity (GravityFlags gravity) { }

		public new partial class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }
			public LayoutParams (Android.Views.ViewGroup.LayoutParams p) : base (p) { }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public partial class FrameLayout
	{
		public new partial class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, GravityFlags gravity) : base (width, height) { Gravity = gravity; }
			public LayoutParams (Android.Views.ViewGroup.LayoutParams p) : base (p) { }
			public GravityFlags Gravity { get; set; }
		}
	}

	public enum LayoutRules
	{
		LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8,
		AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15,
		StartOf = 16, EndOf = 17, AlignStart = 18, AlignEnd = 19, AlignParentStart = 20, AlignParentEnd = 21,
	}

	public partial class RelativeLayout
	{
		public void SetGravity (GravityFlags gravity) { }

		public new partial class LayoutParams
		{
			readonly Dictionary<LayoutRules, int> anchors = new Dictionary<LayoutRules, int> ();
			public LayoutParams (Android.Views.ViewGroup.LayoutParams p) : base (p) { }
			public void AddRule (LayoutRules verb, int subject) { rules.Add (verb); anchors [verb] = subject; }
			public void RemoveRule (LayoutRules verb) { rules.Remove (verb); anchors.Remove (verb); }
			public int [] GetRules () { var r = new int [22]; foreach (var v in rules) r [(int) v] = anchors.TryGetValue (v, out var s) ? s : -1; return r; }
		}
	}

	public partial class Space : Android.Views.View
	{
		public Space (Context context) : base (context) { }
		public Space (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected Space (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public enum ToastLength { Short = 0, Long = 1 }

	// A short message over the screen. The stand-in device lists the toasts shown (Toast.Shown, newest last).
	public partial class Toast : Java.Lang.Object
	{
		internal static readonly List<string> Shown = new List<string> ();
		readonly Context context;

		public Toast (Context context) { this.context = context; }
		public string Text { get; private set; }
		public ToastLength Duration { get; set; }
		public View View { get; set; }

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (context) { Text = text, Duration = duration };
		public static Toast MakeText (Context context, Java.Lang.ICharSequence text, ToastLength duration) => MakeText (context, text?.ToString (), duration);
		public static Toast MakeText (Context context, int resId, ToastLength duration) => MakeText (context, context.GetString (resId), duration);
		public void SetText (string s) { Text = s; }
		public void SetText (int resId) { Text = context.GetString (resId); }
		public void SetGravity (GravityFlags gravity, int xOffset, int yOffset) { }
		public void Show () { lock (Shown) Shown.Add (Text ?? (View as TextView)?.Text ?? string.Empty); }
		public void Cancel () { }
	}

	// A floating window with a content view; shown ones are listed for the stand-in device (PopupWindow.Showing).
	public partial class PopupWindow : Java.Lang.Object
	{
		internal static readonly List<PopupWindow> Showing = new List<PopupWindow> ();

		public PopupWindow () { }
		public PopupWindow (Context context) { }
		public PopupWindow (View contentView, int width, int height) : this (contentView, width, height, false) { }
		public PopupWindow (View contentView, int width, int height, bool focusable) { ContentView = contentView; Width = width; Height = height; Focusable = focusable; }

		public View ContentView { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public bool Focusable { get; set; }
		public bool OutsideTouchable { get; set; }
		public bool Touchable { get; set; } = true;
		public int AnimationStyle { get; set; }
		public float Elevation { get; set; }
		public bool IsShowing => Showing.Contains (this);
		public event EventHandler DismissEvent;

		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable background) { }
		/// <summary>
		/// Gravity and offsets are ignored; only whether the window is showing is recorded.
		/// </summary>
		public void ShowAtLocation (View parent, GravityFlags gravity, int x, int y) { if (!IsShowing) Showing.Add (this); }
		public void ShowAsDropDown (View anchor) => ShowAtLocation (anchor, GravityFlags.NoGravity, 0, 0);
		public void ShowAsDropDown (View anchor, int xoff, int yoff) => ShowAtLocation (anchor, GravityFlags.NoGravity, xoff, yoff);
		public void Update (int x, int y, int width, int height) { }
		public void Dismiss () { if (Showing.Remove (this)) DismissEvent?.Invoke (this, EventArgs.Empty); }
	}
}

namespace Android.Views
{
	public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }
}
