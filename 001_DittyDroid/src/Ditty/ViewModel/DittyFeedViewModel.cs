/*
 * Builds two lists for the signed-in user: public Dittys fetched from the server feed and private
 * ones loaded from a folder on the device. RebuildDittyVideos runs the public build, then the
 * private one, and then raises ListUpdated; CreateWrapper and SocialSyncComplete both go through
 * it. Each build replaces its list whole through Fill, and when the user is signed out both lists
 * end empty. Within this class, only ResetDataCommand touches the upload fields, and it clears
 * them. The other commands forward to navigation, the share sheet or the main feed.
 */
namespace Ditty.ViewModel
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Threading.Tasks;
	using Common;
	using Common.Enums;
	using DAL;
	using GalaSoft.MvvmLight.Command;
	using SAL.Social;
	using ServiceAccessLayer;
	using Newtonsoft.Json.Linq;

	/// <summary>
	/// The signed-in user's own Dittys (public and private), the upload in progress, and the
	/// actions that a Ditty cell starts (poster's profile, share options, new Ditty).
	/// </summary>
	public class DittyFeedViewModel : GenericViewModel
	{
		#region Fields
		/// <summary>
		/// A single request of this size is all that is fetched. There is no paging, so public
		/// Dittys beyond the first 100 are not listed.
		/// </summary>
		private const int OwnDittysPageSize = 100;

		/// <summary>
		/// Looked up through the locator on each use rather than held.
		/// </summary>
		private MainFeedViewModel ViewModelMainFeed => Locator.MainFeed;

		private bool showDittyLoadingView = false;
		private int privateListCount = 0;
		private UploadStatus uploadStatus = UploadStatus.Default;
		private DittyVideo pendingVideoUpload;
		private bool isUploadingPrivateVideo = false;
		#endregion

		#region Properties
		public ObservableCollection<DittyVideo> DittyListPublic { get; } = new ObservableCollection<DittyVideo>();

		public ObservableCollection<DittyVideo> DittyListPrivate { get; } = new ObservableCollection<DittyVideo>();

		/// <summary>
		/// Raised after both lists have been rebuilt.
		/// </summary>
		public Action ListUpdated;

		public bool ShowDittyLoadingView
		{
			get { return showDittyLoadingView; }
			set { Set(ref showDittyLoadingView, value); }
		}

		public int PrivateListCount
		{
			get { return privateListCount; }
			set { Set(ref privateListCount, value); }
		}

		public UploadStatus UploadStatus
		{
			get { return uploadStatus; }
			set { Set(ref uploadStatus, value); }
		}

		// A public Ditty whose upload is to be finished by the cell that shows it.
		public DittyVideo PendingVideoUpload
		{
			get { return pendingVideoUpload; }
			set { Set(ref pendingVideoUpload, value); }
		}

		public bool IsUploadingPrivateVideo
		{
			get { return isUploadingPrivateVideo; }
			set { Set(ref isUploadingPrivateVideo, value); }
		}
		#endregion

		#region Relay Commands
		private RelayCommand<string> openDittyMemberProfileCommand;
		public RelayCommand<string> OpenDittyMemberProfileCommand
		{
			get
			{
				return openDittyMemberProfileCommand ?? (openDittyMemberProfileCommand = new RelayCommand<string>((string accountId) =>
				{
					if (string.IsNullOrEmpty(accountId))
					{
						return;
					}

					// Set before navigating, so the profile view model already holds the account
					// when the page opens.
					Locator.UserProfile.DisplayedAccount = accountId;
					Locator.NavigationService.NavigateTo("UserProfileFeedView", accountId, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
				}));
			}
		}

		private RelayCommand<DittyVideo> otherShareOptionsCommand;
		public RelayCommand<DittyVideo> OtherShareOptionsCommand
		{
			get
			{
				return otherShareOptionsCommand ?? (otherShareOptionsCommand = new RelayCommand<DittyVideo>((DittyVideo video) =>
				{
					if (video != null)
					{
						Locator.DisplayPopupViewService.PresentShareBottomSheet(video);
					}
				}));
			}
		}

		// The options button of a cell: the options of DittyVideo.SelectedVideoModel.
		private RelayCommand cellOptionButtonClickedCommand;
		public RelayCommand CellOptionButtonClickedCommand
		{
			get
			{
				return cellOptionButtonClickedCommand ?? (cellOptionButtonClickedCommand = new RelayCommand(() =>
				{
					// Acts on whichever video is currently marked as selected; a null selection
					// makes the share command do nothing.
					OtherShareOptionsCommand.Execute(DittyVideo.SelectedVideoModel);
				}));
			}
		}

		private RelayCommand createNewDittyCommand;
		public RelayCommand CreateNewDittyCommand
		{
			get
			{
				return createNewDittyCommand ?? (createNewDittyCommand = new RelayCommand(() =>
				{
					Locator.AnalyticsService.TrackButtonPress("MainFeed", "New Ditty", false);
					Locator.NavigationService.NavigateTo("CompositionView", null, PageAnimationDirection.MoveUp, PageAnimationDirection.None);
				}));
			}
		}

		// Leaving the composition without a new Ditty: no upload is pending any more.
		private RelayCommand resetDataCommand;
		public RelayCommand ResetDataCommand
		{
			get
			{
				return resetDataCommand ?? (resetDataCommand = new RelayCommand(() =>
				{
					PendingVideoUpload = null;
					IsUploadingPrivateVideo = false;
					ShowDittyLoadingView = false;
				}));
			}
		}

		private RelayCommand scrollToFirstDittyAndPlayCommand;
		public RelayCommand ScrollToFirstDittyAndPlayCommand
		{
			get
			{
				return scrollToFirstDittyAndPlayCommand ?? (scrollToFirstDittyAndPlayCommand = new RelayCommand(() =>
				{
					ViewModelMainFeed.TogglePublicPostScrollCommand.Execute(null);
				}));
			}
		}
		#endregion

		#region Methods
		public override void CreateWrapper()
		{
			base.CreateWrapper();
			RebuildDittyVideos();
		}

		/// <summary>
		/// The user's public Dittys, from the server.
		/// </summary>
		public async Task BuildPublicDittyVideos()
		{
			var videos = new List<DittyVideo>();

			if (SessionManager.Instance.IsLoggedIn)
			{
				ShowDittyLoadingView = true;
				try
				{
					var response = await SocialService.Instance.GetFeed(FeedTypes.Public, SessionManager.Instance.UserSession.AccountId, OwnDittysPageSize, long.MaxValue);
					foreach (var token in JArray.Parse(response))
					{
						var video = new DittyVideo(token.ToObject<Dictionary<string, object>>()) { IsPrivate = false };
						// Registers the video, then lists whatever GetDittyItem returns for its
						// Id. The fresh parse is used only when that lookup returns null.
						DittyDataDictionary.AddDittyVideo(video);
						videos.Add(DittyDataDictionary.GetDittyItem(video.Id) ?? video);
					}
				}
				catch (Exception e)
				{
					// A failure partway through keeps the videos read so far, and they still
					// replace the public list below.
					Locator.CrashLogService.Report(e);
				}
				finally
				{
					// Clears the loading view on failure as well as on success.
					ShowDittyLoadingView = false;
				}
			}

			// Runs even when the user is signed out, which empties the public list.
			Fill(DittyListPublic, videos);
		}

		/// <summary>
		/// The user's private Dittys: the ones saved on the device.
		/// </summary>
		public void BuildPrivateDittyVideos()
		{
			// The private folder is known only when the share service is the Android ShareVideo;
			// otherwise the directory is null and the list is emptied.
			var directory = (Locator.ShareService as Ditty.Droid.ShareVideo)?.GetVideoPrivatePath();
			var videos = !SessionManager.Instance.IsLoggedIn || string.IsNullOrEmpty(directory)
				? new List<DittyVideo>()
				: DittyVideoManager.Instance.LoadPrivateDittyVideos(directory);

			Fill(DittyListPrivate, videos);
			// The count is read after the fill, so it matches the list just built.
			PrivateListCount = DittyListPrivate.Count;
		}

		public async void RebuildDittyVideos()
		{
			// The private build waits for the public one, so ListUpdated fires only after both
			// lists are filled.
			await BuildPublicDittyVideos();
			BuildPrivateDittyVideos();

			ListUpdated?.Invoke();
		}

		// The social database finished a sync: the user's Dittys may have changed.
		public void SocialSyncComplete()
		{
			RebuildDittyVideos();
		}

		private static void Fill(ObservableCollection<DittyVideo> list, List<DittyVideo> videos)
		{
			// Clears and then adds item by item, so bound views see a reset followed by single
			// inserts.
			list.Clear();
			foreach (var video in videos)
			{
				list.Add(video);
			}
		}
		#endregion
	}
}
