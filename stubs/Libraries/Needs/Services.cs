// Stand-in for the MvvmLight members the app's services and the permissions onboarding call:
// RelayCommand (runs its action when executed) and DispatcherHelper (runs on the UI thread).
using System;

namespace GalaSoft.MvvmLight.Command
{
	public partial class RelayCommand
	{
		readonly Action execute;
		readonly Func<bool> canExecute;

		public RelayCommand (Action execute, Func<bool> canExecute = null)
		{
			this.execute = execute;
			this.canExecute = canExecute;
		}

		public bool CanExecute (object parameter) => canExecute == null || canExecute ();

		public void Execute (object parameter)
		{
			if (CanExecute (parameter))
				execute ();
		}
	}
}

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
