/*
 * Backs the guest log-in buttons: each command records a button press under EntryScreenName, then
 * starts a Facebook or Twitter login or navigates to the email sign-in or sign-up page. Twitter
 * completion arrives through the AuthenticationService's TwitterLoginSuccess event, which this
 * instance subscribes to on its first Twitter press; Facebook completion comes in when a caller
 * hands the token to FacebookLoginSuccess. Both social paths meet in SocialLoginSuccess, which
 * trades the token for a Firebase sign-in, starts the session, hides the loading view and sends
 * new accounts to the profile picture page.
 */
using System;
using System.Threading.Tasks;
using Ditty.Common.Enums;
using Ditty.Firebase;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Command;
using Xamarin.Auth;

namespace Ditty.Common
{
    /// <summary>
    /// The log-in buttons shown to guests: Facebook, Twitter, and the email sign up / sign in choice.
    /// </summary>
    public class LogInButtonsViewModel : GenericViewModel
    {
        /// <summary>
        /// Each command is built on its first get and cached, so every binding gets the same
        /// instance.
        /// </summary>
        private RelayCommand _facebookLoginCommand;
        private RelayCommand _twitterLoginCommand;
        private RelayCommand _signInCommand;
        private RelayCommand _signUpCommand;

        /// <summary>
        /// Keeps the TwitterLoginSuccess handler from being added again on later presses; each
        /// extra subscription would run the sign-in once more per completion.
        /// </summary>
        private bool _twitterLoginSubscribed;

        /// <summary>
        /// The screen the buttons are shown on, for analytics.
        /// </summary>
        public string EntryScreenName { get; set; }

        #region Command Handlers

        public RelayCommand FacebookLoginCommand
        {
            get
            {
                return _facebookLoginCommand ?? (_facebookLoginCommand = new RelayCommand(() =>
                {
                    Locator.AnalyticsService.TrackButtonPress(EntryScreenName, "Facebook", true);
                    Locator.AuthenticationService.LoginWithFacebook();
                }));
            }
        }

        public RelayCommand TwitterLoginCommand
        {
            get
            {
                return _twitterLoginCommand ?? (_twitterLoginCommand = new RelayCommand(() =>
                {
                    Locator.AnalyticsService.TrackButtonPress(EntryScreenName, "Twitter", true);
                    if (!_twitterLoginSubscribed)
                    {
                        Locator.AuthenticationService.TwitterLoginSuccess += TwitterLoginSuccess;
                        _twitterLoginSubscribed = true;
                    }
                    Locator.AuthenticationService.LoginWithTwitter();
                }));
            }
        }

        public RelayCommand SignInCommand
        {
            get
            {
                return _signInCommand ?? (_signInCommand = new RelayCommand(() =>
                {
                    Locator.AnalyticsService.TrackButtonPress(EntryScreenName, "Log In", true);
                    Locator.NavigationService.NavigateTo("SigninView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
                }));
            }
        }

        public RelayCommand SignUpCommand
        {
            get
            {
                return _signUpCommand ?? (_signUpCommand = new RelayCommand(() =>
                {
                    Locator.AnalyticsService.TrackButtonPress(EntryScreenName, "Sign Up", true);
                    Locator.NavigationService.NavigateTo("SignupView", null, PageAnimationDirection.MoveUp, PageAnimationDirection.None);
                }));
            }
        }

        #endregion

        /// <summary>
        /// Signs in with the token Facebook handed back, creating the account the first time.
        /// </summary>
        public Task FacebookLoginSuccess(string token)
        {
            return SocialLoginSuccess(FirebaseAuthType.Facebook, LoginType.Facebook, token);
        }

        private async void TwitterLoginSuccess(object sender, EventArgs e)
        {
            // Only AuthenticatorCompletedEventArgs carries an account; other args, a null account
            // or a missing oauth_token end here with the loading view hidden and no sign-in.
            var account = (e as AuthenticatorCompletedEventArgs)?.Account;
            string token = null;
            if (account == null || !account.Properties.TryGetValue("oauth_token", out token))
            {
                Locator.LoadingViewService.ToggleLoadingView(false);
                return;
            }
            await SocialLoginSuccess(FirebaseAuthType.Twitter, LoginType.Twitter, token);
        }

        private async Task SocialLoginSuccess(FirebaseAuthType authType, LoginType loginType, string token)
        {
            // Null from StartSession is kept apart from false: only true leads to the profile
            // picture page.
            bool? isNew;
            try
            {
                var auth = await FirebaseAuthProvider.Instance.SignInWithOAuthAsync(authType, token);
                isNew = await AccountSignIn.StartSession(auth, loginType);
            }
            catch (FirebaseAuthException ex)
            {
                Locator.LoadingViewService.ToggleLoadingView(false);
                await AccountSignIn.ShowFailure(ex.Reason);
                return;
            }
            Locator.LoadingViewService.ToggleLoadingView(false);

            // The event name comes from the login type, e.g. LoginType.Twitter gives
            // log_in_twitter.
            Locator.AnalyticsService.TrackEvent("log_in_" + loginType.ToString().ToLowerInvariant());
            if (isNew == true)
            {
                Locator.NavigationService.NavigateTo("TakeYourProfilePicView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
            }
        }
    }
}
