namespace Ditty.ViewModel
{
	using System.ComponentModel;
	using Common;
	using Common.ControlViewModel;

	/// <summary>
	/// The main page (Locator.MainFeed): the main feed view model, with the Ditty being uploaded.
	/// The Ditty put up for upload heads the main feed and the user's posts while it uploads,
	/// and its upload status is the feed's.
	/// </summary>
	public class MainPageViewModel : MainFeedViewModel
	{
		private DittyVideo videoToUpload;

		private DittyFeedViewModel ViewModelDittyFeed => Locator.DittyFeed;

		public DittyVideo VideoToUpload
		{
			get { return videoToUpload; }
			set
			{
				var previous = videoToUpload;
				if (!Set(ref videoToUpload, value))
				{
					return;
				}

				if (previous is INotifyPropertyChanged oldVideo)
				{
					oldVideo.PropertyChanged -= VideoToUpload_PropertyChanged;
				}

				if (value == null)
				{
					return;
				}

				if (value is INotifyPropertyChanged newVideo)
				{
					newVideo.PropertyChanged += VideoToUpload_PropertyChanged;
				}

				ViewModelDittyFeed.UploadStatus = value.UploadStatus;
				AddToTop(MainFeedListModel, value);
				AddToTop(UserPublicListModel, value);
			}
		}

		/// <summary>
		/// A Ditty saved privately heads the user's private list, as the upload heads the posts.
		/// </summary>
		public void AddSavedPrivateVideo(DittyVideo video)
		{
			AddToTop(UserPrivateListModel, video);
		}

		private void VideoToUpload_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(DittyVideo.UploadStatus) && sender == videoToUpload)
			{
				ViewModelDittyFeed.UploadStatus = videoToUpload.UploadStatus;
				if (videoToUpload.UploadStatus == Common.Enums.UploadStatus.Failed)
				{
					// its cells show the failure
					ShowAgain(MainFeedListModel, videoToUpload);
					ShowAgain(UserPublicListModel, videoToUpload);
				}
			}
		}

		private static void ShowAgain(DittyVideoListModel listModel, DittyVideo video)
		{
			var index = listModel?.DittyVideoList.IndexOf(video) ?? -1;
			if (index >= 0)
			{
				listModel.DittyVideoList[index] = video;
			}
		}

		private static void AddToTop(DittyVideoListModel listModel, DittyVideo video)
		{
			if (listModel?.DittyVideoList != null && !listModel.DittyVideoList.Contains(video))
			{
				listModel.DittyVideoList.Insert(0, video);
			}
		}
	}
}
