// Stand-in for Android.App's ApplicationAttribute and ActivityAttribute (the manifest entries of
// Xamarin.Android): the stand-in device finds the [Application] class and the MainLauncher activity by them.
using System;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed partial class ApplicationAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed partial class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public string Theme { get; set; }
		public Android.Views.SoftInput WindowSoftInputMode { get; set; }
	}
}
