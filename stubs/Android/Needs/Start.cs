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
