// Stand-in for the MvvmLight members the app's services and the permissions onboarding call:
// DispatcherHelper (runs on the UI thread).
using System;

namespace GalaSoft.MvvmLight.Threading
{
	public static partial class DispatcherHelper
	{
		public static void CheckBeginInvokeOnUI (Action action)
		{
			var looper = Android.OS.Looper.MainLooper;
			if (Android.OS.Looper.MyLooper () == looper)
				action ();
			else
				new Android.OS.Handler (looper).Post (action);
		}
	}
}
