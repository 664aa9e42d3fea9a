// Stand-in for Android.App's ApplicationAttribute and ActivityAttribute (the manifest entries of
// Xamarin.Android): the stand-in device finds the [Application] class and the MainLauncher activity by them.
using System;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed partial class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool AllowBackup { get; set; }
		public bool LargeHeap { get; set; }
		public bool Debuggable { get; set; }
		public bool HardwareAccelerated { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed partial class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string RoundIcon { get; set; }
		public bool NoHistory { get; set; }
		public bool Exported { get; set; }
		public string Name { get; set; }
		public string TaskAffinity { get; set; }
		public bool ExcludeFromRecents { get; set; }
		public bool AlwaysRetainTaskState { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
		public Type ParentActivity { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public string Theme { get; set; }
		public Android.Views.SoftInput WindowSoftInputMode { get; set; }
	}
}
