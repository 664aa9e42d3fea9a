/*
 * Drives the page for editing the logged-in user's display name, username and profile photo.
 * Initialize loads the user item and remembers the original names. Each username change restarts a
 * one-second timer whose callback sets UserNameStatus from an availability check.
 * BackButtonPressed waits for any pending check and validates both fields, which may claim a new
 * username on the server. Dialogs then let the user revert bad or too-short entries, and the page
 * either restores unchanged fields, saves both through SetNewUserData and UpdateProfiles, or
 * returns false to stay. A separate upload posts photo bytes and stores the returned URL in both
 * profiles.
 */
using System;
using System.Threading;
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Ditty.Utils;
using Ditty.DAL;
using Ditty.SAL.Social;
using Newtonsoft.Json.Linq;
using Ditty.ServiceAccessLayer;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Views;
using Ditty.ViewModel;

namespace Ditty.Common
{
	public class EditProfileViewModel : GenericViewModel
	{
		/// <summary>
		/// Stays null unless Initialize finds a logged-in session; most members below check for
		/// null before touching it.
		/// </summary>
		DittyUserItem userItem;

		/// <summary>
		/// Baselines for detecting an unchanged entry; set at load and refreshed from userItem at
		/// the start of BackButtonPressed.
		/// </summary>
		private string originalDisplayName;
		private string originalUsername;
		/// <summary>
		/// Debounce timer for the username availability check; at most one is pending at a time.
		/// </summary>
		private Timer mTextEntryTimer;

		private string _profileImage = string.Empty;
		public string ProfileImage
		{
			get
			{
				return _profileImage;
			}
			set
			{
				Set(ref _profileImage, value);
			}
		}


		private string _entryDisplayNameText = string.Empty;
		public string EntryDisplayNameText
		{
			get
			{
				return _entryDisplayNameText;
			}
			set
			{
				Set(ref _entryDisplayNameText, value);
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
				// Set returns true only when the value really changed, so assigning the same
				// username does not restart the check.
				if (Set(ref _entryUsernameText, value))
					TextEntered();
			}
		}


		private Enums.ClaimUserNameStatus _userNameStatus;
		public Enums.ClaimUserNameStatus UserNameStatus
		{
			get
			{
				return _userNameStatus;
			}
			set
			{
				Set(ref _userNameStatus, value);
			}
		}

		public EditProfileViewModel()
		{
			Title = Locator.StringService.GetString("page_title_edit_profile");
		}

		public async Task<Enums.TextEntryValidation> ValidateDisplayName()
		{
			// Polls every 100 ms while the debounced check from TextEntered is still running, so
			// validation does not read a status that is about to change.
			while (UserNameStatus == Enums.ClaimUserNameStatus.Checking)
				await Task.Delay(100);
			
			return TextEntryChecker.ValidateDisplayName(EntryDisplayNameText);
		}

		public async Task<Enums.TextEntryValidation> ValidateUsername()
		{
			Enums.TextEntryValidation valResult = Enums.TextEntryValidation.Success;

			while (UserNameStatus == Enums.ClaimUserNameStatus.Checking)
				await Task.Delay(100);

			valResult = TextEntryChecker.ValidateUsername(EntryUsernameText);

			if (valResult != Enums.TextEntryValidation.Success)
				return valResult;

			// An unchanged username skips the server. A changed one is first checked and then
			// claimed, and failure at either step gives Fail.
			if (!EntryUsernameText.Equals(userItem.Username))
			{
				UserNameStatus = await TextEntryChecker.CheckUsernameAvailability(EntryUsernameText);

				if (UserNameStatus == Enums.ClaimUserNameStatus.Success)
				{
					var claimResult = await TextEntryChecker.ClaimUsername(EntryUsernameText);

					if (claimResult == Enums.ClaimUserNameStatus.Success)
						valResult = Enums.TextEntryValidation.Success;
					else
						valResult = Enums.TextEntryValidation.Fail;
				}
				else
					valResult = Enums.TextEntryValidation.Fail;
			}

			return valResult;
		}

