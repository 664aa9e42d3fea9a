// Stand-in for the support library's Fragment, FragmentManager, FragmentActivity and AppCompatActivity.
// A fragment attaches to its activity's fragment manager (the pager adapters attach theirs) and
// follows the activity's lifecycle: OnCreate once the activity is created, OnCreateView (its view
// added to its container) and OnActivityCreated once the activity's OnCreate has returned, then
// OnStart/OnResume/OnPause/OnStop/OnDestroyView/OnDestroy as the activity passes them on.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
	public partial class Fragment : Java.Lang.Object
	{
		public Fragment () { }
		protected Fragment (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal FragmentManager.State State { get; set; }
		internal ViewGroup Container { get; set; }

		public FragmentActivity Activity { get; internal set; }
		public Android.Content.Context Context => Activity;
		/// <summary>
		/// When the fragment is not attached, this stub falls back to the application's resources,
		/// unlike the support library, which throws IllegalStateException.
		/// </summary>
		public Android.Content.Res.Resources Resources => (Activity ?? Android.App.Application.Context)?.Resources;
		public Android.Views.View View { get; private set; }
		public bool IsAdded => Activity != null;
		public Bundle Arguments { get; set; }

		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnActivityCreated (Bundle savedInstanceState) { }
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }

		internal void PerformCreateView ()
		{
			View = OnCreateView (Activity.LayoutInflater, Container, null);
			if (View != null && Container != null && View.ParentGroup == null)
				Container.AddView (View);
		}
	}

	// The fragments of one activity, moved along with the activity's state.
	public partial class FragmentManager : Java.Lang.Object
	{
		internal enum State { Initializing, Created, ActivityCreated, Started, Resumed }

		readonly List<Fragment> fragments = new List<Fragment> ();
		readonly FragmentActivity host;
		State state;

		internal FragmentManager (FragmentActivity host) { this.host = host; }

		// Adds a fragment whose view goes into container, and brings it to the activity's state.
		internal void Attach (Fragment fragment, ViewGroup container)
		{
			if (fragments.Contains (fragment))
				return;
			fragment.Activity = host;
			fragment.Container = container;
			fragments.Add (fragment);
			MoveTo (fragment, state);
		}

		internal void Dispatch (State target)
		{
			state = target;
			foreach (var f in fragments.ToArray ())
				MoveTo (f, target);
		}

		internal void DispatchDestroy ()
		{
			Dispatch (State.Created);
			foreach (var f in fragments.ToArray ()) {
				if (f.State >= State.ActivityCreated)
					f.OnDestroyView ();
				// This stub never calls OnDetach, never removes the view from its container and
				// never clears Activity, so IsAdded stays true; in the support library a destroyed
				// fragment is detached, and its Activity is null.
				f.OnDestroy ();
				f.State = State.Initializing;
			}
			fragments.Clear ();
			state = State.Initializing;
		}

		static void MoveTo (Fragment f, State target)
		{
			while (f.State < target) {
				switch (f.State + 1) {
				case State.Created:
					// Saved state is always null here, as on a first creation; the support library
					// passes the saved state when it restores a fragment.
					f.OnCreate (null);
					break;
				case State.ActivityCreated:
					f.PerformCreateView ();
					f.OnActivityCreated (null);
					break;
				case State.Started:
					f.OnStart ();
					break;
				case State.Resumed:
					f.OnResume ();
					break;
				}
				f.State++;
			}
			while (f.State > target && f.State > State.ActivityCreated) {
				if (f.State == State.Resumed)
					f.OnPause ();
				else
					f.OnStop ();
				f.State--;
			}
		}
	}

	public partial class FragmentActivity : Android.App.Activity
	{
		FragmentManager fragmentManager;

		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentManager SupportFragmentManager => fragmentManager ??= new FragmentManager (this);

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			SupportFragmentManager.Dispatch (FragmentManager.State.Created);
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			SupportFragmentManager.Dispatch (FragmentManager.State.ActivityCreated);
			SupportFragmentManager.Dispatch (FragmentManager.State.Started);
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			SupportFragmentManager.Dispatch (FragmentManager.State.Resumed);
		}

		protected override void OnPause ()
		{
			SupportFragmentManager.Dispatch (FragmentManager.State.Started);
			base.OnPause ();
		}

		protected override void OnStop ()
		{
			SupportFragmentManager.Dispatch (FragmentManager.State.ActivityCreated);
			base.OnStop ();
		}

		protected override void OnDestroy ()
		{
			SupportFragmentManager.DispatchDestroy ();
			base.OnDestroy ();
		}
	}
}

namespace Android.Support.V7.App
{
	public partial class AppCompatActivity : Android.Support.V4.App.FragmentActivity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Support.V4.App
{
	// A fragment that shows a list: its ListView is the first one in its view (a plain ListView when
	// the fragment makes no view of its own); ListAdapter is that list's adapter.
	public partial class ListFragment : Fragment
	{
		Android.Widget.ListView listView;
		Android.Widget.IListAdapter pendingAdapter;

		public ListFragment () { }

		public override Android.Views.View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState) =>
			new Android.Widget.ListView (Activity);

		/// <summary>
		/// Before any view exists this gives null, where the support library throws
		/// IllegalStateException. This stub also takes the first ListView it finds, not the one
		/// with the list id.
		/// </summary>
		public Android.Widget.ListView ListView {
			get {
				if (listView == null && (listView = FindList (View)) != null && pendingAdapter != null)
					listView.Adapter = pendingAdapter;
				return listView;
			}
		}

		public Android.Widget.IListAdapter ListAdapter {
			get => ListView?.Adapter ?? pendingAdapter;
			set {
				pendingAdapter = value;
				if (ListView != null)
					ListView.Adapter = value;
			}
		}

		static Android.Widget.ListView FindList (Android.Views.View view)
		{
			if (view is Android.Widget.ListView list)
				return list;
			if (view is Android.Views.ViewGroup group)
				for (var i = 0; i < group.ChildCount; i++) {
					var found = FindList (group.GetChildAt (i));
					if (found != null)
						return found;
				}
			return null;
		}
	}
}
