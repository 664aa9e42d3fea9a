// Stand-in for the support library's layouts: design AppBarLayout and ConstraintLayout.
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
