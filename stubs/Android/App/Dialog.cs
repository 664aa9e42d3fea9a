// Stand-in for Android.App.Dialog: a window shown over the current activity.
using System;

namespace Android.App
{
	public partial class Dialog : Java.Lang.Object
	{
		public Dialog (Android.Content.Context context) { Context = context; }
		protected Dialog (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Android.Content.Context Context { get; }
	}
}
