using System;

namespace DittyDroid.Example
{
	// The device's part: boots the app on the Android stand-in. DittyApplication and
	// SplashActivity do not compile yet (see README), so for now it only says so.
	public static class Program
	{
		public static int Main (string [] args)
		{
			Console.WriteLine ("Ditty: the app's start (DittyApplication, SplashActivity) is not in the build yet; see README.md.");
			return 0;
		}
	}
}
