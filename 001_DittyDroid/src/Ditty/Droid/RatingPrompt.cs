/*
 * Sets up and triggers an app-rating prompt through a shared prompt singleton. Initialize sets the
 * prompt texts, zero use and time thresholds and a seven-day remind-later wait, and it subscribes
 * to the user response event. Run and Show call Initialize on first use through the static
 * Initialized flag. Run shows the prompt once the locally stored shared-ditty count reaches 2 and
 * then resets that count. Show puts the prompt on a given activity directly. Feedback responses go
 * to analytics and get a thank-you toast.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AuditApp.Android;
using Android.Support.V4.App;
using AuditApp.Common;

using Ditty.Common;
using Ditty_Droid;

namespace Ditty.Droid
{
	public class RatingPrompt : IRatingPrompt
	{
		/// <summary>
		/// Static, so lazy setup in Run and Show happens once per process for all instances;
		/// calling Initialize directly again subscribes the handler again.
		/// </summary>
		public static bool Initialized;

		public void Initialize()
		{
			// With both thresholds at zero, the share count that Run checks is the gate this code
			// sets.
			AndroidInterceptAudit.Instance.UsesUntilPrompt = 0;
			AndroidInterceptAudit.Instance.TimeUntilPrompt = new TimeSpan(0, 0, 0);
			AndroidInterceptAudit.Instance.PromptTitle = "How do you like Ditty?";
			AndroidInterceptAudit.Instance.PositiveButtonText = "Love It!";
			AndroidInterceptAudit.Instance.NegativeButtonText = "Could be better";
			AndroidInterceptAudit.Instance.RemindLaterButtonText = "Not now";
			AndroidInterceptAudit.Instance.DontRemindButtonText = "Cancel";
			AndroidInterceptAudit.Instance.SuggestionHeaderText = "Please tell us";
			// Seven days, zero hours, minutes and seconds.
			AndroidInterceptAudit.Instance.RemindLaterTimeToWait = new TimeSpan(7, 0, 0, 0);

			AndroidInterceptAudit.Instance.SuggestionHeaderText = "Send us feedback";
			AndroidInterceptAudit.Instance.UserCommentsHint = "Tell us how we can improve Ditty.";
			AndroidInterceptAudit.Instance.UserIdentifierHint = "Email address (Optional)";

			AndroidInterceptAudit.Instance.UserResponded += AuditApp_UserResponded;

			Initialized = true;
		}

		public void Run()
		{
			if (!Initialized)
			{
				Initialize();
			}

			// For example, a count of 1 does nothing, and a count of 2 or more queues the prompt
			// and resets the count so counting starts over. The reset happens before the user
			// answers.
			if (DataAccess.Instance.CbManager.GetCountFromLocalDoc("sharedDittyCountForRatingPrompt") >= 2)
			{
				RunInterceptPrompt();

				DataAccess.Instance.CbManager.ResetCount("sharedDittyCountForRatingPrompt");
			}
		}

		public void Show(Object activity)
		{
			if (!Initialized)
			{
				Initialize();
			}

			// The argument is typed as object and must be an Activity, or the cast throws
			// InvalidCastException.
			AndroidInterceptAudit.Instance.ShowPrompt((Activity)activity);
		}

		/// <summary>
		/// Runs on each submitted response and logs two events, one with the option and one with
		/// the user id and text. A failure is sent to the crash log and is not rethrown.
		/// </summary>
		void AuditApp_UserResponded(object sender, UserSuggestionEventArgs e)
		{
			try
			{
				Locator.AnalyticsService.TrackEvent("Android Rating Prompt", new Dictionary<string, string> { { "Option", "Negative Feedback" } });
				Locator.AnalyticsService.TrackEvent("Android Rating Prompt", new Dictionary<string, string> { { "Email", e.UserId }, { "Feedback", e.UserResponse } });
				Toast.MakeText(Application.Context, "Thank you for your feedback.", ToastLength.Long).Show();
			}
			catch(Exception ex)
			{
				Locator.CrashLogService.Report(ex);
			}
		}

		public void RunInterceptPrompt()
		{
			// Assumes the current activity is a DittyActivity; the prompt is then posted to that
			// activity's UI thread.
			var activity = (DittyActivity)JimBobBennett.MvvmLight.AppCompat.AppCompatActivityBase.CurrentActivity;

			activity.RunOnUiThread(new Action(delegate
				{
					AndroidInterceptAudit.Instance.Run(activity);
				}));
		}
	}
}
