/*
 * Lets the user edit the email stored on the private profile. The page is created with the current
 * address loaded into the field. The back command writes the trimmed entry to the profile and
 * navigates away only when it passes validation. Every page leave pushes the profiles through
 * UpdateProfiles.
 */
using System;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Command;
using Ditty.Utils;
using Ditty.DAL;

namespace Ditty.Common
{
	public class ChangeEmailViewModel : GenericViewModel
	{
		private RelayCommand _backPressedCommand;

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

		public ChangeEmailViewModel()
		{
			Title = Locator.StringService.GetString("page_title_email");
		}

		public void Initialize()
		{
			EntryEmailText = AccountManager.Instance.PrivateProfile.EMail;
		}

		public override void CreateWrapper()
		{
			base.CreateWrapper();

			Initialize();
		}

		public override void LeaveWrapper()
		{
			base.LeaveWrapper();

			// Profiles are pushed on every leave, whether or not the email changed.
			AccountManager.Instance.UpdateProfiles();
		}

		public override void EnterWrapper()
		{
			base.EnterWrapper();
		}

		#region Command Handlers

		public RelayCommand BackPressed
		{
			get
			{
				return _backPressedCommand ?? (_backPressedCommand = new RelayCommand(() =>
				{
					// An invalid entry leaves the profile untouched and keeps the user on this
					// page, showing the format alert instead.
					if (VerifyEmailEntry())
					{
						AccountManager.Instance.PrivateProfile.EMail = EntryEmailText.Trim();
						Locator.NavigationService.NavigateTo("AccountSettingsView", null, Enums.PageAnimationDirection.None, Enums.PageAnimationDirection.MoveRight);
						return;
					}

					string title = Locator.StringService.GetString("alert_email_incorrect_format_title");
					string message = Locator.StringService.GetString("alert_email_incorrect_format_message");
					Locator.DialogService.ShowMessage(message, title);
				}));
			}
		}

		#endregion
		#region Helpers

		private bool VerifyEmailEntry()
		{
			// Whitespace-only input fails here before IsEmail runs; Trim needs EntryEmailText to
			// be non-null.
			if (String.IsNullOrEmpty(EntryEmailText.Trim())) return false;

			if (!TextEntryChecker.IsEmail(EntryEmailText)) return false;

			return true;
		}

		#endregion
	}
}
