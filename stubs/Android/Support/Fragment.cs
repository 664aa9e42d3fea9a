// Stand-in for the support library's Fragment, FragmentActivity and AppCompatActivity.
using System;

namespace Android.Support.V4.App
{
	public partial class Fragment : Java.Lang.Object
	{
		public Fragment () { }
		protected Fragment (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class FragmentActivity : Android.App.Activity
	{
		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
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
