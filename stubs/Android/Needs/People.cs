// Stand-in for the support library pieces that the people and settings screens use: AppCompatTextView
// (the profile title) and MenuItemCompat's action-expand listener (the lists' search item); and for
// AbsListView's SetSelection, which scrolls a list so that the item is shown (the people lists load more at their end).
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
	public partial class AppCompatTextView : Android.Widget.TextView
	{
		public AppCompatTextView (Context context) : base (context) { }
		public AppCompatTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public AppCompatTextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}

namespace Android.Support.V4.View
{
	public partial class MenuItemCompat
	{
		public partial interface IOnActionExpandListener : Android.Runtime.IJavaObject
		{
			bool OnMenuItemActionCollapse (IMenuItem item);
			bool OnMenuItemActionExpand (IMenuItem item);
		}
	}
}

namespace Android.Support.V7.Widget.Helper
{
	// ProfileFeedAdapter imports this namespace; no member of it is called.
	public partial class ItemTouchHelper
	{
	}
}

namespace Android.Widget
{
	public abstract partial class AbsListView
	{
		int scrolledTo;
		internal override int FirstShown => Math.Max (0, Math.Min (scrolledTo, Count - VisibleItems));

		public override void SetSelection (int position)
		{
			scrolledTo = position;
			Populate ();
			base.SetSelection (position);
		}
	}
}
