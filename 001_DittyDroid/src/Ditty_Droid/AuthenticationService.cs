using System;
using Ditty.Common;
using Xamarin.Auth;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using JimBobBennett.MvvmLight.AppCompat;
using Enums = Ditty.Common.Enums;

namespace Ditty_Droid
{
    public class AuthenticationService : IAuthenticationService
    {
        public AuthenticationService()
        {
        }

        public LogInButtonsViewModel ViewModelLoginButtons => App.Locator.LoginButtons;

        public override event EventHandler FacebookLoginSuccess;
        public override event EventHandler TwitterLoginSuccess;
        // This version has no Google log-in, and keeps no Twitter log-in to end.
        public override event EventHandler GoogleLoginSuccess;
        public override void LoginWithGoogle() { }
        public override void LogoutGoogle() { }
        public override void LogoutTwitter() { }

        /// <summary>
        /// Implements login with Facebook
        /// </summary>
		public override void LoginWithFacebook()
		{
            // Loading view takes over from this point onwards
            Locator.LoadingViewService.ToggleLoadingView(true);

			FacebookCallbackService<LoginResult> fbCallback = new FacebookCallbackService<LoginResult>
			{
				HandleSuccess = (loginResult) =>
				{
                    ViewModelLoginButtons.FacebookLoginSuccess(loginResult.AccessToken.Token);
				},
				HandleCancel = () =>
				{
					Console.WriteLine("Facebook: Canceled");
					Locator.LoadingViewService.ToggleLoadingView(false);
				},
				HandleError = (shareError) =>
				{
					Console.WriteLine("Facebook: Error: {0}", shareError);
					Locator.LoadingViewService.ToggleLoadingView(false);
				}
			};
			LoginManager.Instance.RegisterCallback(FacebookLoginActivity.CallbackManager, fbCallback);

            // Open fb login activity
            Locator.NavigationService.NavigateTo("FacebookLoginView", null, Enums.PageAnimationDirection.MoveUp, Enums.PageAnimationDirection.None);
            return;
        }


        /// <summary>
        /// Logs the out of Facebook
        /// </summary>
        public override void LogoutFacebook() 
        {
			if (AccessToken.CurrentAccessToken != null)
			{
                LoginManager.Instance.LogOut();
            }
        }

        /// <summary>
        /// Implements login with Twitter
        /// </summary>
        public override void LoginWithTwitter() {
            
            // Loading view takes over from this point onwards
            Locator.LoadingViewService.ToggleLoadingView(true);

            // Register the Twitter Authentication
            var auth = new OAuth1Authenticator(Ditty.Config.Instance.TwitterConsumerKey, Ditty.Config.Instance.TwitterConsumerSecret,
                                          new Uri("https://api.twitter.com/oauth/request_token"),
                                          new Uri("https://api.twitter.com/oauth/authorize"),
                                          new Uri("https://api.twitter.com/oauth/access_token"),
                                          new Uri("https://app.example/splash-callback"),
                                          null);
            auth.AllowCancel = true;

            auth.Completed += (s, eventArgs) =>
            {
                if (eventArgs.IsAuthenticated && TwitterLoginSuccess != null)
                {
                    // Use eventArgs.Account to do wonderful things
                    var account = eventArgs.Account;
                    AccountStore.Create(AppCompatActivityBase.CurrentActivity).Save(account, "Twitter");

                    TwitterLoginSuccess.Invoke(s, eventArgs);
                }
                else
                {
                    // The user exited from the webview, so dismiss the loading view
                    Locator.LoadingViewService.ToggleLoadingView(false);
                }
            };

            auth.ShowUIErrors = true;
            auth.Error += (sender, e) =>
            {
                // Auth Keys haven't been converted to live so allow the user to skip this stage (us only). User receives a (401) Authorization Required

                if (e.Message.Contains("(401) Authorization Required"))
                {
                    auth.ShowUIErrors = false;
                    auth.OnCancelled();
                }
                Console.WriteLine(e.Exception);
            };

            AppCompatActivityBase.CurrentActivity.StartActivity(auth.GetUI(AppCompatActivityBase.CurrentActivity));
        }
    }
}
