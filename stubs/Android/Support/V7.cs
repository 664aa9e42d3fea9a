// Stand-in for the support library v7 widgets: RecyclerView (and its scroll listener), AppCompatImageView, SearchView, GridLayout; v7 Palette.
using System;
using Android.Content;
using Android.Util;

namespace Android.Support.V7.Widget
{
	public partial class RecyclerView : Android.Views.ViewGroup
	{
		public RecyclerView (Context context) : base (context) { }
		public RecyclerView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public abstract partial class OnScrollListener : Java.Lang.Object
		{
			public virtual void OnScrolled (RecyclerView recyclerView, int dx, int dy) { }
			public virtual void OnScrollStateChanged (RecyclerView recyclerView, int newState) { }
		}
	}

	public partial class AppCompatImageView : Android.Widget.ImageView
	{
		public AppCompatImageView (Context context) : base (context) { }
		public AppCompatImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public partial class SearchView : Android.Widget.LinearLayout
	{
		public SearchView (Context context) : base (context) { }
		/// <summary>
		/// Empty here, as is OnActionViewCollapsed; the support SearchView opens and focuses its
		/// query field on expansion and clears and closes it on collapse.
		/// </summary>
		public virtual void OnActionViewExpanded () { }
		public virtual void OnActionViewCollapsed () { }
	}
}

namespace Android.Support.V7.Widget
{
	// A grid whose children say their row and column through their layout parameters.
	public partial class GridLayout : Android.Views.ViewGroup
	{
		public GridLayout (Context context) : base (context) { }
		public GridLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public static Spec InvokeSpec (int start) => new Spec (start, 1);
		public static Spec InvokeSpec (int start, int size) => new Spec (start, size);

		public partial class Spec : Java.Lang.Object
		{
			internal Spec (int start, int size) { Start = start; Size = size; }
			internal int Start { get; }
			internal int Size { get; }
		}

		public new partial class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			public LayoutParams (Spec rowSpec, Spec columnSpec) : base (WrapContent, WrapContent) { RowSpec = rowSpec; ColumnSpec = columnSpec; }
			public Spec RowSpec { get; set; }
			public Spec ColumnSpec { get; set; }
			public Android.Views.GravityFlags Gravity { get; private set; }
			public void SetGravity (Android.Views.GravityFlags gravity) { Gravity = gravity; }
		}
	}
}

namespace Android.Support.V7.Graphics
{
	// VisualTimeLineBar imports this namespace; nothing in it (Palette) is called.
	public partial class Palette : Java.Lang.Object
	{
	}
}
