/*
 * Backs the account settings screen with three commands: blocked users, content filter and log
 * out. Each command is built on first access, then reused. Each records a button press in
 * analytics, then navigates to the page named in its target field. Log out also signs out of
 * Facebook for a Facebook session, and clears the session before going to the main feed.
 */
using GalaSoft.MvvmLight.Command;

using Ditty.ViewModel;
using Ditty.Common.Enums;
using Ditty.DAL;

namespace Ditty.Common
{
	// My account: the blocked users, the content filter, and logging out back to the guest state.
	public class AccountSettingsViewModel : GenericViewModel
	{
		#region members
		RelayCommand _blockedUsersCommand;
		RelayCommand _contentFilterCommand;
		RelayCommand _logOutCommand;

		/// <summary>
		/// These are public fields, and each command reads its field when it runs, so a caller can
		/// change the destination after the command exists.
		/// </summary>
		public string BlockedUsersTargetPage = "BlockedUsersView";
		public string ContentFilterTargetPage = "ContentFilterView";
		public string LogOutTargetPage = "MainFeedView";
		#endregion

		public AccountSettingsViewModel()
		{
			Title = Locator.StringService.GetString("page_title_my_account");
		}

		#region commands

		public RelayCommand BlockedUsersCommand
		{
			get
			{
				// The command is built on the first get and cached, so every binding gets the same
				// instance.
				return _blockedUsersCommand ?? (
					_blockedUsersCommand = new RelayCommand(() =>
					{
						Locator.AnalyticsService.TrackButtonPress("Account Settings View", "Blocked Users", false);
						Locator.NavigationService.NavigateTo(BlockedUsersTargetPage, null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
					}));
			}
		}

		public RelayCommand ContentFilterCommand
		{
			get
			{
				return _contentFilterCommand ?? (
					_contentFilterCommand = new RelayCommand(() =>
					{
						Locator.AnalyticsService.TrackButtonPress("Account Settings View", "Content Filter", false);
						Locator.NavigationService.NavigateTo(ContentFilterTargetPage, null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
					}));
			}
		}

		/// <summary>
		/// Ends the session (the social database closes with it) and goes back to the main feed as a guest.
		/// </summary>
		public RelayCommand LogOutCommand
		{
			get
			{
				return _logOutCommand ?? (
					_logOutCommand = new RelayCommand(() =>
					{
						Locator.AnalyticsService.TrackButtonPress("Account Settings View", "Log Out", false);
						// With no user session, the null-conditional yields null, which is not
						// Facebook, so the Facebook logout is skipped.
						if (SessionManager.Instance.UserSession?.LoginType == LoginType.Facebook)
						{
							Locator.AuthenticationService.LogoutFacebook();
						}
						SessionManager.Instance.ClearSession();
						Locator.NavigationService.NavigateTo(LogOutTargetPage, null, PageAnimationDirection.None, PageAnimationDirection.MoveRight);
					}));
			}
		}

		#endregion
	}
}
