// Stand-in for Android.OS: Bundle's extras, Handler (posts to the UI thread's synchronization
// context when there is one) and Build.VERSION of the stand-in device.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Android.OS
{
	public sealed partial class Bundle
	{
		internal readonly Dictionary<string, object> Extras = new Dictionary<string, object> ();
		public string GetString (string key) => Extras.TryGetValue (key, out var v) ? v as string : null;
	}

	public partial class Handler : Java.Lang.Object
	{
		readonly SynchronizationContext context = SynchronizationContext.Current;

		public Handler () { }

		public bool PostDelayed (Action action, long delayMillis)
		{
			Task.Delay (TimeSpan.FromMilliseconds (Math.Max (0, delayMillis))).ContinueWith (_ => {
				if (context != null)
					context.Post (s => action (), null);
				else
					action ();
			});
			return true;
		}
	}

	public enum BuildVersionCodes
	{
		P = 28,
	}

	public static partial class Build
	{
		public static partial class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
		}
	}
}
