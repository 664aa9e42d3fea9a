// Stand-in for Android.Content.Context, ContextWrapper and Intent: the app's handle on the
// stand-in device (resources, starting activities, services and preferences).
using System;

namespace Android.Content
{
	public abstract partial class Context : Java.Lang.Object
	{
		protected Context () { }
		protected Context (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class ContextWrapper : Context
	{
		public ContextWrapper () { }
		public ContextWrapper (Context baseContext) { BaseContext = baseContext; }
		protected ContextWrapper (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Context BaseContext { get; protected set; }
	}

	public partial class Intent : Java.Lang.Object
	{
		public Intent () { }
		public Intent (string action) { Action = action; }
		/// <summary>
		/// packageContext is not used here; Android takes the component's package from it.
		/// </summary>
		public Intent (Context packageContext, Type type) { Component = type; }
		public string Action { get; set; }
		public Type Component { get; set; }
	}
}

namespace Android.Views
{
	public partial class ContextThemeWrapper : Android.Content.ContextWrapper
	{
		public ContextThemeWrapper () { }
		/// <summary>
		/// themeResId is ignored; Android applies that theme to the wrapper.
		/// </summary>
		public ContextThemeWrapper (Android.Content.Context baseContext, int themeResId) : base (baseContext) { }
		protected ContextThemeWrapper (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.App
{
	public partial class Application : Android.Content.ContextWrapper
	{
		public Application () { current = this; }
		protected Application (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { current = this; }
	}

	public partial class Activity : Android.Views.ContextThemeWrapper
	{
		public Activity () { }
		protected Activity (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.OS
{
	public sealed partial class Bundle : Java.Lang.Object
	{
		public Bundle () { }
	}
}

namespace Android.Util
{
	public partial interface IAttributeSet : Android.Runtime.IJavaObject
	{
	}
}
