// Stand-in for the members of Android.App.Activity that the start path calls: the window focus
// callback (the device gives the top activity focus once it has resumed, and takes it on pause).
namespace Android.App
{
	public partial class Activity
	{
		public virtual void OnWindowFocusChanged (bool hasFocus) { }

		internal void PerformWindowFocusChanged (bool hasFocus) => OnWindowFocusChanged (hasFocus);
	}
}

namespace Android.Content
{
	public abstract partial class Context
	{
		// The app's database files live in the device's data folder.
		public Java.IO.File GetDatabasePath (string name) =>
			new Java.IO.File (System.IO.Path.Combine (Android.Device.StandInDevice.DataFolder, "databases", name));
	}
}

namespace Java.IO
{
	public partial class File
	{
		public override string ToString () => path;
	}
}

namespace Android.OS
{
	public sealed partial class Bundle
	{
		public void PutString (string key, string value) => Extras [key] = value;
	}
}
