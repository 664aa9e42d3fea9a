// Stand-in for the members of Android.App (Application, Activity, Dialog) the app calls.
using System;
using Android.Views;

namespace Android.App
{
	public partial class Application
	{
		static Application current;
		public static Android.Content.Context Context => current;
	}

	public partial class Activity
	{
		public void OverridePendingTransition (int enterAnim, int exitAnim) { }
		public Android.Database.ICursor ManagedQuery (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder) =>
			ContentResolver.Query (uri, projection, selection, selectionArgs, sortOrder);
	}

	public partial class Dialog
	{
		Android.Widget.FrameLayout content;

		public Dialog (Android.Content.Context context, int themeResId) : this (context) { }

		public Window Window { get; } = new Window ();

		public void SetContentView (int layoutResID)
		{
			content = new Android.Widget.FrameLayout (Context);
			View.Inflate (Context, layoutResID, content);
		}

		public T FindViewById<T> (int id) where T : View => content?.FindViewById<T> (id);
	}
}
