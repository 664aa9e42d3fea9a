// Stand-in for the support library v4 (fragment paging, ViewPager, ContextCompat, SwipeRefreshLayout).
using System;
using Android.Content;
using Android.Util;

namespace Android.Support.V4.App
{
	public partial class FragmentManager : Java.Lang.Object
	{
	}

	public abstract partial class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		protected FragmentStatePagerAdapter (FragmentManager fm) { FragmentManager = fm; }

		internal FragmentManager FragmentManager { get; }

		public abstract Fragment GetItem (int position);
	}
}

namespace Android.Support.V4.View
{
	public abstract partial class PagerAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
	}

	public partial class ViewPager : Android.Views.ViewGroup
	{
		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewPager (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Support.V4.Content
{
	public static partial class ContextCompat
	{
		public static int GetColor (Context context, int id) => context.GetColor (id);
		public static Android.Graphics.Drawables.Drawable GetDrawable (Context context, int id) => context.GetDrawable (id);
	}
}

namespace Android.Support.V4.Graphics.Drawable
{
	// The app imports this namespace; no member of DrawableCompat is called yet.
	public static partial class DrawableCompat
	{
	}
}

namespace Android.Support.V4.Widget
{
	public partial class SwipeRefreshLayout : Android.Views.ViewGroup
	{
		public SwipeRefreshLayout (Context context) : base (context) { }
		public SwipeRefreshLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		internal int [] ColorSchemeResources { get; private set; } = new int [0];

		public void SetColorSchemeResources (params int [] colorResIds) { ColorSchemeResources = colorResIds; }
	}
}
