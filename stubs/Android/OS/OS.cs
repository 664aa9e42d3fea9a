// Stand-in for Android.OS: Bundle's extras, Handler (posts to a Looper: the stand-in device's UI
// loop, see Device/Looper.cs) and Build.VERSION of the stand-in device.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public sealed partial class Bundle
	{
		internal readonly Dictionary<string, object> Extras = new Dictionary<string, object> ();
		public string GetString (string key) => Extras.TryGetValue (key, out var v) ? v as string : null;
	}

	// Posts to its looper: the current thread's, else the stand-in device's main (UI) looper.
	public partial class Handler : Java.Lang.Object
	{
		public Handler () : this (Looper.MyLooper () ?? Looper.MainLooper) { }
		public Handler (Looper looper) { Looper = looper; }

		public Looper Looper { get; }

		public bool Post (Action action) => PostDelayed (action, 0);

		public bool PostDelayed (Action action, long delayMillis)
		{
			Looper.Post (action, delayMillis);
			return true;
		}
	}

	public static partial class Build
	{
		public static partial class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
		}
	}
}
