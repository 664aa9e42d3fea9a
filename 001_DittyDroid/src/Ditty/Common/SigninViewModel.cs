/*
 * Backs the email sign-in page: the sign-in command checks the email format and a non-empty
 * password, shows the loading view and awaits SignIn, which trades the credentials for a Firebase
 * auth link, starts an email session, tracks the event and goes back one page. The forgot-password
 * command opens the reset page. The password is cleared each time the page is left, while the
 * email stays for the next visit.
 */
using System;
using System.Threading.Tasks;
using Ditty.Common.Enums;
using Ditty.Firebase;
using Ditty.Utils;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Command;

namespace Ditty.Common
{
    public class SigninViewModel : GenericViewModel
    {
        private RelayCommand _signInButtonCommand;
        private RelayCommand _forgotPasswordCommand;

        private string _entryEmailText = string.Empty;
        public string EntryEmailText
        {
            get
            {
                return _entryEmailText;
            }
            set
            {
                Set(ref _entryEmailText, value);
            }
        }

        private string _entryPasswordText = string.Empty;
        public string EntryPasswordText
        {
            get
            {
                return _entryPasswordText;
            }
            set
            {
                Set(ref _entryPasswordText, value);
            }
        }

        public SigninViewModel()
        {
            Title = Locator.StringService.GetString("page_title_sign_in");
        }

        /// <summary>
        /// Clearing the password on leave means any return to this page, for example from the reset
        /// page, asks for it again.
        /// </summary>
        public override void LeaveWrapper()
        {
            base.LeaveWrapper();

            EntryPasswordText = string.Empty;
        }

        #region Command Handlers

        /// <summary>
        /// Signs in with email and password; on success the session starts and the user goes back where they were.
        /// </summary>
        public RelayCommand SignInButtonCommand
        {
            get
            {
                return _signInButtonCommand ?? (_signInButtonCommand = new RelayCommand(async () =>
                {
                    // Bad input returns before the loading view is shown, so no toggle is left on.
                    if (!TextEntryChecker.IsEmail(EntryEmailText) || string.IsNullOrEmpty(EntryPasswordText))
                    {
                        return;
                    }

                    Locator.LoadingViewService.ToggleLoadingView(true);
                    // The finally hides the loading view on every path out of SignIn, including an
                    // exception SignIn does not catch.
                    try
                    {
                        await SignIn();
                    }
                    finally
                    {
                        Locator.LoadingViewService.ToggleLoadingView(false);
                    }
                }));
            }
        }

        public RelayCommand ForgotPasswordCommand
        {
            get
            {
                return _forgotPasswordCommand ?? (_forgotPasswordCommand = new RelayCommand(() =>
                {
                    Locator.NavigationService.NavigateTo("PasswordResetView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
                }));
            }
        }

        #endregion

        #region Helpers

        private async Task SignIn()
        {
            FirebaseAuthLink auth;
            try
            {
                auth = await FirebaseAuthProvider.Instance.SignInWithEmailAndPasswordAsync(EntryEmailText.Trim(), EntryPasswordText);
            }
            catch (FirebaseAuthException ex)
            {
                // A rejected sign-in shows the reason and stays on the page; the command's finally
                // hides the loading view.
                await AccountSignIn.ShowFailure(ex.Reason);
                return;
            }

            // The bool? returned by StartSession is not looked at here, unlike in sign-up; the
            // page goes back whatever it returns.
            await AccountSignIn.StartSession(auth, LoginType.Email);

            Locator.AnalyticsService.TrackEvent("sign_in_email");
            Locator.NavigationService.GoBack(PageAnimationDirection.None, PageAnimationDirection.MoveRight);
        }

        #endregion
    }
}
