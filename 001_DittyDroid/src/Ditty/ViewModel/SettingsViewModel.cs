/*
 * Backs a settings page with a bindable loading flag, a user name, and three commands that move to
 * other pages. Each command logs the button press to analytics, then navigates to a page name held
 * in a public string field. Entering and leaving the page first run the base logic, then clear the
 * loading flag. Entering also tags the shared login-buttons view model with "settings" as its
 * entry screen.
 */
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;

using Ditty.Common.Enums;
using Ditty.Common;
using Ditty.ViewModel;

namespace Ditty.ViewModel
{
	public class SettingsViewModel: GenericViewModel
	{
		#region members
		private bool isLoading;

		/// <summary>
		/// Set raises a property-change notification only when the new value differs from the
		/// stored one.
		/// </summary>
		public bool IsLoading
		{
			get { return isLoading; }
			set { Set(ref isLoading, value); }
		}

		private string _textUserName = string.Empty;
		RelayCommand _accountSettingsCommand;
		RelayCommand _findFollowFriendsCommand;
		RelayCommand _backButtonCommand;

		public string AccountSettigsTargetPage = "FindFriendsView";
		public string AccountSettingsTargetPage = "AccountSettingsView";
		public string LoginTargetPage = "OnboardingSigInView";
		public string ProfileTargetPage = "MainFeedView";
		public string FindFriendsTargetPage = "FindFriendsView";

		public bool PurchaseRestored { get; set; }

		/// <summary>
		/// Resolved from the service locator on every access rather than cached in a field.
		/// </summary>
		DittyFeedViewModel DittyFeedVM
		{
			get { return ServiceLocator.Current.GetInstance<DittyFeedViewModel>(); }
		}

		UserProfileFeedViewModel UserProfileFeedVM
		{
			get { return ServiceLocator.Current.GetInstance<UserProfileFeedViewModel>(); }
		}

		LogInButtonsViewModel LoginButtonViewVM
		{
			get { return Ditty.Common.Locator.LogInButtonsViewModel; }
		}

		#endregion

		#region properties

		public string TextUserName
		{
			get { return _textUserName; }
			set { Set(ref _textUserName, value); }
		}

		#endregion

		#region methods

		/// <summary>
		/// The title is looked up by resource key, and purchase callbacks are subscribed once per
		/// instance.
		/// </summary>
		public SettingsViewModel()
		{
			Title = Locator.StringService.GetString("page_title_settings");
			SubscribePurchaseCallBack();
		}

		#region purchase

		protected override void HandlePurchaseRestored(Common.Model.AppProduct product, string message)
		{
		}

		protected override void HandlePurchaseFailed(Common.Model.AppProduct product, string message)
		{
		}

		protected override void HandlePurchaseCancelled(Common.Model.AppProduct product, string message)
		{
		}

		#endregion
		#endregion

		#region shared
		public override void EnterWrapper()
		{
			base.EnterWrapper();

			IsLoading = false;

			LoginButtonViewVM.EntryScreenName = "settings";
		}

		public override void LeaveWrapper()
		{
			base.LeaveWrapper();
			IsLoading = false;
		}
		#endregion

		#region commands

		public RelayCommand AccountSettingsCommand
		{
			get
			{
				// The command is created on the first get and reused afterwards, so every binding
				// receives the same instance.
				return _accountSettingsCommand ?? (
					_accountSettingsCommand = new RelayCommand(() =>
					{
						Common.Locator.AnalyticsService.TrackButtonPress("Settings View", "Account Settings", false);
						Common.Locator.NavigationService.NavigateTo(AccountSettingsTargetPage, null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None); 
					}));
			}
		}

		public RelayCommand FindFollowFriendsCommand
		{
			get
			{
				return _findFollowFriendsCommand ?? (
					_findFollowFriendsCommand = new RelayCommand(() =>
					{
						Common.Locator.AnalyticsService.TrackButtonPress("Settings View", "Find Follow Friends", false);
                        // The preference flag is saved before navigation starts.
                        Common.Locator.LocalPrefsService.SaveBool("mosaicViewed 2.4.0", true);
                        Common.Locator.NavigationService.NavigateTo(FindFriendsTargetPage, null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
					}));
			}
		}

		public RelayCommand BackButtonCommand
		{
			get
			{
				return _backButtonCommand ?? (
					_backButtonCommand = new RelayCommand(() =>
					{
						Common.Locator.AnalyticsService.TrackButtonPress("Settings View", "Profile Page", false);
						// Going back uses MoveRight as the leaving animation, while the forward
						// commands use MoveLeft as the entering animation.
						Common.Locator.NavigationService.NavigateTo(ProfileTargetPage, null, PageAnimationDirection.None, PageAnimationDirection.MoveRight);
					}));
			}
		}


		#endregion
	}
}
