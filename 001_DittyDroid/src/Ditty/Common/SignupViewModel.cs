/*
 * Backs the email sign-up page. Changing the email, the password or the user name status
 * recomputes CanProceed; changing the user name starts a delayed availability check whose result
 * becomes UserNameStatus. The next command runs only while CanProceed holds; SignUp then checks
 * that the email is free, creates the Firebase user, starts a session that claims the user name,
 * and moves to the profile picture page. mTextEntryCount acts as a ticket so only the latest check
 * writes its status.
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
    public class SignupViewModel : GenericViewModel
    {
        /// <summary>
        /// CanProceed needs at least this many characters: a 5-character password keeps it false, 6
        /// allows it.
        /// </summary>
        public const int MinPasswordLength = 6;

        // Counts the user name entries, so that only the last one's check sets the status.
        private int mTextEntryCount;

        private RelayCommand _nextButtonCommand;

        private string _entryEmailText = string.Empty;
        public string EntryEmailText
        {
            get
            {
                return _entryEmailText;
            }
            set
            {
                // Set returns true only on a real change, so assigning the same text does not
                // recompute CanProceed.
                if (Set(ref _entryEmailText, value))
                    UpdateCanProceed();
            }
        }

        private string _entryUsernameText = string.Empty;
        public string EntryUsernameText
        {
            get
            {
                return _entryUsernameText;
            }
            set
            {
                // Each changed user name starts a new TextEntered run; earlier runs still waiting
                // drop out through the counter.
                if (Set(ref _entryUsernameText, value))
                    TextEntered();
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
                if (Set(ref _entryPasswordText, value))
                    UpdateCanProceed();
            }
        }

        private ClaimUserNameStatus _userNameStatus = ClaimUserNameStatus.Unknown;
        public ClaimUserNameStatus UserNameStatus
        {
            get
            {
                return _userNameStatus;
            }
            set
            {
                // A new status, e.g. Checking replacing Success, recomputes CanProceed, so
                // proceeding is blocked while a check is pending.
                if (Set(ref _userNameStatus, value))
                    UpdateCanProceed();
            }
        }

        private bool _canProceed;
        public bool CanProceed
        {
            get
            {
                return _canProceed;
            }
            set
            {
                Set(ref _canProceed, value);
            }
        }

        public SignupViewModel()
        {
            Title = Locator.StringService.GetString("page_title_sign_up");
        }

        public override void LeaveWrapper()
        {
            base.LeaveWrapper();

            // Bumping the counter on leave makes any check still in flight discard its result.
            mTextEntryCount++;
            EntryPasswordText = string.Empty;
        }

        #region Command Handlers

        /// <summary>
        /// Creates the account (email, password and user name) and its session, then asks for a profile picture.
        /// </summary>
        public RelayCommand NextButtonCommand
        {
            get
            {
                return _nextButtonCommand ?? (_nextButtonCommand = new RelayCommand(async () =>
                {
                    // The command has no CanExecute of its own, so the state is checked here when
                    // it runs.
                    if (!CanProceed)
                    {
                        return;
                    }

                    Locator.LoadingViewService.ToggleLoadingView(true);
                    try
                    {
                        await SignUp();
                    }
                    finally
                    {
                        Locator.LoadingViewService.ToggleLoadingView(false);
                    }
                }));
            }
        }

        #endregion

        #region Helpers

        private async Task SignUp()
        {
            var email = EntryEmailText.Trim();
            var userName = EntryUsernameText.Trim();

            var emailStatus = await FirebaseAuthProvider.Instance.CheckEmailAvailabilityAsync(email);
            // Only Taken stops here; any other status goes on to create the user.
            if (emailStatus == ClaimEmailStatus.Taken)
            {
                await AccountSignIn.ShowFailure(AuthState.EmailExists);
                return;
            }

            FirebaseAuthLink auth;
            try
            {
                auth = await FirebaseAuthProvider.Instance.CreateUserWithEmailAndPasswordAsync(email, EntryPasswordText);
            }
            catch (FirebaseAuthException ex)
            {
                await AccountSignIn.ShowFailure(ex.Reason);
                return;
            }

            // StartSession is given the user name to claim; a null result is treated as that name
            // being taken, so the status is set to Taken and the user stays on the page.
            var isNew = await AccountSignIn.StartSession(auth, LoginType.Email, userName);
            if (isNew == null)
            {
                UserNameStatus = ClaimUserNameStatus.Taken;
                string title = Locator.StringService.GetString("alert_username_unavailable_title");
                string message = Locator.StringService.GetString("alert_username_unavailable_message");
                await Locator.DialogService.ShowMessage(message, title);
                return;
            }

            Locator.AnalyticsService.TrackEvent("sign_up_email");
            Locator.NavigationService.NavigateTo("TakeYourProfilePicView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
        }

        /// <summary>
        /// Checks the user name with the server a second after the user stops typing.
        /// </summary>
        private async void TextEntered()
        {
            // Takes a ticket: typing "ab" then "abc" within a second gives tickets 1 and 2, and
            // run 1 returns after its delay because the count is now 2, so only run 2 reaches the
            // server check.
            var entry = ++mTextEntryCount;

            if (TextEntryChecker.ValidateUsername(EntryUsernameText) != TextEntryValidation.Success)
            {
                // Invalid names never reach the server: empty text resets the status to Unknown,
                // any other invalid text sets Error.
                UserNameStatus = string.IsNullOrEmpty(EntryUsernameText) ? ClaimUserNameStatus.Unknown : ClaimUserNameStatus.Error;
                return;
            }

            UserNameStatus = ClaimUserNameStatus.Checking;

            // The one-second wait means quick typing sends a single request, for the last name
            // only.
            await Task.Delay(1000);
            if (entry != mTextEntryCount)
            {
                return;
            }

            var status = await TextEntryChecker.CheckUsernameAvailability(EntryUsernameText);
            // Checked again after the await, since the user may have typed again or left the page
            // while the request ran.
            if (entry == mTextEntryCount)
            {
                UserNameStatus = status;
            }
        }

        private void UpdateCanProceed()
        {
            // E.g. a valid email, status Success and password "abcdef" (6 characters) give true;
            // any status but Success, such as Checking, gives false.
            CanProceed = TextEntryChecker.IsEmail(EntryEmailText)
                && UserNameStatus == ClaimUserNameStatus.Success
                && EntryPasswordText != null && EntryPasswordText.Length >= MinPasswordLength;
        }

        #endregion
    }
}