		public async Task<bool> BackButtonPressed()
		{
			if (userItem != null)
			{
				originalDisplayName = userItem.DisplayName;
				originalUsername = userItem.Username;
			}

			// Both validations, including any server-side claim in ValidateUsername, complete
			// before any dialog below is shown.
			Enums.TextEntryValidation displayNameValidationResult = await ValidateDisplayName();
			Enums.TextEntryValidation usernameValidationResult = await ValidateUsername();

			string changeText = Locator.StringService.GetString("alert_button_edit");
			string cancelText = Locator.StringService.GetString("alert_button_cancel");
			string undoText = Locator.StringService.GetString("alert_button_undo");
			string okText = Locator.StringService.GetString("alert_button_ok");

			// An unchanged field counts as Empty, meaning keep the original. If the original
			// itself is blank, the page stays open with an alert.
			if (EntryDisplayNameText.Equals(originalDisplayName))
			{
				if (string.IsNullOrWhiteSpace(originalDisplayName))
				{
					string title = Locator.StringService.GetString("alert_username_empty_title");
					string message = Locator.StringService.GetString("alert_username_empty_message");
					await Locator.DialogService.ShowMessage(message, title, okText, null);

					return false;
				}
				else
					displayNameValidationResult = Enums.TextEntryValidation.Empty;
			}
			if (EntryUsernameText.Equals(originalUsername))
			{
				if (string.IsNullOrWhiteSpace(originalUsername))
				{
					string title = Locator.StringService.GetString("alert_display_name_empty_title");
					string message = Locator.StringService.GetString("alert_display_name_empty_message");
					await Locator.DialogService.ShowMessage(message, title, okText, null);

					return false;
				}
				else
					usernameValidationResult = Enums.TextEntryValidation.Empty;
			}

			// A true dialog result marks the failing field Empty so it reverts. Otherwise Fail
			// remains and the method falls through to return false. Example: display name Success,
			// username Fail, dialog true gives username Empty, so the username is restored and the
			// display name is saved.
			if (usernameValidationResult == Enums.TextEntryValidation.Fail)
			{
				string title = Locator.StringService.GetString("alert_username_unavailable_title");
				string message = Locator.StringService.GetString("alert_username_unavailable_message");
				if (await Locator.DialogService.ShowMessage(message, title, cancelText, changeText, null))
				{
					usernameValidationResult = Enums.TextEntryValidation.Empty;
					if (displayNameValidationResult != Enums.TextEntryValidation.Success)
						displayNameValidationResult = Enums.TextEntryValidation.Empty;
				}
			}
			else if (usernameValidationResult == Enums.TextEntryValidation.Short || displayNameValidationResult == Enums.TextEntryValidation.Short)
			{
				string title = Locator.StringService.GetString("alert_too_short_title");
				string message = Locator.StringService.GetString("alert_too_short_message");
				if (await Locator.DialogService.ShowMessage(message, title, undoText, changeText, null))
				{
					if (usernameValidationResult != Enums.TextEntryValidation.Success)
						usernameValidationResult = Enums.TextEntryValidation.Empty;
					if(displayNameValidationResult != Enums.TextEntryValidation.Success)
						displayNameValidationResult = Enums.TextEntryValidation.Empty;
				}
			}
			
			//All empty, done
			if (displayNameValidationResult == Enums.TextEntryValidation.Empty && usernameValidationResult == Enums.TextEntryValidation.Empty)
			{
				EntryDisplayNameText = originalDisplayName;
				EntryUsernameText = originalUsername;

				return true;
			}

			// Only one empty, set the empty one to the original value and let the verified one be updated
			else if (displayNameValidationResult == Enums.TextEntryValidation.Empty && usernameValidationResult == Enums.TextEntryValidation.Success)
			{
				EntryDisplayNameText = originalDisplayName;
				displayNameValidationResult = Enums.TextEntryValidation.Success;
			}
			else if (displayNameValidationResult == Enums.TextEntryValidation.Success && usernameValidationResult == Enums.TextEntryValidation.Empty)
			{
				EntryUsernameText = originalUsername;
				usernameValidationResult = Enums.TextEntryValidation.Success;
			}

			// Only two Success results reach the save; a failed UpdateProfiles shows an error and
			// keeps the page open.
			if (displayNameValidationResult == Enums.TextEntryValidation.Success && usernameValidationResult == Enums.TextEntryValidation.Success)
			{
				SetNewUserData();
				if (AccountManager.Instance.UpdateProfiles())
					return true;
				else
				{
					string title = Locator.StringService.GetString("alert_sth_wrong_title");
					string message = Locator.StringService.GetString("alert_sth_wrong_message");
					await Locator.DialogService.ShowMessage(message, title, okText, null);

					// Error, dont go back
					return false;
				}

			}
			//One empty, one invalid - Having empty and invalid can cause one to show further ahead than the other when you go back. Just lazy check. 
			else
				return false;
		}

