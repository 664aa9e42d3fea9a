/*
 * Gets a Facebook access token and hands it to the login view model. On creation the activity
 * initializes the SDK and reports app activation. If a token already exists, it forwards that
 * token and finishes at once. Otherwise it starts a login asking for read permissions, and the
 * login's result returns through OnActivityResult.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Ditty.Common;

using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;
using Xamarin.Facebook.Login;
using Ditty.DAL;

namespace Ditty_Droid
{
    [Activity(Label = "FacebookLoginActivity")]
    public class FacebookLoginActivity : DittyActivity, IFacebookCallback
    {
        /// <summary>
        /// The field is static, so every instance of this activity shares one callback manager.
        /// </summary>
        public static ICallbackManager CallbackManager = CallbackManagerFactory.Create();
        /// <summary>
        /// These are the read permissions requested at login: public profile, friend list and
        /// email.
        /// </summary>
        public static readonly string[] PERMISSIONS = new string[] { "public_profile", "user_friends", "email" };

        public LogInButtonsViewModel ViewModelLoginButtons
        {
            get { return (App.Locator.LoginButtons); }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Initialization has to happen before the SDK calls below, including the read of
            // AccessToken.CurrentAccessToken.
            FacebookSdk.SdkInitialize(ApplicationContext);

            AppEventsLogger.ActivateApp(this.Application);

            if (AccessToken.CurrentAccessToken != null)
            {
                System.Console.WriteLine("Token received");
                ViewModelLoginButtons.FacebookLoginSuccess(AccessToken.CurrentAccessToken.Token);
                Finish();
            }
            else
            {
                LoginManager.Instance.LogInWithReadPermissions(this, PERMISSIONS);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Passes the login result to the shared callback manager, then closes the activity
            // whatever the outcome.
            CallbackManager.OnActivityResult(requestCode, (int)resultCode, data);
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
