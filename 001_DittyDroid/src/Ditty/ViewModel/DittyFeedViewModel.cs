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
	using ServiceAccessLayer;

	/// <summary>
	/// The signed-in user's own Dittys (public and private), the upload in progress, and the
	/// actions that a Ditty cell starts (poster's profile, share options, new Ditty).
	/// </summary>
	public class DittyFeedViewModel : GenericViewModel
	{
		#region Fields
		private const int OwnDittysPageSize = 100;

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

		public Task BuildPublicDittyVideos()
		{
			return BuildDittyVideos(FeedTypes.Public, DittyListPublic);
		}

		public async Task BuildPrivateDittyVideos()
		{
			await BuildDittyVideos(FeedTypes.Private, DittyListPrivate);
			PrivateListCount = DittyListPrivate.Count;
		}

		public async void RebuildDittyVideos()
		{
			await BuildPublicDittyVideos();
			await BuildPrivateDittyVideos();

			ListUpdated?.Invoke();
		}

		// The social database finished a sync: the user's Dittys may have changed.
		public void SocialSyncComplete()
		{
			RebuildDittyVideos();
		}

		private async Task BuildDittyVideos(string feedType, ObservableCollection<DittyVideo> list)
		{
			if (!SessionManager.Instance.IsLoggedIn)
			{
				list.Clear();
				return;
			}

			ShowDittyLoadingView = true;
			var videos = new List<DittyVideo>();

			try
			{
				var docs = await ServiceClient.Instance.GetFeed(feedType, 0, OwnDittysPageSize);
				foreach (var doc in docs)
				{
					var video = new DittyVideo(doc);
					DittyDataDictionary.AddDittyVideo(video);
					videos.Add(DittyDataDictionary.GetDittyItem(video.Id) ?? video);
				}
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
			}
			finally
			{
				ShowDittyLoadingView = false;
			}

			list.Clear();
			foreach (var video in videos)
			{
				list.Add(video);
			}
		}
		#endregion
	}
}
