// Stand-in for the members of Android.App (Application, Activity, Dialog) the app calls. The
// lifecycle methods are run by the stand-in device (Device/StandInDevice.cs): it calls the
// internal Perform* members, which call the app's overrides.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public partial class Application
	{
		static Application current;
		public static Android.Content.Context Context => current;

		internal readonly List<IActivityLifecycleCallbacks> LifecycleCallbacks = new List<IActivityLifecycleCallbacks> ();

		public virtual void OnCreate () { }
		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => LifecycleCallbacks.Add (callback);
		public void UnregisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => LifecycleCallbacks.Remove (callback);

		public partial interface IActivityLifecycleCallbacks : Android.Runtime.IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityStarted (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityStopped (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityDestroyed (Activity activity);
		}
	}

	public enum Result
	{
		Canceled = 0,
		Ok = -1,
		FirstUser = 1,
	}

	public partial class Activity
	{
		LayoutInflater layoutInflater;

		// android.R.id.content: the frame that SetContentView fills.
		internal Android.Widget.FrameLayout Content { get; private set; }
		internal Activity Caller { get; set; }
		internal int RequestCode { get; set; } = -1;
		internal Result ResultCode { get; private set; } = Result.Canceled;
		internal Intent ResultData { get; private set; }

		public Intent Intent { get; set; }
		public bool IsFinishing { get; private set; }
		public Application Application => Application.Context as Application;
		public Window Window { get; } = new Window ();
		public virtual LayoutInflater LayoutInflater => layoutInflater ??= new LayoutInflater (this);

		/// <summary>
		/// Does nothing here; Android applies the given enter and exit animations to the next
		/// transition.
		/// </summary>
		public void OverridePendingTransition (int enterAnim, int exitAnim) { }
		/// <summary>
		/// Only runs the query here; Android's managedQuery also hands the cursor to the activity
		/// to manage over its lifecycle.
		/// </summary>
		public Android.Database.ICursor ManagedQuery (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder) =>
			ContentResolver.Query (uri, projection, selection, selectionArgs, sortOrder);

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnBackPressed () => Finish ();

		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			Looper.MainLooper.Post (() => Android.Device.StandInDevice.Current?.Remove (this), 0);
		}

		public virtual void StartActivityForResult (Intent intent, int requestCode) => Android.Device.StandInDevice.Launch (intent, this, requestCode);
		public void SetResult (Result resultCode) => SetResult (resultCode, null);
		public void SetResult (Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

		public virtual void SetContentView (int layoutResID)
		{
			var old = Content;
			Content = new Android.Widget.FrameLayout (this) { Id = Android.Resource.Id.Content };
			LayoutInflater.Inflate (layoutResID, Content);
			Reattach (old);
		}

		public virtual void SetContentView (View view)
		{
			var old = Content;
			Content = new Android.Widget.FrameLayout (this) { Id = Android.Resource.Id.Content };
			Content.AddView (view);
			Reattach (old);
		}

		// New content of a shown window attaches at once (the old leaves).
		void Reattach (Android.Widget.FrameLayout old)
		{
			if (old == null || !old.IsAttachedToWindow)
				return;
			old.DispatchAttached (false);
			Content.DispatchAttached (true);
		}

		public View FindViewById (int id) => Content?.FindViewById<View> (id);
		public T FindViewById<T> (int id) where T : View => Content?.FindViewById<T> (id);

		public void RunOnUiThread (Action action)
		{
			if (Looper.MainLooper.IsCurrentThread)
				action ();
			else
				Looper.MainLooper.Post (action, 0);
		}

		// The activities created and not yet destroyed, oldest first.
		internal static readonly List<Activity> Alive = new List<Activity> ();

		internal void PerformCreate (Bundle state) { Alive.Add (this); OnCreate (state); }
		internal void PerformStart () => OnStart ();
		internal void PerformRestart () => OnRestart ();
		// After it resumes, the activity's window is shown: its content attaches and it has the focus.
		internal void PerformResume ()
		{
			OnResume ();
			if (Content != null && !Content.IsAttachedToWindow) {
				OnAttachedToWindow ();
				Content.DispatchAttached (true);
			}
			OnWindowFocusChanged (true);
		}

		internal void PerformPause () { OnPause (); OnWindowFocusChanged (false); }
		internal void PerformStop () => OnStop ();
		internal void PerformDestroy () { Alive.Remove (this); IsDestroyed = true; OnDestroy (); }
		internal void PerformNewIntent (Intent intent) => OnNewIntent (intent);
		internal void PerformActivityResult (int requestCode, Result resultCode, Intent data) => OnActivityResult (requestCode, resultCode, data);
	}

}
