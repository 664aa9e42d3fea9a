// Stand-in for the Android members the feed screens call: the RecyclerView with its adapter, view
// holders and layout manager (the list asks its adapter for the views of its items when it is set
// or notified), click/attach listeners, the tab layout, the snackbar, the pull-to-refresh layout,
// the video surface and the media player's listeners, view animators, spans and shapes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int Home = 0x0102002c;
			public const int Content = 0x01020002;
		}

		public partial class Style
		{
			public const int ThemeNoTitleBarFullScreen = 0x0103000a;
			public const int ThemeTranslucentNoTitleBar = 0x0103000f;
		}
	}
}

namespace Android.Support.Design
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int snackbar_text = 0x7f0f0001;
		}
	}
}

namespace Android.App
{
	public sealed partial class ActivityAttribute
	{
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
	}
}

namespace Android.App
{
	public partial class Activity
	{
		public virtual bool OnOptionsItemSelected (Android.Views.IMenuItem item) => false;

		// The task goes to the background: the activity stays as it is.
		public bool MoveTaskToBack (bool nonRoot) => true;

		// Adds a view over the activity's content.
		public void AddContentView (Android.Views.View view, Android.Views.ViewGroup.LayoutParams @params)
		{
			view.LayoutParameters = @params;
			Content?.AddView (view);
		}
	}

	public partial class Dialog
	{
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; private set; } = true;

		public void SetCancelable (bool flag) { Cancelable = flag; }
		public void Show () { IsShowing = true; }
		public void Hide () { IsShowing = false; }
		public void Dismiss () { IsShowing = false; }
	}
}

namespace Android.Support.V7.App
{
	public partial class AppCompatActivity
	{
		public Android.Support.V7.Widget.Toolbar SupportToolbar { get; private set; }

		public void SetSupportActionBar (Android.Support.V7.Widget.Toolbar toolbar) { SupportToolbar = toolbar; }
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3,
	}
}

namespace Android.Views
{
	public partial class View
	{
		IOnClickListener clickListener;
		readonly List<IOnAttachStateChangeListener> attachStateListeners = new List<IOnAttachStateChangeListener> ();
		float x, y;
		ViewPropertyAnimator animator;

		public partial interface IOnClickListener
		{
			void OnClick (View v);
		}

		public partial interface IOnAttachStateChangeListener
		{
			void OnViewAttachedToWindow (View attachedView);
			void OnViewDetachedFromWindow (View detachedView);
		}

		// The listener runs on a click, as the Click event's handlers do.
		public void SetOnClickListener (IOnClickListener l)
		{
			if (clickListener == null && l != null)
				Click += (sender, e) => clickListener?.OnClick (this);
			clickListener = l;
			Clickable = true;
		}

		public void AddOnAttachStateChangeListener (IOnAttachStateChangeListener listener) => attachStateListeners.Add (listener);

		internal void DispatchAttachedToWindow (bool attached)
		{
			foreach (var l in attachStateListeners.ToArray ()) {
				if (attached)
					l.OnViewAttachedToWindow (this);
				else
					l.OnViewDetachedFromWindow (this);
			}
		}

		public int Width => LayoutParameters?.Width > 0 ? LayoutParameters.Width : 0;
		public int Height => LayoutParameters?.Height > 0 ? LayoutParameters.Height : 0;
		public View RootView => ParentGroup?.RootView ?? this;
		public float Elevation { get; set; }
		public Android.Graphics.Drawables.Drawable Foreground { get; set; }
		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver ();

		public float GetX () => x;
		public float GetY () => y;
		public void SetX (float x) { this.x = x; }
		public void SetY (float y) { this.y = y; }

		public void SetBackgroundColor (Android.Graphics.Color color) { }

		public ViewPropertyAnimator Animate () => animator ??= new ViewPropertyAnimator (this);
	}

	public partial class Window
	{
		public void SetBackgroundDrawableResource (int resId) { }
	}

	public abstract partial class ViewGroup
	{
		protected virtual void OnLayout (bool changed, int l, int t, int r, int b) { }

		public virtual void RemoveView (View view)
		{
			if (children.Remove (view))
				view.ParentGroup = null;
		}

		public void RemoveAllViews ()
		{
			foreach (var child in children)
				child.ParentGroup = null;
			children.Clear ();
		}

