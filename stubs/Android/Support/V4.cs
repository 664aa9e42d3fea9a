// Stand-in for the support library v4 (fragment paging, ViewPager, ActivityCompat and ContextCompat (permissions are granted), FileProvider, SwipeRefreshLayout).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Support.V4.App
{
	public partial class ActivityCompat
	{
		// The activity asks; the device grants (see Activity.RequestPermissions).
		public static void RequestPermissions (Android.App.Activity activity, string [] permissions, int requestCode) => activity.RequestPermissions (permissions, requestCode);
	}

	// Pages that are fragments: a page's fragment is made by GetItem and attached to the fragment
	// manager with the pager as its container; asking again for the same position gives the same fragment.
	public abstract partial class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		readonly Dictionary<int, Fragment> fragments = new Dictionary<int, Fragment> ();

		protected FragmentStatePagerAdapter (FragmentManager fm) { FragmentManager = fm; }

		internal FragmentManager FragmentManager { get; }

		public abstract Fragment GetItem (int position);

		public override Java.Lang.Object InstantiateItem (Android.Views.ViewGroup container, int position)
		{
			if (fragments.TryGetValue (position, out var existing))
				return existing;
			var fragment = GetItem (position);
			if (fragment == null)
				return null;
			fragments [position] = fragment;
			FragmentManager.Attach (fragment, container);
			return fragment;
		}

		internal override Android.Views.View PageView (Java.Lang.Object page) => (page as Fragment)?.View;
	}
}

namespace Android.Support.V4.View
{
	public abstract partial class PagerAdapter : Java.Lang.Object
	{
		internal ViewPager Pager { get; set; }

		public abstract int Count { get; }

		public virtual Java.Lang.Object InstantiateItem (Android.Views.ViewGroup container, int position) => null;

		public virtual void NotifyDataSetChanged () => Pager?.Populate ();

		// The view that shows a page made by InstantiateItem.
		internal virtual Android.Views.View PageView (Java.Lang.Object page) => page as Android.Views.View;
	}

	// Shows one page of its adapter at a time: the current page and its neighbours (OffscreenPageLimit)
	// are instantiated; finding a view by id and the screen look only into the current page.
	public partial class ViewPager : Android.Views.ViewGroup
	{
		public const int ScrollStateIdle = 0;
		public const int ScrollStateDragging = 1;
		public const int ScrollStateSettling = 2;

		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener> ();
		readonly Dictionary<int, Java.Lang.Object> pages = new Dictionary<int, Java.Lang.Object> ();
		PagerAdapter adapter;
		int currentItem;

		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewPager (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public int OffscreenPageLimit { get; set; } = 1;

		public PagerAdapter Adapter {
			get => adapter;
			set {
				if (adapter != null)
					adapter.Pager = null;
				adapter = value;
				pages.Clear ();
				currentItem = 0;
				if (adapter != null) {
					adapter.Pager = this;
					Populate ();
				}
			}
		}

		public int CurrentItem {
			get => currentItem;
			set => SetCurrentItem (value, true);
		}

		public void SetCurrentItem (int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count == 0)
				return;
			item = Math.Max (0, Math.Min (adapter.Count - 1, item));
			if (item == currentItem)
				return;
			if (smoothScroll)
				foreach (var l in listeners.ToArray ())
					l.OnPageScrollStateChanged (ScrollStateSettling);
			currentItem = item;
			Populate ();
			foreach (var l in listeners.ToArray ())
				l.OnPageSelected (item);
			PageSelected?.Invoke (this, new PageSelectedEventArgs (item));
			foreach (var l in listeners.ToArray ())
				l.OnPageScrolled (item, 0, 0);
			if (smoothScroll)
				foreach (var l in listeners.ToArray ())
					l.OnPageScrollStateChanged (ScrollStateIdle);
		}

		public void AddOnPageChangeListener (IOnPageChangeListener listener) => listeners.Add (listener);

		// Makes the pages around the current one.
		internal void Populate ()
		{
			if (adapter == null)
				return;
			var count = adapter.Count;
			var limit = Math.Max (1, OffscreenPageLimit);
			for (var i = Math.Max (0, currentItem - limit); i <= Math.Min (count - 1, currentItem + limit); i++)
				if (!pages.ContainsKey (i)) {
					var page = adapter.InstantiateItem (this, i);
					if (page != null)
						pages [i] = page;
				}
		}

		// The view of the page shown now.
		public Android.Views.View CurrentPageView => adapter != null && pages.TryGetValue (currentItem, out var page) ? adapter.PageView (page) : null;

		internal override Android.Views.View FindViewTraversal (int id)
		{
			if (id == Id)
				return this;
			return CurrentPageView?.FindViewTraversal (id);
		}

		public partial interface IOnPageChangeListener : Android.Runtime.IJavaObject
		{
			void OnPageScrollStateChanged (int state);
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected (int position);
		}

		public partial class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs (int position) { Position = position; }
			public int Position { get; }
		}
	}
}

namespace Android.Support.V4.Content
{
	public static partial class ContextCompat
	{
		public static int GetColor (Context context, int id) => context.GetColor (id);
		public static Android.Graphics.Drawables.Drawable GetDrawable (Context context, int id) => context.GetDrawable (id);
		public static Android.Content.PM.Permission CheckSelfPermission (Context context, string permission) => context.CheckSelfPermission (permission);
	}

	// Content URIs for the app's files: content://<authority>/root/<absolute path> (the provider shares the whole file system).
	public partial class FileProvider : Java.Lang.Object
	{
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file) =>
			Android.Net.Uri.Parse ("content://" + authority + "/root" + file.AbsolutePath);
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
