// Stand-in for AuditApp, the rating-prompt library: it asks "how do you like the app?" in a dialog;
// the negative answer raises UserResponded, and an answered prompt is not shown again by Run.
using System;
using Android.App;
using Android.Content;

namespace AuditApp.Common
{
	public partial class UserSuggestionEventArgs : EventArgs
	{
		public string UserId { get; set; }
		public string UserResponse { get; set; }
	}
}

namespace AuditApp.Android
{
	public partial class AndroidInterceptAudit
	{
		const string Answered = "auditapp.answered";

		public static AndroidInterceptAudit Instance { get; } = new AndroidInterceptAudit ();

		public int UsesUntilPrompt { get; set; }
		public TimeSpan TimeUntilPrompt { get; set; }
		public TimeSpan RemindLaterTimeToWait { get; set; }
		public string PromptTitle { get; set; }
		public string PositiveButtonText { get; set; }
		public string NegativeButtonText { get; set; }
		public string RemindLaterButtonText { get; set; }
		public string DontRemindButtonText { get; set; }
		public string SuggestionHeaderText { get; set; }
		public string UserCommentsHint { get; set; }
		public string UserIdentifierHint { get; set; }

		public event EventHandler<AuditApp.Common.UserSuggestionEventArgs> UserResponded;

		public void Run (Activity activity)
		{
			if (!Preferences (activity).GetBoolean (Answered, false))
				ShowPrompt (activity);
		}

		public void ShowPrompt (Activity activity)
		{
			new AlertDialog.Builder (activity)
				.SetTitle (PromptTitle)
				.SetPositiveButton (PositiveButtonText, (s, e) => Answer (activity))
				.SetNegativeButton (NegativeButtonText, (s, e) => {
					Answer (activity);
					UserResponded?.Invoke (this, new AuditApp.Common.UserSuggestionEventArgs { UserId = string.Empty, UserResponse = string.Empty });
				})
				.SetNeutralButton (RemindLaterButtonText, (s, e) => { })
				.Show ();
		}

		static ISharedPreferences Preferences (Context context) => context.GetSharedPreferences ("auditapp", FileCreationMode.Private);

		static void Answer (Context context) => Preferences (context).Edit ().PutBoolean (Answered, true).Commit ();
	}
}
