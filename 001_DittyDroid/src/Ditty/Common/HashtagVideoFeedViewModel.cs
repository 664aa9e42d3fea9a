/*
 * Remembers which hashtag feed entry the user picked and opens the hashtag video feed page for it
 * through a command that is created lazily on first use.
 */
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Command;
using Ditty.DataAccessLayer;
using Ditty.Model;
using MoonlightGames.Net.Collections;
using Ditty.Common.Enums;

namespace Ditty.Common
{
	public class HashtagVideoFeedViewModel : GenericViewModel
	{
		public const string HashtagVideoFeedTargetPage = "HashtagVideoFeedView";

		public string HashtagToDisplay { get; set; }

		private HashtagFeedModel _hashtag;
		public HashtagFeedModel Hashtag
		{
			get
			{
				return _hashtag;
			}
			set
			{
				_hashtag = value;
			}
		}
		public HashtagVideoFeedViewModel()
		{

		}

		private RelayCommand<HashtagFeedModel> _openSelectedHashtagVideoFeedCommand;
		public RelayCommand<HashtagFeedModel> OpenSelectedHashtagVideoFeedCommand
		{
			get
			{
				return _openSelectedHashtagVideoFeedCommand ??
							   (_openSelectedHashtagVideoFeedCommand = new RelayCommand<HashtagFeedModel>(
								hashtagFeedModel =>
								{
									// Hashtag is set before the button press is tracked and before
									// navigation, so it already holds the tapped entry when the
									// page opens.
									Hashtag = hashtagFeedModel;
									Locator.AnalyticsService.TrackButtonPress("Hashtag Video Feed Page", "Hashtag Video Feed Page", false);
									Locator.NavigationService.NavigateTo(HashtagVideoFeedTargetPage, null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
								}));
			}
		}
	}
}
