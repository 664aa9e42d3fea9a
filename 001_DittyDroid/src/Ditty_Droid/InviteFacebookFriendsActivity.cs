/*
 * A portrait activity that shows the Facebook app invite dialog for the configured app link and
 * then closes itself. OnCreate initializes the SDK, checks whether the dialog can be shown and
 * creates a callback manager; if the check passes, the dialog opens at once, and if not, the
 * activity logs a message and stays open. When the dialog returns, OnActivityResult hands the
 * result to the callback manager, which fires the logging handlers, and then finishes the
 * activity.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Util;
using Xamarin.Facebook;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using AlertDialog = Android.App.AlertDialog;
using AppCompatActivityBase = Android.Support.V7.App.AppCompatActivity;
using Uri = Android.Net.Uri;
using GalaSoft.MvvmLight.Messaging;
using Android.Views;
using Ditty.Common;
using Java.IO;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
    [Activity (Label = "InviteFacebookFriends", Theme="@style/AppTheme", WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateVisible, ScreenOrientation = ScreenOrientation.Portrait)]
    public class InviteFacebookFriendsActivity : DittyActivity
    {
        /// <summary>
        /// Read from config once for each activity instance, when its fields are initialized.
        /// </summary>
        readonly string appLinkUrl = Ditty.Config.Instance.FacebookAppLinkUrl;
        private bool _bIsCanShow;
        ICallbackManager callbackManager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Runs before CanShow and before the dialog is created, since both depend on the
            // initialized SDK.
            FacebookSdk.SdkInitialize(this);

            _bIsCanShow = AppInviteDialog.CanShow();
            callbackManager = CallbackManagerFactory.Create();

            if (_bIsCanShow)
                doAppInvite();
            else
            {
                // No dialog is shown on this path, so nothing here finishes the activity.
                Log.Info("Error", "Facebook is unavailable");
            }
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // The result code is cast to int for the SDK call, and it is forwarded before Finish
            // so the registered handlers run; Finish is called for every result this activity
            // receives.
            callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
            this.Finish();
        }

        private void doAppInvite()
        {
            // Build returns the base content type, so the cast restores AppInviteContent.
            AppInviteContent content = (AppInviteContent)new AppInviteContent.Builder().SetApplinkUrl(appLinkUrl).Build();
            var appInviteDialog = new AppInviteDialog(this);
            // The handlers only write to the console, so no invite outcome is passed back to any
            // caller.
            FacebookCallbackService<Java.Lang.Object> callback = new FacebookCallbackService<Java.Lang.Object>
                                                                     {

                                                                         HandleSuccess = inviteResult =>
                                                                         {
                                                                             System.Console.WriteLine("Facebook: Successed");
                                                                         },
                                                                         HandleCancel = () =>
                                                                         {
                                                                             System.Console.WriteLine("Facebook: Canceled");
                                                                         },
                                                                         HandleError = shareError =>
                                                                         {
                                                                             System.Console.WriteLine("Facebook: Error: {0}", shareError);
                                                                         }
                                                                     };

            // Registering before Show links the dialog's outcome to callbackManager, which
            // OnActivityResult feeds.
            appInviteDialog.RegisterCallback(callbackManager, callback);
            appInviteDialog.Show(content);
        }
    }
}