		internal void RemoveChildAt (int index)
		{
			if (index >= 0 && index < children.Count)
				RemoveView (children [index]);
		}

		// Puts view at index, in place of the child there (or last).
		internal void ReplaceChildAt (int index, View view)
		{
			if (index >= 0 && index < children.Count) {
				children [index].ParentGroup = null;
				children [index] = view;
				view.ParentGroup = this;
			} else {
				AddView (view);
			}
		}

		public void SetClipToPadding (bool clipToPadding) { }
		public void SetClipChildren (bool clipChildren) { }
	}

	// Animates at once: the end values are set when it starts, then the end action runs.
	public partial class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		readonly List<Action> changes = new List<Action> ();
		Java.Lang.IRunnable endAction;

		internal ViewPropertyAnimator (View view) { this.view = view; }

		public ViewPropertyAnimator SetDuration (long duration) => this;
		public ViewPropertyAnimator SetInterpolator (Android.Animation.ITimeInterpolator interpolator) => this;
		public ViewPropertyAnimator Y (float value) { changes.Add (() => view.SetY (value)); return this; }
		public ViewPropertyAnimator Alpha (float value) { changes.Add (() => view.Alpha = value); return this; }
		public ViewPropertyAnimator TranslationY (float value) { changes.Add (() => view.TranslationY = value); return this; }
		public ViewPropertyAnimator WithEndAction (Java.Lang.IRunnable runnable) { endAction = runnable; return this; }

		public void Start ()
		{
			var run = changes.ToArray ();
			var end = endAction;
			changes.Clear ();
			endAction = null;
			foreach (var change in run)
				change ();
			end?.Run ();
		}
	}

	public partial class ViewTreeObserver : Java.Lang.Object
	{
		readonly List<IOnGlobalLayoutListener> globalLayoutListeners = new List<IOnGlobalLayoutListener> ();

		public partial interface IOnGlobalLayoutListener
		{
			void OnGlobalLayout ();
		}

		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener) => globalLayoutListeners.Add (listener);
		public void RemoveOnGlobalLayoutListener (IOnGlobalLayoutListener listener) => globalLayoutListeners.Remove (listener);
	}

	public partial interface IMenuItem
	{
		int ItemId { get; }
	}

	public partial interface ISurfaceHolderCallback
	{
		void SurfaceCreated (ISurfaceHolder holder);
		void SurfaceChanged (ISurfaceHolder holder, Android.Graphics.Format format, int width, int height);
		void SurfaceDestroyed (ISurfaceHolder holder);
	}

	public partial interface ISurfaceHolderCallback2 : ISurfaceHolderCallback
	{
		void SurfaceRedrawNeeded (ISurfaceHolder holder);
	}

	public partial interface ISurfaceHolder
	{
		Surface Surface { get; }
		void AddCallback (ISurfaceHolderCallback callback);
		void RemoveCallback (ISurfaceHolderCallback callback);
		void SetFixedSize (int width, int height);
	}

	// The surface of a video: its holder tells its callbacks that the surface exists once one is added.
	public partial class SurfaceView : View
	{
		public SurfaceView (Context context) : base (context) { Holder = new SurfaceHolder (); }
		public SurfaceView (Context context, IAttributeSet attrs) : base (context, attrs) { Holder = new SurfaceHolder (); }

		public ISurfaceHolder Holder { get; }

		sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
		{
			public Surface Surface { get; } = new Surface ();

			public void AddCallback (ISurfaceHolderCallback callback) => callback.SurfaceCreated (this);
			public void RemoveCallback (ISurfaceHolderCallback callback) { }
			public void SetFixedSize (int width, int height) { }
		}
	}
}

namespace Android.Views.Animations
{
	public partial class AccelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		public AccelerateInterpolator () { }
		public AccelerateInterpolator (float factor) { }
		public float GetInterpolation (float input) => input * input;
	}
}

namespace Android.Support.V4.View.Animation
{
	public partial class FastOutSlowInInterpolator : Java.Lang.Object, Android.Views.Animations.IInterpolator
	{
		public float GetInterpolation (float input) => input;
	}
}

namespace Android.Support.V4.View
{
	public static partial class ViewCompat
	{
		public static void SetElevation (Android.Views.View view, float elevation) { view.Elevation = elevation; }
	}
}

