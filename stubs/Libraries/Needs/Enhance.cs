// Stand-in for the outside-library members the enhance screen and the video engine call: MoonlightGames' exception log
// (also an extension of the exception); the dialog service's confirm/cancel message answered by the tap on a button.
using System;
using System.Threading.Tasks;

namespace JimBobBennett.MvvmLight.AppCompat
{
	public partial class AppCompatDialogService
	{
		// The message over the current activity until one of its buttons is tapped: confirm answers true,
		// cancel (or Back) false.
		static Task<bool> Answered (string message, string title, string confirm, string cancel, Action<bool> afterHideCallback)
		{
			var answer = new TaskCompletionSource<bool> ();
			void Answer (bool yes)
			{
				if (answer.TrySetResult (yes))
					afterHideCallback?.Invoke (yes);
			}
			var dialog = new Android.App.AlertDialog.Builder (AppCompatActivityBase.CurrentActivity).SetTitle (title ?? string.Empty).SetMessage (message ?? string.Empty)
				.SetPositiveButton (confirm, (s, e) => Answer (true)).SetNegativeButton (cancel, (s, e) => Answer (false)).Create ();
			dialog.CancelEvent += (s, e) => Answer (false);
			dialog.Show ();
			return answer.Task;
		}
	}
}

namespace MoonlightGames.Net
{
	public static partial class Utils
	{
		public static void WriteEx (this Exception ex)
		{
			Console.WriteLine (ex?.ToString ());
		}
	}
}

namespace Android.Support.V7.GridLayout
{
	// The resource class of the GridLayout support library (the videos tab imports its namespace).
	public partial class Resource
	{
	}
}
