using System;
using Android.Runtime;

namespace Com.Leanplum
{
	// The type that Leanplum.Newsfeed() returns; the binding fragment did not hold it.
	[Android.Runtime.Register ("com/leanplum/Newsfeed", DoNotGenerateAcw=true)]
	public class Newsfeed : Java.Lang.Object
	{
		protected Newsfeed (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