namespace Android.Graphics
{
	public enum Format
	{
		Unknown = 0,
		Rgba8888 = 1,
		Rgb565 = 4,
	}
}

namespace Android.Graphics.Drawables.Shapes
{
	public partial class Shape : Java.Lang.Object
	{
	}

	public partial class OvalShape : Shape
	{
	}
}

namespace Android.Graphics.Drawables
{
	public partial class ShapeDrawable : Drawable
	{
		public ShapeDrawable (Android.Graphics.Drawables.Shapes.Shape shape) { Shape = shape; }
		public Android.Graphics.Drawables.Shapes.Shape Shape { get; }
		public Android.Graphics.Paint Paint { get; } = new Android.Graphics.Paint ();
	}
}

namespace Android.Support.Graphics.Drawable
{
	public partial class VectorDrawableCompat : Android.Graphics.Drawables.Drawable
	{
		public static VectorDrawableCompat Create (Android.Content.Res.Resources res, int resId, Android.Content.Res.Resources.Theme theme) => new VectorDrawableCompat ();
	}
}

namespace Android.Support.V4.Content.Res
{
	public static partial class ResourcesCompat
	{
		public static int GetColor (Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetColor (id);
	}
}

namespace Android.Widget
{
	public partial class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}

namespace Android.Support.V7.Widget
{
	public partial class AppCompatImageButton : Android.Widget.ImageButton
	{
		public AppCompatImageButton (Context context) : base (context) { }
		public AppCompatImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public AppCompatImageButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	public partial class Toolbar : Android.Views.ViewGroup
	{
		public Toolbar (Context context) : base (context) { }
		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Toolbar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	public partial class CardView : Android.Widget.FrameLayout
	{
		public CardView (Context context) : base (context) { }
		public CardView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CardView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	// The list shows its adapter's items (up to MaxShownItems): it creates a holder for each item's
	// view type, binds it, and binds them again when the adapter is notified of a change.
	public partial class RecyclerView
	{
		public const int MaxShownItems = 20;

		public const int ScrollStateIdle = 0;
		public const int ScrollStateDragging = 1;
		public const int ScrollStateSettling = 2;

		Adapter adapter;
		LayoutManager layoutManager;
		readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener> ();
		readonly List<ViewHolder> holders = new List<ViewHolder> ();

		public Adapter GetAdapter () => adapter;

		public void SetAdapter (Adapter newAdapter)
		{
			adapter?.Detach (this);
			Clear ();
			adapter = newAdapter;
			adapter?.Attach (this);
			Populate ();
		}

		public LayoutManager GetLayoutManager () => layoutManager;

		public void SetLayoutManager (LayoutManager layout)
		{
			layoutManager = layout;
			if (layoutManager != null)
				layoutManager.RecyclerView = this;
		}

		public void AddOnScrollListener (OnScrollListener listener) => scrollListeners.Add (listener);
		public void RemoveOnScrollListener (OnScrollListener listener) => scrollListeners.Remove (listener);

		public void ScrollToPosition (int position) => ScrolledTo (position);
		public void SmoothScrollToPosition (int position) => ScrolledTo (position);

		public void SmoothScrollBy (int dx, int dy)
		{
			foreach (var l in scrollListeners.ToArray ())
				l.OnScrolled (this, dx, dy);
		}

		void ScrolledTo (int position)
		{
			if (layoutManager != null)
				layoutManager.FirstVisiblePosition = Math.Max (0, position);
			foreach (var l in scrollListeners.ToArray ()) {
				l.OnScrolled (this, 0, 0);
				l.OnScrollStateChanged (this, ScrollStateIdle);
			}
		}

		public ViewHolder FindViewHolderForAdapterPosition (int position) => holders.Find (h => h.AdapterPosition == position);

		void Clear ()
		{
			foreach (var h in holders)
				adapter?.OnViewDetachedFromWindow (h);
			holders.Clear ();
			RemoveAllViews ();
		}

		// Binds the shown items again; items beyond MaxShownItems are not shown.
		internal void Populate ()
		{
			if (adapter == null)
				return;
			var count = Math.Min (adapter.ItemCount, MaxShownItems);
			for (var position = 0; position < count; position++) {
				var type = adapter.GetItemViewType (position);
				var holder = position < holders.Count ? holders [position] : null;
				if (holder == null || holder.ItemViewType != type) {
					if (holder != null) {
						adapter.OnViewDetachedFromWindow (holder);
						adapter.OnViewRecycled (holder);
					}
					holder = adapter.CreateViewHolder (this, type);
					if (position < holders.Count) {
						holders [position] = holder;
					} else {
						holders.Add (holder);
					}
					ReplaceChildAt (position, holder.ItemView);
					adapter.OnBindViewHolder (holder, position);
					holder.AdapterPosition = position;
					adapter.OnViewAttachedToWindow (holder);
					continue;
				}
				holder.AdapterPosition = position;
				adapter.OnBindViewHolder (holder, position);
			}
			while (holders.Count > count) {
				var last = holders [holders.Count - 1];
				adapter.OnViewDetachedFromWindow (last);
				adapter.OnViewRecycled (last);
				holders.RemoveAt (holders.Count - 1);
				RemoveChildAt (holders.Count);
			}
		}

		public abstract partial class Adapter : Java.Lang.Object
		{
			readonly List<RecyclerView> lists = new List<RecyclerView> ();

			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (Android.Views.ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);

			public virtual int GetItemViewType (int position) => 0;
			public virtual long GetItemId (int position) => -1;
			public virtual void OnViewAttachedToWindow (Java.Lang.Object holder) { }
			public virtual void OnViewDetachedFromWindow (Java.Lang.Object holder) { }
			public virtual void OnViewRecycled (Java.Lang.Object holder) { }
			public virtual void OnAttachedToRecyclerView (RecyclerView recyclerView) { }
			public virtual void OnDetachedFromRecyclerView (RecyclerView recyclerView) { }

			internal ViewHolder CreateViewHolder (RecyclerView parent, int viewType)
			{
				var holder = OnCreateViewHolder (parent, viewType);
				holder.ItemViewType = viewType;
				return holder;
			}

			internal void Attach (RecyclerView list)
			{
				lists.Add (list);
				OnAttachedToRecyclerView (list);
			}

			internal void Detach (RecyclerView list)
			{
				lists.Remove (list);
				OnDetachedFromRecyclerView (list);
			}

			public void NotifyDataSetChanged () => Changed ();
			public void NotifyItemChanged (int position) => Changed ();
			public void NotifyItemInserted (int position) => Changed ();
			public void NotifyItemRemoved (int position) => Changed ();
			public void NotifyItemRangeChanged (int positionStart, int itemCount) => Changed ();
			public void NotifyItemRangeInserted (int positionStart, int itemCount) => Changed ();
			public void NotifyItemRangeRemoved (int positionStart, int itemCount) => Changed ();

			void Changed ()
			{
				foreach (var list in lists.ToArray ())
					list.Populate ();
			}
		}

		public abstract partial class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (Android.Views.View itemView) { ItemView = itemView; }

			public Android.Views.View ItemView { get; }
			public int ItemViewType { get; internal set; }
			public int AdapterPosition { get; internal set; } = -1;
			public int LayoutPosition => AdapterPosition;
		}

		public abstract partial class LayoutManager : Java.Lang.Object
		{
			internal RecyclerView RecyclerView { get; set; }
			internal int FirstVisiblePosition { get; set; }

			public int ChildCount => RecyclerView?.ChildCount ?? 0;
			public int ItemCount => RecyclerView?.GetAdapter ()?.ItemCount ?? 0;
		}
	}

	public partial class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Vertical = 1;
		public const int Horizontal = 0;

		public LinearLayoutManager (Context context) { }
		public LinearLayoutManager (Context context, int orientation, bool reverseLayout) { }

		public int FindFirstVisibleItemPosition () => ItemCount == 0 ? -1 : FirstVisiblePosition;
		public int FindFirstCompletelyVisibleItemPosition () => FindFirstVisibleItemPosition ();
		public int FindLastVisibleItemPosition () => ItemCount == 0 ? -1 : Math.Min (ItemCount, RecyclerView.MaxShownItems) - 1;
		public int FindLastCompletelyVisibleItemPosition () => FindLastVisibleItemPosition ();
	}
}

namespace Android.Support.V4.Widget
{
	public partial class SwipeRefreshLayout
	{
		IOnRefreshListener refreshListener;

