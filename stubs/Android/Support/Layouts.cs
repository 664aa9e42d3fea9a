// Stand-in for the support library's layouts: design AppBarLayout, BottomSheetBehavior and ConstraintLayout.
using System;
using Android.Content;
using Android.Util;

namespace Android.Support.Design.Widget
{
	public partial class AppBarLayout : Android.Widget.LinearLayout
	{
		public AppBarLayout (Context context) : base (context) { }
		public AppBarLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace Android.Support.Constraints
{
	public partial class ConstraintLayout : Android.Views.ViewGroup
	{
		public ConstraintLayout (Context context) : base (context) { }
		public ConstraintLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ConstraintLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}

namespace Android.Support.Design.Widget
{
	// A bottom sheet's behaviour: hidden sheets leave the screen, expanded ones show.
	public partial class BottomSheetBehavior : Java.Lang.Object
	{
		public const int StateExpanded = 3;
		public const int StateCollapsed = 4;
		public const int StateHidden = 5;

		readonly Android.Views.View sheet;
		int state = StateCollapsed;

		BottomSheetBehavior (Android.Views.View sheet) { this.sheet = sheet; }

		/// <summary>
		/// Makes a new behaviour on each call; the support library's From returns the one set in
		/// the view's CoordinatorLayout parameters and throws if there is none.
		/// </summary>
		public static BottomSheetBehavior From (Android.Views.View view) => new BottomSheetBehavior (view);

		public int PeekHeight { get; set; }

		public int State {
			get => state;
			set {
				state = value;
				sheet.Visibility = value == StateHidden ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
			}
		}
	}
}

namespace Android.Support.Design.Internal
{
	// SongHomeActivity imports this namespace; nothing in it is called.
	public partial class BottomNavigationMenuView : Android.Views.ViewGroup
	{
		public BottomNavigationMenuView (Context context) : base (context) { }
	}
}
