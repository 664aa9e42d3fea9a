/*
 * Receives push messages through the Gcm.Client base class. It stores the registration token in
 * the session and re-registers the device when a user is logged in. Each message is routed by its
 * extras: a bundle with "origin" goes to the Locator.Helpshift path, one with "lp_message" to its
 * own handler, and anything else becomes an activity notification. If the app is open, an activity
 * notification updates the in-app feed. Otherwise it posts a system notification whose tap opens
 * the main feed or the splash screen, and on API 23+ a summary groups it with its siblings. Errors
 * are swallowed throughout.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Ditty;
using Ditty.Common.Enums;
using Ditty.Common;
using Gcm.Client;
using System;
using System.Linq;
using Android.Support.V4.App;
using Java.Lang;
using Android.Support.V4.Content;
using Ditty.DAL;
using Android.Service.Notification;
using Android.Media;
using System.Collections.Generic;
using FFImageLoading;
using FFImageLoading.Transformations;
using FFImageLoading.Views;

using Android.Support.V4.Text;
using GalaSoft.MvvmLight.Helpers;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
	[Service]
    public class GcmService : GcmServiceBase
	{
		public string EventId;

		/// <summary>
		/// The field is static and overwritten by every callback, so NotificationManager works only
		/// after some callback has run in this process.
		/// </summary>
		private static Context Context;
		private NotificationManager notificationManager;
		private Android.Support.V4.App.TaskStackBuilder stackBuilder;
		const string TAG = "Push Notification";

        public GcmService() : base(GcmBroadcastReceiver.SENDER_IDS)
		{
			
		}

		NotificationManager NotificationManager
		{
			get { 
				if (notificationManager == null)
				{
					// Without a Context this stays null and is looked up again on the next access.
					// Once found, the manager is cached.
					notificationManager = (NotificationManager)(Context == null? null : Context.GetSystemService(Context.NotificationService));
				}
				return notificationManager;
			}
		}

		Android.Support.V4.App.TaskStackBuilder StackBuilder
		{
			get
			{
				if (stackBuilder == null)
				{
					stackBuilder = Android.Support.V4.App.TaskStackBuilder.Create(this);
				}
				return stackBuilder;
			}
		}

		protected override void OnRegistered(Context context, string registrationId)
		{
			Context = context;
            // The token is stored in the session even when no one is logged in. Exceptions from
            // the immediate device registration are swallowed.
            DittySession.Instance.PushToken = registrationId;
			//If the user is logged in, update GCM RegId on AWS
			try
			{
				if (SessionManager.Instance.IsLoggedIn)
				{
					Locator.PushRegistrationService.RegisterDevice();
				}
			}
			catch (System.Exception)
			{
			}
		}

		protected override void OnUnRegistered(Context context, string registrationId)
		{
			Context = context;
			Android.Util.Log.Info(TAG, "GCM Unregistered: " + registrationId);
		}

		protected override void OnMessage(Context context, Intent intent)
		{
			Context = context;
            try
            {
				// Routing depends only on which key the extras contain, and "origin" is checked
				// before "lp_message". A null Extras bundle throws and lands in the catch below,
				// which only writes the exception to the console.
				if (intent.Extras.ContainsKey("origin"))
				{
                    var alert = intent.Extras.GetString("alert");
					Android.Util.Log.Info(TAG, string.Format("Helpshift alert received: {0}", alert));

					HandleHelpshiftMessageAlert(new DittyNotification(intent.Extras));
				}
				else if (intent.Extras.ContainsKey("lp_message"))
				{
					Android.Util.Log.Info(TAG, string.Format("Leanplum alert received"));
					HandleLeanplumMessage(new DittyNotification(intent.Extras));
				}
				else
				{
					Android.Util.Log.Info(TAG, string.Format("Activity alert received"));
					HandleActivityNotification(new DittyNotification(intent.Extras));
				}
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
		}

		void HandleHelpshiftMessageAlert(DittyNotification notification)
		{
			// While the session is in support mode, incoming support messages produce neither a
			// dialog nor a notification.
			if (DittySession.Instance.IsInSupportMode)
				return;

			if (DataAccess.Instance.DbReady && DittyApplication.AppicationOpen)
            {
				Android.Util.Log.Info(TAG, "Showing alert dialog");
			    // Dialog work has to run on the UI thread. The callback's bool is true when the
			    // go-to-inbox button was chosen, and the conversation then opens in whichever
			    // activity is current.
			    AppCompatDispatcherHelper.CheckBeginInvokeOnUI(async () =>
			    {
					var resources = Resources;
					var titleText = resources.GetString(Resource.String.helpshiftSuccessDialogTitle);
					var messageText = resources.GetString(Resource.String.helpshiftSuccessDialogMessage);
					var goToInbox = resources.GetString(Resource.String.helpshiftSuccessDialogGoToInbox);
					var okText = resources.GetString(Resource.String.ok);
					await Locator.DialogService.ShowMessage(messageText, titleText, goToInbox, okText, (view) =>
					{
						if (view && AppCompatActivityBase.CurrentActivity != null)
						{
							Locator.Helpshift.ShowConversation(AppCompatActivityBase.CurrentActivity);
						}
					});
			    });
            }
            else
            {
				// If the app wasn't installed when the message was received, install the app before handling the notification.
				if (!DataAccess.Instance.DbReady && !DittyApplication.AppicationOpen)
					Locator.Helpshift.Install(null);
				
				Android.Util.Log.Info(TAG, "Helpshift handling the notification");
			    // When the app is closed or its data isn't ready, the raw bundle is passed
			    // unchanged to SeldaNo.HelpshiftCore.
			    SeldaNo.HelpshiftCore.HandlePushNotification(notification.Bundle);
            }
		}

		void HandleLeanplumMessage(DittyNotification notification)
		{
			
		}

		void HandleActivityNotification(DittyNotification notification)
		{
			// Every activity notification links to the main feed's activity tab.
			// ShowSingleNotification writes these screen and parameter values into the tap intent.
			notification.NotificationOrigin = NotificationOrigin.Activity;
			notification.ScreenLink = "mainFeed";
			notification.ParameterLink = "activity";

			// There are three cases. If data is ready and the app is open, only the in-app feed
			// count goes up and the feed reloads, with no system notification. If data is ready,
			// the app is closed and an activity is still current, the notification opens
			// MainFeedActivity. In every other case it opens SplashActivity.
			if (DataAccess.Instance.DbReady && DittyApplication.AppicationOpen)
            {
				notification.ActivityDestination = typeof(MainFeedActivity);
				Locator.ActivityFeed.IncreaseNotificationCount(1);
				Locator.ActivityFeed.GetActivity(true, false);
            }
            else if (DataAccess.Instance.DbReady && !DittyApplication.AppicationOpen && AppCompatActivityBase.CurrentActivity != null)
			{
				notification.ActivityDestination = typeof(MainFeedActivity);
				notification.NotificationContent = notification.Message;
				// Uses the Default text when Message is null or empty, so the body is blank only
				// if Default is empty too.
				if (string.IsNullOrEmpty(notification.NotificationContent))
				{
					notification.NotificationContent = notification.Default;
				}
				ShowSingleNotification(notification);
            }
            else
            {
				notification.ActivityDestination = typeof(SplashActivity);
				notification.NotificationContent = notification.Message;
				if (string.IsNullOrEmpty(notification.NotificationContent))
				{
					notification.NotificationContent = notification.Default;
				}
				ShowSingleNotification(notification);
            }
		}

		void ShowSingleNotification(DittyNotification notification)
        {
			try
            {
				// These builder settings also carry into the group summary, because
				// GroupNotificationsIfPossible reuses this same builder.
				var builder = new NotificationCompat.Builder(this)
			        .SetContentTitle(notification.NotificationTitle)
					.SetContentText(notification.NotificationContent)
					.SetSmallIcon(Resource.Drawable.ic_stat_announcement)
				    .SetColor((int)new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.pink)))
					.SetPriority((int)NotificationPriority.High)
					.SetAutoCancel(true)	// Removes notification when user taps
					.SetVibrate(new[] { 500L })
					.SetLights(Android.Graphics.Color.DeepPink.ToArgb(), 500, 500)
					.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
					.SetGroup(notification.UserNotificationGroup);

				Intent resultIntent = null;
				PendingIntent resultPendingIntent = null;
				Android.App.Notification buildNotification = null;
				if (notification.ActivityDestination != null)
				{
					resultIntent = new Intent(this, notification.ActivityDestination);
					// SingleTop with ClearTop brings an existing instance of the destination to
					// the front and removes the activities above it, instead of stacking a new
					// copy.
					resultIntent.SetFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
					resultIntent.PutExtra("screen", notification.ScreenLink);
					resultIntent.PutExtra("parameter", notification.ParameterLink);
					var rand = (int)JavaSystem.CurrentTimeMillis() / 1000;
					// UpdateCurrent makes a pending intent with the same request code take the new
					// screen and parameter extras.
					resultPendingIntent = PendingIntent.GetActivity(this, rand, resultIntent, PendingIntentFlags.UpdateCurrent);
					builder.SetContentIntent(resultPendingIntent);
				}
				buildNotification = builder.Build();
				// Setting Defaults to All after the build makes the system's default sound,
				// vibration and lights apply to this notification.
				buildNotification.Defaults = NotificationDefaults.All;
				// The tag and id together identify the notification. A later message with the same
				// group and UniqueNotificationId replaces this one instead of adding another.
				NotificationManager.Notify(notification.UserNotificationGroup, notification.UniqueNotificationId, buildNotification);

				GroupNotificationsIfPossible(builder, notification);
			}
			catch (System.Exception)
            {
				// Ignore exceptions
            }
        }

		void GroupNotificationsIfPossible(NotificationCompat.Builder builder, DittyNotification notification)
        {
			// Grouping notifications is only possible on Marshmallow and higher.
			Intent resultIntent = null;
			PendingIntent resultPendingIntent = null;
			Android.App.Notification buildNotification = null;

			try
            {
    			// GetActiveNotifications exists only from API 23, so older devices get the single
    			// notifications with no summary.
    			if ((int)Build.VERSION.SdkInt >= 23)
			    {
			        var statusBarNotifications = new List<StatusBarNotification>();
			        var statusbarNotificationsArr = NotificationManager.GetActiveNotifications();
			        foreach (var statusBarNotification in statusbarNotificationsArr)
			        {
			            // Collects the notifications currently shown in this group and skips the
			            // summary itself, which is posted with id TypeStack.
			            if (notification.UserNotificationGroup != null
			                && notification.UserNotificationGroup.Equals(statusBarNotification.Notification.Group)
			                && statusBarNotification.Id != DittyNotification.TypeStack)
			            {
			                statusBarNotifications.Add(statusBarNotification);
			            }
			        }

			        // A summary is built only when two or more notifications belong to the group.
			        // For example, three showing give an inbox style with up to three text lines
			        // and the summary "3 new activities".
			        if (statusBarNotifications.Count > 1)
			        {
						var inboxStyle = new NotificationCompat.InboxStyle();
						foreach (var statusBarNotification in statusBarNotifications)
						{
							var savedText = (string)statusBarNotification.Notification.Extras.Get(Android.App.Notification.ExtraText);
							if (!string.IsNullOrEmpty(savedText))
							{
								inboxStyle.AddLine(savedText);
							}
						}

						inboxStyle.SetBigContentTitle("Ditty");
						inboxStyle.SetSummaryText(string.Format("{0} new activities", statusBarNotifications.Count));

						builder.SetStyle(inboxStyle)
							.SetGroup(notification.UserNotificationGroup)
							.SetGroupSummary(true)
							.SetAutoCancel(true)
							.SetPriority((int)NotificationPriority.High);
						
    					if (notification.ActivityDestination != null)
    					{
    						resultIntent = new Intent(this, notification.ActivityDestination);
    						resultIntent.SetFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
                            resultIntent.PutExtra("screen", notification.ScreenLink);
                            resultIntent.PutExtra("parameter", notification.ParameterLink);
                            var rand = (int)JavaSystem.CurrentTimeMillis() / 1000;
                            resultPendingIntent = PendingIntent.GetActivity(this, rand, resultIntent, PendingIntentFlags.UpdateCurrent);
    						builder.SetContentIntent(resultPendingIntent);
    					}

    					buildNotification = builder.Build();
			            buildNotification.Defaults = NotificationDefaults.All;

						// Posting under the group tag with the fixed TypeStack id replaces any
						// earlier summary for that group instead of adding a second one.
						NotificationManager.Notify(notification.UserNotificationGroup, DittyNotification.TypeStack, buildNotification);
			        }			        
			    }
            }
            catch (System.Exception)
            {
                // Ignore exceptions
            }
        }

		protected override bool OnRecoverableError(Context context, string errorId)
		{
			Android.Util.Log.Error(TAG, "Recoverable Error: " + errorId);
			// Logs the error, then returns the base class's answer unchanged.
			return base.OnRecoverableError(context, errorId);
		}

		protected override void OnError(Context context, string errorId)
		{
			Android.Util.Log.Error(TAG, "GCM Error: " + errorId);
		}
	}
}
