// Stand-in for the Android members the feed screens call: the RecyclerView with its adapter, view
// holders and layout manager (the list asks its adapter for the views of its items when it is set
// or notified), click/attach listeners, the tab layout, the snackbar, the pull-to-refresh layout,
// the video surface and the media player's listeners, view animators, ViewCompat's position and
// padding setters, spans and shapes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;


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



namespace Android.Support.V7.App
{
	public partial class AppCompatActivity
	{
		public Android.Support.V7.Widget.Toolbar SupportToolbar { get; private set; }

		public void SetSupportActionBar (Android.Support.V7.Widget.Toolbar toolbar) { SupportToolbar = toolbar; toolbar.Title = LabelTitle; }
	}
}




namespace Android.Support.V4.View.Animation
{
	public partial class FastOutSlowInInterpolator : Java.Lang.Object, Android.Views.Animations.IInterpolator
	{
		/// <summary>
		/// Returns the input unchanged, so animations run at a linear pace; Android's interpolator
		/// applies an ease-in-out curve.
		/// </summary>
		public float GetInterpolation (float input) => input;
	}
}

namespace Android.Support.V4.View
{
	public static partial class ViewCompat
	{
		public static void SetElevation (Android.Views.View view, float elevation) { view.Elevation = elevation; }
		public static void SetX (Android.Views.View view, float value) => view.SetX (value);
		public static void SetY (Android.Views.View view, float value) => view.SetY (value);
		public static void SetPaddingRelative (Android.Views.View view, int start, int top, int end, int bottom) => view.SetPaddingRelative (start, top, end, bottom);
	}
}




namespace Android.Support.Graphics.Drawable
{
	public partial class VectorDrawableCompat : Android.Graphics.Drawables.Drawable
	{
		/// <summary>
		/// Ignores the resource id and theme and returns an empty drawable, where Android inflates
		/// the vector resource.
		/// </summary>
		public static VectorDrawableCompat Create (Android.Content.Res.Resources res, int resId, Android.Content.Res.Resources.Theme theme) => new VectorDrawableCompat ();
	}
}

namespace Android.Support.V4.Content.Res
{
	public static partial class ResourcesCompat
	{
		/// <summary>
		/// The theme is ignored; Android's ResourcesCompat resolves the color against it on API 23
		/// and later.
		/// </summary>
		public static int GetColor (Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetColor (id);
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

		/// <summary>
		/// Both scrolls jump at once and report idle straight after; Android's smooth scroll
		/// animates through the settling state first.
		/// </summary>
		public void ScrollToPosition (int position) => ScrolledTo (position);
		public void SmoothScrollToPosition (int position) => ScrolledTo (position);

		public void SmoothScrollBy (int dx, int dy)
		{
			// Only tells the listeners the distance; the items shown stay put, while Android moves
			// the content.
			foreach (var l in scrollListeners.ToArray ())
				l.OnScrolled (this, dx, dy);
		}

		void ScrolledTo (int position)
		{
			if (layoutManager != null)
				layoutManager.FirstVisiblePosition = Math.Max (0, position);
			Populate ();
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

		// Binds the shown items again: up to MaxShownItems from the first visible one (the list scrolled
		// as far as its items go).
		internal void Populate ()
		{
			if (adapter == null)
				return;
			// Android binds only the items that fit the list's size; here up to MaxShownItems are
			// bound, with the window pulled back to stay full: with 25 items and position 10
			// asked, items 5 to 24 are bound.
			var first = Math.Max (0, Math.Min (layoutManager?.FirstVisiblePosition ?? 0, adapter.ItemCount - MaxShownItems));
			var count = Math.Min (adapter.ItemCount - first, MaxShownItems);
			for (var index = 0; index < count; index++) {
				var position = first + index;
				var type = adapter.GetItemViewType (position);
				var holder = index < holders.Count ? holders [index] : null;
				if (holder == null || holder.ItemViewType != type) {
					if (holder != null) {
						adapter.OnViewDetachedFromWindow (holder);
						adapter.OnViewRecycled (holder);
					}
					holder = adapter.CreateViewHolder (this, type);
					if (index < holders.Count) {
						holders [index] = holder;
					} else {
						holders.Add (holder);
					}
					if (index < ChildCount)
						RemoveViewAt (index);
					AddView (holder.ItemView, index);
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
				RemoveViewAt (holders.Count);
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
			/// <summary>
			/// Each item notification rebinds the whole window like NotifyDataSetChanged, without
			/// animation; Android updates only the given positions.
			/// </summary>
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

		// Its first child is the tab strip, a view a tab, as Android's TabLayout holds it; a tap on a tab selects it.
		readonly Android.Widget.LinearLayout strip;

		public TabLayout (Context context) : this (context, null) { }
		public TabLayout (Context context, IAttributeSet attrs) : base (context, attrs) { AddView (strip = new Android.Widget.LinearLayout (context)); }

		public int TabCount => tabs.Count;
		int selectedTab;

		// The tab of the pager's current page.
		public int SelectedTabPosition {
			get => pager != null ? (int) ((dynamic) pager).CurrentItem : selectedTab;
			private set => selectedTab = value;
		}

		public Tab GetTabAt (int index) => index >= 0 && index < tabs.Count ? tabs [index] : null;

		/// <summary>
		/// Has no effect here; Android recolors the indicator.
		/// </summary>
		public void SetSelectedTabIndicatorColor (int color) { }

		// Where the indicator stands: a tab position and the offset towards the next.
		public float ScrollPosition { get; private set; }

		public void SetScrollPosition (int position, float positionOffset, bool updateSelectedText) { ScrollPosition = position + positionOffset; }

		// The pager's Adapter and CurrentItem are the support stand-in's (bound late,
		// so that this file does not depend on which ViewPager members are written where).
		public void SetupWithViewPager (Android.Support.V4.View.ViewPager viewPager)
		{
			pager = viewPager;
			tabs.Clear ();
			strip.RemoveAllViews ();
			if (viewPager == null)
				return;
			dynamic page = viewPager;
			int count = page.Adapter?.Count ?? 0;
			for (var i = 0; i < count; i++) {
				var tab = new Tab (this, i);
				tabs.Add (tab);
				var view = new Android.Widget.TextView (Context) { Text = page.Adapter.GetPageTitleFormatted (i)?.ToString () };
				view.Click += (s, e) => tab.Select ();
				strip.AddView (view);
			}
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
			// Uses the view itself when it is a group, else its direct parent; Android walks up to
			// the nearest CoordinatorLayout or the window's content view.
			var group = view as Android.Views.ViewGroup ?? view?.ParentGroup;
			return new Snackbar (group, text, duration);
		}

		/// <summary>
		/// The action text is dropped and no button is added, so the handler is never called;
		/// Android shows an action button that runs it.
		/// </summary>
		public Snackbar SetAction (string text, Action<Android.Views.View> clickHandler)
		{
			action = clickHandler;
			return this;
		}

		/// <summary>
		/// The bar stays until Dismiss whatever its Duration; Android hides short and long bars on
		/// a timer.
		/// </summary>
		public void Show ()
		{
			if (IsShown || parent == null)
				return;
			IsShown = true;
			parent.AddView (View);
			View.DispatchAttached (true);
		}

		public void Dismiss ()
		{
			if (!IsShown)
				return;
			IsShown = false;
			parent.RemoveView (View);
			View.DispatchAttached (false);
		}
	}
}








