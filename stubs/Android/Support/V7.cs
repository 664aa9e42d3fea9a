// Stand-in for the support library v7 widgets: RecyclerView (and its scroll listener), AppCompatImageView, SearchView.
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
		public virtual void OnActionViewExpanded () { }
		public virtual void OnActionViewCollapsed () { }
	}
}
