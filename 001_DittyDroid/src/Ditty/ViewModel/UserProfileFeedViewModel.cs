/*
 * Backs the profile screen of one account, which SetUserProfile chooses through DisplayedAccount.
 * Entering starts a background refresh of that account's counts on its user item. On another
 * member's profile, OptionButtonClickedCommand builds a popup of localized option labels from the
 * item's blocked state. OptionSelected matches the chosen label back against the same localized
 * strings to report, block or unblock through SocialService, and updates the user item only when
 * the call succeeds.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;

using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.SAL.Social;
using Ditty.ServiceAccessLayer;

namespace Ditty.ViewModel
{
	// The profile of a Ditty member (the user's own or another's): which account is shown, where the
	// user came from, editing one's profile, and the options of another's profile (report, block, unblock).
	public class UserProfileFeedViewModel : GenericViewModel
	{
		#region members
		private string _displayedAccount = string.Empty;
		RelayCommand _editProfileButtonCommand;
		RelayCommand _optionButtonClickedCommand;

		/// <summary>
		/// EditProfileButtonCommand reads this on each press, so a new value takes effect on the
		/// next press.
		/// </summary>
		public string EditProfileTargetPage = "EditProfileView";
		#endregion

		#region properties

		/// <summary>
		/// The account whose profile, Dittys, followers and followings are shown.
		/// </summary>
		public string DisplayedAccount
		{
			get { return _displayedAccount; }
			set { Set(ref _displayedAccount, value); }
		}

		public FeedType CameFromFeed { get; set; }

		public UsersListType CameFromUsersList { get; set; }

		#endregion

		#region methods

		public UserProfileFeedViewModel()
		{
			Title = Locator.StringService.GetString("page_title_user_profile");
		}

		public void SetUserProfile(string accountId)
		{
			DisplayedAccount = accountId;
		}

		public override void EnterWrapper()
		{
			base.EnterWrapper();

			// With no account set nothing is refreshed; SetCountData runs on the thread pool and
			// is not awaited.
			if (!string.IsNullOrEmpty(DisplayedAccount))
			{
				var userItem = DittyDataDictionary.GetUserItem(DisplayedAccount);
				Task.Run(() => userItem.SetCountData());
			}
		}

		/// <summary>
		/// The option arrives as the shown label and is matched against the same localized strings
		/// the popup was built from. The account is the one captured when the popup opened, not the
		/// current DisplayedAccount.
		/// </summary>
		async void OptionSelected(string accountId, string option)
		{
			var userItem = DittyDataDictionary.GetUserItem(accountId);
			try
			{
				if (option == Locator.StringService.GetString("dialog_report"))
				{
					if (await SocialService.Instance.ReportUser(accountId, option))
					{
						await Locator.DialogService.ShowMessage(Locator.StringService.GetString("alert_user_reported_message"), Locator.StringService.GetString("alert_user_reported_title"));
					}
				}
				else if (option == Locator.StringService.GetString("dialog_block_user"))
				{
					if (await SocialService.Instance.Block(accountId, true))
					{
						// Blocking also marks the user as not followed, and the counts are
						// reloaded before the confirmation is shown.
						userItem.IsBlocked = true;
						userItem.IsFollowed = false;
						await userItem.SetCountData();
						await Locator.DialogService.ShowMessage(Locator.StringService.GetString("alert_user_blocked_message"), Locator.StringService.GetString("alert_user_blocked_title"));
					}
				}
				else if (option == Locator.StringService.GetString("dialog_unblock_user"))
				{
					if (await SocialService.Instance.Block(accountId, false))
					{
						// Unblocking leaves the follow state as it is.
						userItem.IsBlocked = false;
						await userItem.SetCountData();
					}
				}
			}
			catch (Exception e)
			{
				// Any failure, including one in a dialog, is reported and swallowed; as an async
				// void method, this has no caller to handle it.
				Locator.CrashLogService.Report(e);
			}
		}

		#endregion

		#region commands

		public RelayCommand EditProfileButtonCommand
		{
			get
			{
				return _editProfileButtonCommand ?? (
					_editProfileButtonCommand = new RelayCommand(() =>
					{
						Locator.AnalyticsService.TrackButtonPress("Profile View", "Edit Profile", false);
						Locator.NavigationService.NavigateTo(EditProfileTargetPage, null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
					}));
			}
		}

		/// <summary>
		/// The options of another member's profile: report, and block or unblock.
		/// </summary>
		public RelayCommand OptionButtonClickedCommand
		{
			get
			{
				return _optionButtonClickedCommand ?? (
					_optionButtonClickedCommand = new RelayCommand(() =>
					{
						var accountId = DisplayedAccount;
						// No options for a guest, for an empty account, or for the user's own
						// profile.
						if (!SessionManager.Instance.IsLoggedIn || string.IsNullOrEmpty(accountId) || accountId == SessionManager.Instance.UserSession.AccountId)
						{
							return;
						}

						Locator.AnalyticsService.TrackButtonPress("Profile View", "Options", false);
						var userItem = DittyDataDictionary.GetUserItem(accountId);
						// The second option follows the cached blocked state: unblock if the user
						// is blocked, block if not.
						var options = new PopupViewOptionsModel
						{
							Options = new[]
							{
								Locator.StringService.GetString("dialog_report"),
								Locator.StringService.GetString(userItem.IsBlocked ? "dialog_unblock_user" : "dialog_block_user")
							},
							Cancelable = true
						};
						Locator.DisplayPopupViewService.PresentOptionsList(options, option => OptionSelected(accountId, option));
					}));
			}
		}

		#endregion
	}
}