		public partial interface IOnRefreshListener
		{
			void OnRefresh ();
		}

		public bool Refreshing { get; set; }

		public void SetOnRefreshListener (IOnRefreshListener listener) { refreshListener = listener; }

		// What a pull does: the layout shows it refreshes and tells its listener.
		public void PullToRefresh ()
		{
			Refreshing = true;
			refreshListener?.OnRefresh ();
		}
	}
}

namespace Android.Support.Design.Widget
{
	public partial class CoordinatorLayout : Android.Views.ViewGroup
	{
		public CoordinatorLayout (Context context) : base (context) { }
		public CoordinatorLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CoordinatorLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	// The tabs of a pager: one tab a page; selecting a tab shows its page; the selected tab is the page shown.
	public partial class TabLayout : Android.Widget.FrameLayout
	{
		readonly List<Tab> tabs = new List<Tab> ();
		Android.Support.V4.View.ViewPager pager;

		public TabLayout (Context context) : base (context) { }
		public TabLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int TabCount => tabs.Count;
		int selectedTab;

		// The tab of the pager's current page.
		public int SelectedTabPosition {
			get => pager != null ? (int) ((dynamic) pager).CurrentItem : selectedTab;
			private set => selectedTab = value;
		}

		public Tab GetTabAt (int index) => index >= 0 && index < tabs.Count ? tabs [index] : null;

