/*
 * Drives a feed screen that switches between the main feed, the user's public, private and liked
 * video lists, and an activity view. CreateWrapper builds the four list models once, starts them
 * all loading and subscribes to follow and block events; later calls rebuild the feed view model
 * instead. SwitchFeedTypeCommand sets FeedTypeSelected, points CurrentlyVisibleListModel at the
 * matching list and records the mode in analytics. Follow or block changes seen while away from
 * the main feed are queued and force a full main-feed reload on the next ResumeWrapper. Sign-in
 * and sign-out events from SessionManager put the main feed back in view.
 */
namespace Ditty.ViewModel
{
	using Common;
	using Common.ControlViewModel;
	using DAL;
	using Common.Enums;
	using GalaSoft.MvvmLight;
	using GalaSoft.MvvmLight.Command;
	using Microsoft.Practices.ServiceLocation;
	using SAL.Social;
	using ServiceAccessLayer;
	using System.Collections.Generic;
	using System.Linq;
	using Model;

	public class MainFeedViewModel : GenericViewModel
	{
		#region Fields
		/// <summary>
		/// Each of these resolves its view model from the locator on every access rather than
		/// holding a reference.
		/// </summary>
		private LogInButtonsViewModel ViewModelLoginButtonView => Locator.LogInButtonsViewModel;
		private ShareViewModel ViewModelShare => ServiceLocator.Current.GetInstance<ShareViewModel>();
		private DittyFeedViewModel ViewModelDittyFeed => ServiceLocator.Current.GetInstance<DittyFeedViewModel>();
		private ActivityFeedViewModel ViewModelActivityFeed => ServiceLocator.Current.GetInstance<ActivityFeedViewModel>();

		/// <summary>
		/// Account ids from follow or block events raised while the main feed was not selected. Any
		/// entry means the main feed may be stale, so ResumeWrapper reloads it and empties the
		/// list. Duplicates are harmless because only the count is checked.
		/// </summary>
		private readonly List<string> listOfModifiedUsers = new List<string>();

		/// <summary>
		/// Set after the first CreateWrapper so the list models are built and loaded only once per
		/// instance.
		/// </summary>
		private bool listModelsLoaded = false;
		private bool isLoggedIn = false;
		private bool showDittyLoadingView = false;
		private DittyVideoListModel currentlyVisibleListModel;
		private DittyVideoListModel mainFeedListModel;
		private DittyVideoListModel userPublicListModel;
		private DittyVideoListModel userPrivateListModel;
		private DittyVideoListModel userLikedDittysListModel;
		private FeedType feedTypeSelected = FeedType.Main;
		/// <summary>
		/// Only the Public, Private and Likes branches write this, so Main and Activity leave the
		/// last profile mode in place.
		/// </summary>
		private FeedType storedFeedType;
		private bool friendWasAdded = false;
		private bool togglePublicPostScroll = false;
		private bool triggerPushAsk = false;
		#endregion

		#region Properties
		public bool IsLoggedIn
		{
			get { return isLoggedIn; }
			set { Set(ref isLoggedIn, value, false, "IsLoggedIn"); }
		}

		public bool ShowDittyLoadingView
		{
			get { return showDittyLoadingView; }
			set { this.Set(ref showDittyLoadingView, value, false, "ShowDittyLoadingView"); }
		}

		public DittyVideoListModel CurrentlyVisibleListModel
		{
			get { return currentlyVisibleListModel; }
			set { this.Set(ref currentlyVisibleListModel, value, false, "CurrentlyVisibleListModel"); }
		}

		public DittyVideoListModel MainFeedListModel
		{
			get { return mainFeedListModel; }
			set { this.Set(ref mainFeedListModel, value, false, "MainFeedListModel"); }
		}

		public DittyVideoListModel UserPublicListModel
		{
			get { return userPublicListModel; }
			set { this.Set(ref userPublicListModel, value, false, "UserPublicListModel"); }
		}

		public DittyVideoListModel UserPrivateListModel
		{
			get { return userPrivateListModel; }
			set { this.Set(ref userPrivateListModel, value, false, "UserPrivateListModel"); }
		}

		public DittyVideoListModel UserLikedDittysListModel
		{
			get { return userLikedDittysListModel; }
			set { this.Set(ref userLikedDittysListModel, value, false, "UserLikedDittysListModel"); }
		}

		public FeedType FeedTypeSelected
		{
			get { return feedTypeSelected; }
			set { this.Set(ref feedTypeSelected, value, false, "FeedTypeSelected"); }
		}

		public FeedType StoredFeedType
		{
			get { return storedFeedType; }
			set { this.Set(ref storedFeedType, value, false, "StoredFeedType"); }
		}

		public bool FriendWasAdded
		{
			get { return friendWasAdded; }
			set { this.Set(ref friendWasAdded, value, false, "FriendWasAdded"); }
		}

		public bool TogglePublicPostScroll
		{
			get { return togglePublicPostScroll; }
			set { this.Set(ref togglePublicPostScroll, value, false, "TogglePublicPostScroll"); }
		}

