/*
 * Signs the user in with Facebook and passes the access token to the shared login view model, then
 * closes itself. On create it turns on app event logging, then either reuses a token that is
 * already present or starts a login asking for read permissions. The login result comes back
 * through OnActivityResult, which hands it to the static callback manager and finishes the
 * activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Android.Gms.Auth;
using Android.Gms.Common.Apis;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.AppEvents;
using DalroBex.Net;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.Common.Locator;

namespace Ditty.Droid
{
    [Activity(Label = "FacebookLoginActivity")]
    public class FacebookLoginActivity : DittyActivity, IFacebookCallback
    {
        public LogInButtonsViewModel LoginButtonsVM { get { return App.Locator.LoginButtons; } }

        /// <summary>
        /// Static, so every instance of this activity shares one callback manager.
        /// </summary>
        public static ICallbackManager CallbackManager = CallbackManagerFactory.Create();

        public static readonly string[] PERMISSIONS = new[] { "public_profile", "user_friends", "email" };

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            AppEventsLogger.ActivateApp(Application);

            // A token that is already present skips the login dialog entirely.
            if (AccessToken.CurrentAccessToken != null)
            {
                HandleFacebookTokenAlreadyPresent();

                return;
            }

            LoginManager.Instance.LogInWithReadPermissions(this, PERMISSIONS);
        }

        async void HandleFacebookTokenAlreadyPresent()
		{
            if (AccessToken.CurrentAccessToken != null)
            {
                try
                {
                    // Awaited before Finish, so the activity stays open until the view model has
                    // handled the token.
                    await LoginButtonsVM.FacebookLoginSuccess(AccessToken.CurrentAccessToken.Token);

                    Finish();
                }
                catch (Exception ex)
                {
                    Utils.WriteEx(ex);

                    CrashLogService.Report(ex);

                    // The dialog is awaited, so the error is shown before the activity closes.
                    await DialogService.ShowMessage(StringService.GetString("error_facebookLogin_msg"), StringService.GetString("error_facebookLogin_title"));

                    Finish();

                    LoadingViewService.ToggleLoadingView(false);
                }
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            CallbackManager.OnActivityResult(requestCode, (int)resultCode, data);

            // Runs for every request code and result, so any returned result closes this screen.
            Finish();
        }

        public void OnCancel()
        {
        }

        public void OnError(FacebookException p0)
        {
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
        }
    }
}