		public void SetSelectedTabIndicatorColor (int color) { }

		// The pager's Adapter and CurrentItem are the support stand-in's (bound late,
		// so that this file does not depend on which ViewPager members are written where).
		public void SetupWithViewPager (Android.Support.V4.View.ViewPager viewPager)
		{
			pager = viewPager;
			tabs.Clear ();
			if (viewPager == null)
				return;
			dynamic page = viewPager;
			int count = page.Adapter?.Count ?? 0;
			for (var i = 0; i < count; i++)
				tabs.Add (new Tab (this, i));
		}

		public partial class Tab : Java.Lang.Object
		{
			readonly TabLayout parent;

			internal Tab (TabLayout parent, int position) { this.parent = parent; Position = position; }

			public int Position { get; }
			public int Icon { get; private set; }

			public Tab SetIcon (int resId) { Icon = resId; return this; }

			public void Select ()
			{
				parent.SelectedTabPosition = Position;
				if (parent.pager != null)
					((dynamic) parent.pager).CurrentItem = Position;
			}
		}
	}

	// A message at the bottom of a layout; its view holds the message text (Resource.Id.snackbar_text).
	public partial class Snackbar : Java.Lang.Object
	{
		public const int LengthIndefinite = -2;
		public const int LengthShort = -1;
		public const int LengthLong = 0;

		readonly Android.Views.ViewGroup parent;
		Action<Android.Views.View> action;

		Snackbar (Android.Views.ViewGroup parent, string text, int duration)
		{
			this.parent = parent;
			Duration = duration;
			var layout = new Android.Widget.LinearLayout (parent.Context) {
				LayoutParameters = new Android.Views.ViewGroup.LayoutParams (Android.Views.ViewGroup.LayoutParams.MatchParent, -2)
			};
			var message = new Android.Widget.TextView (parent.Context) { Id = Android.Support.Design.Resource.Id.snackbar_text, Text = text };
			layout.AddView (message);
			View = layout;
		}

		public Android.Views.View View { get; }
		public int Duration { get; }
		public bool IsShown { get; private set; }

		public static Snackbar Make (Android.Views.View view, string text, int duration)
		{
			var group = view as Android.Views.ViewGroup ?? view?.ParentGroup;
			return new Snackbar (group, text, duration);
		}

		public Snackbar SetAction (string text, Action<Android.Views.View> clickHandler)
		{
			action = clickHandler;
			return this;
		}

		public void Show ()
		{
			if (IsShown || parent == null)
				return;
			IsShown = true;
			parent.AddView (View);
			View.DispatchAttachedToWindow (true);
		}

		public void Dismiss ()
		{
			if (!IsShown)
				return;
			IsShown = false;
			parent.RemoveView (View);
			View.DispatchAttachedToWindow (false);
		}
	}
}

namespace Android.Media
{
	public enum MediaInfo
	{
		Unknown = 1,
		VideoRenderingStart = 3,
		BufferingStart = 701,
		BufferingEnd = 702,
	}

