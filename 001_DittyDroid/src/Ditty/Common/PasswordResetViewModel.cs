/*
 * Holds the email typed on the password reset page; the reset command asks Firebase to mail a
 * reset for that address. An email failing IsEmail is ignored without a message, a Firebase
 * failure shows its reason through AccountSignIn, and only a successful send is tracked.
 */
using System;
using Ditty.Common.Enums;
using Ditty.Firebase;
using Ditty.Utils;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Command;

namespace Ditty.Common
{
    public class PasswordResetViewModel : GenericViewModel
    {
        private RelayCommand _resetButtonCommand;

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

        public PasswordResetViewModel()
        {
            Title = Locator.StringService.GetString("page_title_password_reset");
        }

        #region Command Handlers

        /// <summary>
        /// Asks the server to send a password reset mail; an email it does not know is told so.
        /// </summary>
        public RelayCommand ResetButtonCommand
        {
            get
            {
                return _resetButtonCommand ?? (_resetButtonCommand = new RelayCommand(async () =>
                {
                    if (!TextEntryChecker.IsEmail(EntryEmailText))
                    {
                        return;
                    }

                    try
                    {
                        await FirebaseAuthProvider.Instance.SendPasswordResetEmailAsync(EntryEmailText.Trim());
                        Locator.AnalyticsService.TrackEvent("password_reset");
                    }
                    catch (FirebaseAuthException ex)
                    {
                        await AccountSignIn.ShowFailure(ex.Reason);
                    }
                }));
            }
        }

        #endregion
    }
}