		public async Task<bool> ConvertBitmapToByteArrayAndPostToServer(byte[] bitmapData)
		{
			// A null byte array returns false without any dialog.
			if (bitmapData != null)
			{
				string response = await SocialService.Instance.PostPhoto(bitmapData);

				if (string.IsNullOrEmpty(response))
				{
					string title = Locator.StringService.GetString("alert_server_error_title");
					string message = Locator.StringService.GetString("alert_server_error_message");
					await Locator.DialogService.ShowMessage(message, title);

					return false;
				}
				else
				{
					JObject jObject = JObject.Parse(response);
					// A response without a url token yields an empty string, and the method then
					// returns false without a dialog.
					string url = jObject.SelectToken("url") != null ? jObject.SelectToken("url").ToString() : string.Empty;

					if (!string.IsNullOrEmpty(url))
					{
						Dictionary<string, Object> params1 = new Dictionary<string, Object>();
						params1.Add("photo", url);

						// The new URL is written to the private profile, the public profile and
						// the cached user item, then the public profile is pushed.
						AccountManager.Instance.SetPrivateProfile(params1);
						AccountManager.Instance.PublicProfile.Photo = url;
						if (userItem != null)
						{
							if (string.IsNullOrEmpty(userItem.ProfileImageUrl))
								userItem.ProfileImageUrl = "";
							userItem.ProfileImageUrl = url;
						}

						AccountManager.Instance.SetPublicProfile();

						return true;
					}
				}
			}

			return false;
		}

		#region

		private void SetNewUserData()
		{
			AccountManager.Instance.PublicProfile.DisplayName = EntryDisplayNameText;
			AccountManager.Instance.PublicProfile.UserName = EntryUsernameText;

			if (userItem != null)
			{
				userItem.DisplayName = EntryDisplayNameText;
				userItem.Username = EntryUsernameText;
			}
		}

		#endregion

		public override void CreateWrapper()
		{
			base.CreateWrapper();

			Initialize();
		}

		public override void EnterWrapper()
		{
			base.EnterWrapper();
		}

		public override void ResumeWrapper()
		{
			base.ResumeWrapper();
		}

		public override void LeaveWrapper()
		{
			base.LeaveWrapper();
		}

		public override void DestroyWrapper()
		{
			base.DestroyWrapper();
		}

		public async void Initialize()
		{
			if (SessionManager.Instance.IsLoggedIn)
			{
				// Initialize is async void, so CreateWrapper returns before SetCellData finishes
				// and the fields below are filled later.
				userItem = DittyDataDictionary.GetUserItem(SessionManager.Instance.UserSession.AccountId);
				await userItem.SetCellData();
			}

			if (userItem != null)
			{
				// Originals are set before the entries because the EntryUsernameText setter runs
				// TextEntered. That call then sees an unchanged name and reports Success instead
				// of starting a server check.
				originalDisplayName = userItem.DisplayName;
				originalUsername = userItem.Username;

				EntryDisplayNameText = userItem.DisplayName;
				EntryUsernameText = userItem.Username;
				ProfileImage = userItem.ProfileImageUrl;
			}
		}

		public void TextEntered()
		{
			if (mTextEntryTimer != null)
			{
				// Disposing the previous timer means only the last edit within one second leads to
				// a server check.
				mTextEntryTimer.Dispose();
				mTextEntryTimer = null;
			}

			// Returning to the original username is always available, so no check is needed.
			if (String.Compare(EntryUsernameText, originalUsername) == 0)
			{
				UserNameStatus = Enums.ClaimUserNameStatus.Success;
				return;
			}

			// Blank or short names fail locally without a server call; for example, "ab" has
			// length 2 and gives Error.
			if (string.IsNullOrEmpty(EntryUsernameText) || string.IsNullOrWhiteSpace(EntryUsernameText) || EntryUsernameText.Length < 3)
			{
				UserNameStatus = Enums.ClaimUserNameStatus.Error;
				return;
			}

			// Checking makes ValidateDisplayName and ValidateUsername wait until the timer's check
			// completes.
			UserNameStatus = Enums.ClaimUserNameStatus.Checking;

			TimerCallback callback = new TimerCallback((state) =>
			{
				// The timer callback runs on a thread-pool thread; the reference is cleared so the
				// next TextEntered has nothing to dispose.
				mTextEntryTimer = null;

				Task.Run(async () =>
				{
					// EntryUsernameText is read when the check runs, so it reflects the latest
					// text rather than the text at the time of the edit.
					UserNameStatus = await TextEntryChecker.CheckUsernameAvailability(EntryUsernameText);
				});
			});

			// Due time 1000 ms with period 0 fires the callback once.
			mTextEntryTimer = new Timer(callback, null, 1000, 0);	
		}
	}
}