	public enum MediaError
	{
		Unknown = 1,
		ServerDied = 100,
	}

	// The device plays nothing: a player prepares at once, then plays until paused or stopped.
	public partial class MediaPlayer
	{
		IOnPreparedListener preparedListener;
		IOnBufferingUpdateListener bufferingListener;
		IOnErrorListener errorListener;
		IOnCompletionListener completionListener;
		IOnInfoListener infoListener;

		public partial interface IOnPreparedListener
		{
			void OnPrepared (MediaPlayer mp);
		}

		public partial interface IOnBufferingUpdateListener
		{
			void OnBufferingUpdate (MediaPlayer mp, int percent);
		}

		public partial interface IOnErrorListener
		{
			bool OnError (MediaPlayer mp, MediaError what, int extra);
		}

		public partial interface IOnCompletionListener
		{
			void OnCompletion (MediaPlayer mp);
		}

		public partial interface IOnInfoListener
		{
			bool OnInfo (MediaPlayer mp, MediaInfo what, int extra);
		}

		public bool Looping { get; set; }
		public int CurrentPosition { get; private set; }
		public int Duration => 0;

		public void SetOnPreparedListener (IOnPreparedListener listener) { preparedListener = listener; }
		public void SetOnBufferingUpdateListener (IOnBufferingUpdateListener listener) { bufferingListener = listener; }
		public void SetOnErrorListener (IOnErrorListener listener) { errorListener = listener; }
		public void SetOnCompletionListener (IOnCompletionListener listener) { completionListener = listener; }
		public void SetOnInfoListener (IOnInfoListener listener) { infoListener = listener; }

		public void SetSurface (Android.Views.Surface surface) { }
		public void SetDisplay (Android.Views.ISurfaceHolder holder) { }
		public void SetDataSource (Context context, Android.Net.Uri uri) => SetDataSource (uri?.ToString ());

		// Prepares on the UI loop, as a player tells its listener when it is ready.
		public void PrepareAsync ()
		{
			new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => {
				Prepare ();
				bufferingListener?.OnBufferingUpdate (this, 100);
				preparedListener?.OnPrepared (this);
			});
		}

		public void Pause () { IsPlaying = false; }
		public void SeekTo (int msec) { CurrentPosition = msec; }
		public void Reset () { Stop (); CurrentPosition = 0; }
	}
}

namespace Android.Text
{
	public partial class SpannableString : Java.Lang.Object
	{
		readonly string text;

		public SpannableString (string text) { this.text = text ?? string.Empty; }

		public int Length () => text.Length;
		public string SubSequence (int start, int end) => text.Substring (start, end - start);
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) { }
		public override string ToString () => text;
	}

	[Flags]
	public enum SpanTypes
	{
		ExclusiveExclusive = 33,
		InclusiveExclusive = 17,
	}
}

namespace Android.Text
{
	public partial class TextPaint : Android.Graphics.Paint
	{
		public bool UnderlineText { get; set; }
	}
}

namespace Android.Text.Style
{
	// A span of text that reacts to clicks.
	public abstract partial class ClickableSpan : Java.Lang.Object
	{
		public abstract void OnClick (Android.Views.View widget);
		public virtual void UpdateDrawState (Android.Text.TextPaint ds) { }
	}

	public partial class ForegroundColorSpan : Java.Lang.Object
	{
		public ForegroundColorSpan (Android.Graphics.Color color) { }
	}
}

namespace Android.InputMethodServices
{
	// The app imports this namespace; no member of it is called.
	public partial class InputMethodService : Java.Lang.Object
	{
	}
}

namespace Android.Hardware.Input
{
	// The app imports this namespace; no member of it is called.
	public partial class InputManager : Java.Lang.Object
	{
	}
}

namespace Java.Lang
{
	public partial interface IRunnable
	{
		void Run ();
	}

	public partial class Runnable : Java.Lang.Object, IRunnable
	{
		readonly Action action;

		public Runnable (Action action) { this.action = action; }

		public void Run () => action?.Invoke ();
	}
}

namespace Java.Text
{
	// The app imports this namespace; no member of it is called.
	public partial class SimpleDateFormat : Java.Lang.Object
	{
	}
}
