/*
 * Offers three ways to invite someone to the app: an in-app friend invite screen, an email draft,
 * or an SMS draft. The email and SMS drafts are handed to other apps through intents started from
 * the current activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.Common.Enums;
using Android.Net;
using JimBobBennett.MvvmLight.AppCompat;
using System;
using Android.Media;
using GalaSoft.MvvmLight.Helpers;
using Android.Database;
using Android.Database.Sqlite;

namespace Ditty_Droid
{
	public class AppInviteService : IAppInviteService
	{
        public AppInviteService()
		{
		}

        public void InviteThroughFacebook()
        {
			// Opens the in-app invite screen through the shared navigation service rather than an
			// Android intent. The screen slides in upwards and gets no parameter.
			Locator.NavigationService.NavigateTo("InviteFacebookFriendsView", null, PageAnimationDirection.MoveUp, PageAnimationDirection.None);
        }

        public void InviteThroughEmail(string toAddress)
        {
			var emailIntent = new Intent(Intent.ActionSend);
			// The message/rfc822 MIME type limits the chooser to apps that handle email.
			// ExtraEmail must be a string array, even for one recipient.
			emailIntent.SetType("message/rfc822");
			emailIntent.PutExtra(Intent.ExtraEmail, new[] { toAddress });
			emailIntent.PutExtra(Intent.ExtraSubject, "This app is ridiculous!");
			emailIntent.PutExtra(Intent.ExtraText, "Join me on Ditty! This app is singing my texts and making hilarious videos. Download Ditty and follow me! http://app.example");
			AppCompatActivityBase.CurrentActivity.StartActivity(emailIntent);
        }

		public void InviteThroughTextMessage(string toAddress)
		{
			// The smsto: scheme with ActionSendto addresses the draft to toAddress and opens an
			// SMS app directly instead of a general share chooser. The body goes in the sms_body
			// extra.
			var smsUri = Android.Net.Uri.Parse("smsto:" + toAddress);
			var smsIntent = new Intent(Intent.ActionSendto, smsUri);

			// Works as a standard text only message
			var smsMessage = "Join me on Ditty! This app is singing my texts and making hilarious videos. Download Ditty and follow me! http://app.example";
		    smsIntent.PutExtra("sms_body", smsMessage);

			AppCompatActivityBase.CurrentActivity.StartActivity(smsIntent);
		}
	}
}