		public bool TriggerPushAsk
		{
			get { return triggerPushAsk; }
			// Unlike the other properties, this setter writes the field directly and raises no
			// change notification.
			set { this.triggerPushAsk = value; }
		}
		#endregion

		#region Relay Commands
		private RelayCommand settingsButtonCommand;
		public RelayCommand SettingsButtonCommand
		{
			get
			{
				// The command is created on first access and the same instance is returned
				// afterwards.
				return settingsButtonCommand ?? (settingsButtonCommand = new RelayCommand(()=>
				{
					Locator.NavigationService.NavigateTo("SettingsView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
				}));
			}
		}

		private RelayCommand togglePublicPostScrollCommand;
		public RelayCommand TogglePublicPostScrollCommand
		{
			get
			{
				return togglePublicPostScrollCommand ?? (togglePublicPostScrollCommand = new RelayCommand(() =>
				{
					// Scrolling targets the public list, so leaving Private or Likes first
					// switches to Public exactly as SwitchFeedTypeCommand would; other feed types
					// are left as they are.
					if (this.FeedTypeSelected == FeedType.Private || this.FeedTypeSelected == FeedType.Likes)
					{
						this.FeedTypeSelected = FeedType.Public;
						Locator.AnalyticsService.EnterState("Profile", new Dictionary<string, string> { { "Mode", "Public" } });
						this.StoredFeedType = FeedType.Public;
						this.CurrentlyVisibleListModel = this.UserPublicListModel;
					}

					// Setting true then false gives a view watching this property a one-shot
					// pulse, and it always ends false, ready for the next press.
					this.TogglePublicPostScroll = true;
					this.TogglePublicPostScroll = false;
				}));
			}
		}

		private RelayCommand findFriendsButtonCommand;
		public RelayCommand FindFriendsButtonCommand
		{
			get
			{
				return findFriendsButtonCommand ?? (findFriendsButtonCommand = new RelayCommand(()=>
				{
					// When no user is logged in the command does nothing, not even the analytics
					// call.
					if (SessionManager.Instance.IsLoggedIn)
					{
						Locator.AnalyticsService.TrackButtonPress("MainFeed", "Find Friends", true);
						Locator.NavigationService.NavigateTo("FindFriendsView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
					}
				}));
			}
		}

		private RelayCommand<FeedType> switchFeedTypeCommand;
		public RelayCommand<FeedType> SwitchFeedTypeCommand
		{
			get
			{
				return switchFeedTypeCommand ?? (switchFeedTypeCommand = new RelayCommand<FeedType>((FeedType type)=>
				{
					// FeedTypeSelected changes even for OtherUser and unknown values, which
					// otherwise change nothing.
					this.FeedTypeSelected = type;
					switch (type)
					{
						case FeedType.Public:
							Locator.AnalyticsService.EnterState("Profile", new Dictionary<string, string> { { "Mode", "Public" } });
							this.StoredFeedType = FeedType.Public;
							this.CurrentlyVisibleListModel = this.UserPublicListModel;
							break;
						case FeedType.Private:
							Locator.AnalyticsService.EnterState("Profile", new Dictionary<string, string> { { "Mode", "Private" } });
							this.StoredFeedType = FeedType.Private;
							this.CurrentlyVisibleListModel = this.UserPrivateListModel;
							break;
						case FeedType.Likes:
							Locator.AnalyticsService.EnterState("Profile", new Dictionary<string, string> { { "Mode", "Likes" } });
							this.StoredFeedType = FeedType.Likes;
							this.CurrentlyVisibleListModel = this.UserLikedDittysListModel;
							break;
						case FeedType.Activity:
							Locator.AnalyticsService.EnterState("Profile", new Dictionary<string, string> { { "Mode", "Activity" } });

							// Only with a non-empty activity list and a live session: the first
							// entry's CreateTime is sent as the seen marker, the badge count is
							// reset and the activity list is fetched again.
							// CurrentlyVisibleListModel is not changed for Activity.
							if (this.ViewModelActivityFeed.ActivityList != null && this.ViewModelActivityFeed.ActivityList.Count > 0 && SessionManager.Instance.UserSession != null)
							{ 
								SocialService.UpdateActivityStatus(SessionManager.Instance.UserSession.AccountId, this.ViewModelActivityFeed.ActivityList[0].CreateTime);
								this.ViewModelActivityFeed.ResetNotificationCount();
								this.ViewModelActivityFeed.GetActivity(true, false);
							}

							break;
						case FeedType.Main:
							Locator.AnalyticsService.EnterState("Profile", new Dictionary<string, string> { { "Mode", "Main" } });
							// Unlike the profile modes, Main does not update StoredFeedType.
							this.CurrentlyVisibleListModel = this.MainFeedListModel;
							break;
						case FeedType.OtherUser:
							break;
						default:
							break;
					}
				}));
			}
		}

		private RelayCommand fullReloadMainFeedCommand;

		public RelayCommand FullReloadMainFeedCommand
		{
			get
			{
				return fullReloadMainFeedCommand ?? (fullReloadMainFeedCommand = new RelayCommand(()=>
				{
					// The visible list and the shared DittyDataDictionary are both emptied before
					// reloading, so LoadMoreVideos starts from nothing. The null checks make this
					// a no-op before CreateWrapper has built the model.
					this.MainFeedListModel?.DittyVideoList?.Clear();
					DittyDataDictionary.ResetAll();
					this.MainFeedListModel?.LoadMoreVideos();
				}));
			}
		}
		#endregion

		#region Methods
		public override void CreateWrapper()
		{
			base.CreateWrapper();

			this.ViewModelShare.CaptionText = string.Empty;

			// Replays the current feed type so the visible list and analytics match it. On the
			// first call the list models are still null, so the visible list is null until it is
			// set to the main feed below.
			this.SwitchFeedTypeCommand.Execute(this.FeedTypeSelected);

			// Removing before adding keeps repeated CreateWrapper calls from attaching the same
			// handler twice.
			SocialService.UserFollowed -= FollowedUsersModified;
			SocialService.UserFollowed += FollowedUsersModified;

			SocialService.UserBlocked -= FollowedUsersModified;
			SocialService.UserBlocked += FollowedUsersModified;

			// Load the feeds
			if (!listModelsLoaded)
			{
				this.MainFeedListModel = new DittyVideoListModel(FeedType.Main);
				this.UserPublicListModel = new DittyVideoListModel(FeedType.Public);
				this.UserPrivateListModel = new DittyVideoListModel(FeedType.Private);
				this.UserLikedDittysListModel = new DittyVideoListModel(FeedType.Likes);

				// The loading view is hidden only when the main feed reports success; a false
				// result leaves it as it was.
				this.MainFeedListModel.DittysLoadingComplete += (bool loaded) =>
				{
					if (loaded)
						ShowLoadingDitty(false);
				};

				this.MainFeedListModel.LoadMoreVideos();
				this.UserPublicListModel.LoadMoreVideos();
				this.UserPrivateListModel.LoadMoreVideos();
				this.UserLikedDittysListModel.LoadMoreVideos();
				this.CurrentlyVisibleListModel = this.MainFeedListModel;

				listModelsLoaded = true;
			}
			else
			{
				// On later calls the existing list models and their videos are kept, and only the
				// feed view model's videos are rebuilt.
				this.ViewModelDittyFeed.RebuildDittyVideos();
			}
		}

		public override void EnterWrapper()
		{
			base.EnterWrapper();
			this.IsLoggedIn = SessionManager.Instance.IsLoggedIn;
			this.ViewModelShare.CaptionText = string.Empty;
			this.ViewModelLoginButtonView.EntryScreenName = "Profile";
		}

		public override void ResumeWrapper()
		{
			base.ResumeWrapper();
			this.IsLoggedIn = SessionManager.Instance.IsLoggedIn;

			// Reloads only if follow or block changes were queued while another feed was selected.
			if (this.listOfModifiedUsers.Count > 0)
			{
				FullReloadMainFeedCommand.Execute(null);
				this.listOfModifiedUsers.Clear();
			}
		}

		public override void LeaveWrapper()
		{
			base.LeaveWrapper();
		}

		/// <summary>
		/// Unsubscribe from methods
		/// </summary>
		public override void DestroyWrapper()
		{
			// Detaches the two handlers CreateWrapper attached; the SessionManager handlers added
			// in the constructor are not removed here.
			base.DestroyWrapper();
			SocialService.UserFollowed -= FollowedUsersModified;
			SocialService.UserBlocked -= FollowedUsersModified;
		}

		/// <summary>
		/// Serves both the follow and block events; the bool argument is not used. Changes made
		/// while the main feed is selected are not queued.
		/// </summary>
		private void FollowedUsersModified(string accountId, bool followed)
		{
			if (this.FeedTypeSelected != FeedType.Main)
			{
				this.listOfModifiedUsers.Add(accountId);
			}
		}

		public void ShowLoadingDitty(bool shouldShow)
		{
			this.ShowDittyLoadingView = shouldShow;
		}
		#endregion

		#region Sign In/Out Events
		private void UserSignedIn()
		{
			this.CurrentlyVisibleListModel = this.MainFeedListModel;
			this.IsLoggedIn = true;
			// Reruns EnterWrapper to refresh the login flag, clear the share caption and set the
			// entry screen name.
			this.EnterWrapper();
		}

		private void UserSignedOut()
		{
			this.CurrentlyVisibleListModel = this.MainFeedListModel;
			this.IsLoggedIn = false;
			this.ViewModelActivityFeed.ResetNotificationCount();
		}
		#endregion

		/// <summary>
		/// Session sign-in and sign-out handlers are attached once, for the lifetime of this
		/// instance.
		/// </summary>
		public MainFeedViewModel() : base()
		{
			SessionManager.Instance.UserSignedOut += this.UserSignedOut;
			SessionManager.Instance.UserSignedIn += this.UserSignedIn;
		}
	}
}
