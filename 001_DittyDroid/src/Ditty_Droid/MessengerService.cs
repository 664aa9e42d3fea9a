/*
 * Shares images and videos to Facebook Messenger and records when the app was opened from a
 * Messenger reply. HandleReply inspects the launch intent and stores the reply context on the
 * shared session. Share writes the bytes to a file, then either starts a new Messenger share or,
 * when a reply context is present, completes the reply and closes the app's activities.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Net;
using Ditty;
using Ditty.Common;
using JimBobBennett.MvvmLight.AppCompat;
using Xamarin.Facebook.Messenger;



namespace Ditty_Droid
{
	public class MessengerService : IMessengerService
	{
		private static int SHARE_TO_MESSENGER_REQUEST_CODE = 1;

		public MessengerService()
		{
		}

        public void EnableStatusBar(bool enable) { }

        public void OpenMessenger() { }

		public static void HandleReply(Intent intent)
		{
			// Make sure it's the intent we expect for launching the app

			if (intent == null) return;
			// Only a pick action is treated as a Messenger launch; any other intent leaves the
			// session unchanged.
			if (!Intent.ActionPick.Equals(intent.Action)) return;

			App.Locator.AnalyticsService.TrackEvent("App Started", new Dictionary<string, string>() { { "Start Source", "Messenger" } });

			// Check to see if we are launching from a messenger context
			DittySession.Instance.FacebookReplyContext = MessengerUtils.GetMessengerThreadParamsForIntent(intent);

			// True only when Messenger thread parameters were found on the intent.
			DittySession.Instance.OpenedFromFb = (DittySession.Instance.FacebookReplyContext != null);
		}

		Android.Net.Uri PrepareUri(byte[] data, string fileExtension)
		{
			// Write to the local directory then pass that along as a URI

			// External seems safe only for messenger
			Java.IO.File exDir = Android.App.Application.Context.GetExternalFilesDir(null);
			// The file name is fixed per extension and any existing file is deleted first, so each
			// share overwrites the previous file of that type.
			string filePath = exDir.AbsolutePath + Java.IO.File.Separator + "dittyfile." + fileExtension;

			Java.IO.File file = new Java.IO.File(filePath);

			if (file != null && (file.Exists()))
			{
				file.Delete();
			}
			file.CreateNewFile();

			Java.IO.FileOutputStream streamFile1 = new Java.IO.FileOutputStream(file); ;
			streamFile1.Write(data);
			streamFile1.Close();

			// Make a Uri
			return Android.Net.Uri.FromFile(file);
		}

		private void Share(string mediaType, string metadata, byte[] data, string fileExtension) 
		{
			// With null data nothing is written or shared.
			if (data == null) return;

			// Gets top most activity, whatever it is
			Android.App.Activity top = AppCompatActivityBase.MainActivity ?? AppCompatActivityBase.CurrentActivity;

			Android.Net.Uri fileUri = PrepareUri(data, fileExtension);

            ShareToMessengerParams shareToMessengerParams =
                    ShareToMessengerParams.NewBuilder(
                        fileUri,
                        mediaType)
                    .SetMetaData(metadata)
                    .Build();
			
			// Without a reply context a fresh share starts with the request code; with one, the
			// reply is finished, the context is cleared so later shares start fresh, and
			// FinishAffinity closes this task's activities.
			if (DittySession.Instance.FacebookReplyContext == null)
			{
				MessengerUtils.ShareToMessenger(top, SHARE_TO_MESSENGER_REQUEST_CODE, shareToMessengerParams);
			}
            else
            {
                MessengerUtils.FinishShareToMessenger(top, shareToMessengerParams);

				DittySession.Instance.FacebookReplyContext = null;
				AppCompatActivityBase.CurrentActivity.FinishAffinity();
			}
		}


		public void ShareImage(string metadata, byte[] data, string fileExtention)
		{
			Share("image/*", metadata, data, fileExtention);

		}

		public void ShareAnimatedGIF(string metdata, byte[] data)
		{
		}

		public void ShareVideo(string metadata, byte[] data)
		{
            // Videos are always written with the mp4 extension.
            Share("video/*", metadata, data, "mp4");
		}

	}
}
