using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.Droid;
using Ditty.SAL.Social;
using Ditty.ServiceAccessLayer;

using GalaSoft.MvvmLight;

using JimBobBennett.MvvmLight.AppCompat;

using Newtonsoft.Json.Linq;

namespace Ditty.Common.ControlViewModel
{
	/// <summary>
	/// The dittys of one feed (main, the user's public, private or liked dittys, or another member's),
	/// loaded page by page, newest first.
	/// </summary>
	public class DittyVideoListModel : ObservableObject
	{
		const int PageSize = 20;

		readonly FeedType feedType;

		readonly object loadLock = new object();

		/// <summary>
		/// Called when a load ends, with whether more dittys may follow.
		/// </summary>
		public Action<bool> DittysLoadingComplete;

		/// <summary>
		/// Called when a refresh starts (true) and ends (false).
		/// </summary>
		public Action<bool> ListIsRefreshing;

		public ObservableCollection<DittyVideo> DittyVideoList { get; } = new ObservableCollection<DittyVideo>();

		/// <summary>
		/// Whether a tap on a ditty's creator opens the creator's profile: in the feeds of other members' dittys.
		/// </summary>
		public bool CanNavigateToUser => feedType == FeedType.Main || feedType == FeedType.Likes;

		public bool IsLoadingMore { get; private set; }

		public bool ReachedTheEnd { get; private set; }

		bool newDittysAvailable;
		public bool NewDittysAvailable
		{
			get { return newDittysAvailable; }
			set { Set(ref newDittysAvailable, value); }
		}

		public DittyVideoListModel(FeedType feedType)
		{
			this.feedType = feedType;
		}

		#region Loading
		/// <summary>
		/// Loads the next page of dittys after the ones in the list.
		/// </summary>
		public void LoadMoreVideos()
		{
			lock (loadLock)
			{
				if (IsLoadingMore || ReachedTheEnd)
				{
					return;
				}
				IsLoadingMore = true;
			}

			var last = DittyVideoList.LastOrDefault();
			var before = last != null ? ParserHelpers.DateTimeToMs(last.CreateTime) - 1 : long.MaxValue;
			Task.Run(async () =>
			{
				var page = await LoadPage(before);
				AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
				{
					if (page != null)
					{
						foreach (var dittyVideo in page.Item1)
						{
							if (!DittyVideoList.Contains(dittyVideo))
							{
								DittyVideoList.Add(dittyVideo);
							}
						}
						ReachedTheEnd = !page.Item2;
					}
					IsLoadingMore = false;
					DittysLoadingComplete?.Invoke(page != null && !ReachedTheEnd);
				});
			});
		}

		/// <summary>
		/// Loads the newest dittys again.
		/// </summary>
		/// <param name="clearList">Empties the list at once; otherwise the dittys shown stay until the new ones came.</param>
		public void RefreshList(bool clearList = true)
		{
			lock (loadLock)
			{
				if (IsLoadingMore)
				{
					return;
				}
				IsLoadingMore = true;
			}

			ListIsRefreshing?.Invoke(true);
			NewDittysAvailable = false;
			if (clearList)
			{
				DittyVideoList.Clear();
			}

			Task.Run(async () =>
			{
				var page = await LoadPage(long.MaxValue);
				AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
				{
					if (page != null)
					{
						DittyVideoList.Clear();
						foreach (var dittyVideo in page.Item1)
						{
							DittyVideoList.Add(dittyVideo);
						}
						ReachedTheEnd = !page.Item2;
					}
					IsLoadingMore = false;
					ListIsRefreshing?.Invoke(false);
					DittysLoadingComplete?.Invoke(page != null && !ReachedTheEnd);
				});
			});
		}

		/// <summary>
		/// Asks whether the feed holds dittys newer than the newest one shown.
		/// </summary>
		public async Task CheckForNewDittys()
		{
			if (feedType == FeedType.Private || NewDittysAvailable)
			{
				return;
			}
			var newest = DittyVideoList.FirstOrDefault(video => !video.IsPrivate);
			if (newest == null)
			{
				return;
			}
			List<DittyVideo> page;
			try
			{
				page = await FetchFeed(long.MaxValue, 1);
			}
			catch (Exception e)
			{
				// no answer (offline): as a page that failed to load (LoadPage)
				Locator.CrashLogService.Report(e);
				return;
			}
			if (page == null || page.Count == 0)
			{
				return;
			}
			if (page[0].Id != newest.Id && page[0].CreateTime > newest.CreateTime)
			{
				AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() => NewDittysAvailable = true);
			}
		}

		/// <summary>
		/// The dittys of one page, and whether the feed may hold more after them.
		/// </summary>
		async Task<Tuple<List<DittyVideo>, bool>> LoadPage(long before)
		{
			try
			{
				if (feedType == FeedType.Private)
				{
					var directory = (Locator.ShareService as ShareVideo)?.GetVideoPrivatePath();
					var privateList = string.IsNullOrEmpty(directory) ? new List<DittyVideo>() : DittyVideoManager.Instance.LoadPrivateDittyVideos(directory);
					return Tuple.Create(privateList, false);
				}

				var page = await FetchFeed(before, PageSize);
				if (page == null)
				{
					return null;
				}
				var moreAvailable = page.Count >= PageSize;
				var list = new List<DittyVideo>();
				foreach (var dittyVideo in ProfanityManager<DittyVideo>.RemoveProfaneElements(page))
				{
					DittyDataDictionary.AddDittyVideo(dittyVideo);
					list.Add(DittyDataDictionary.GetDittyItem(dittyVideo.Id) ?? dittyVideo);
				}
				return Tuple.Create(list, moreAvailable);
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
				return null;
			}
		}

		/// <summary>
		/// The dittys of the feed created before that time (ms), newest first.
		/// </summary>
		async Task<List<DittyVideo>> FetchFeed(long before, int limit)
		{
			string feedName;
			string accountId;
			switch (feedType)
			{
				case FeedType.Main:
					feedName = FeedTypes.MainFeed;
					accountId = SessionManager.Instance.UserSession?.AccountId ?? FeedTypes.NoUser;
					break;
				case FeedType.Public:
					feedName = FeedTypes.Public;
					accountId = SessionManager.Instance.UserSession?.AccountId;
					break;
				case FeedType.Likes:
					feedName = FeedTypes.Likes;
					accountId = SessionManager.Instance.UserSession?.AccountId;
					break;
				case FeedType.OtherUser:
					feedName = FeedTypes.Public;
					accountId = Locator.UserProfile.DisplayedAccount;
					break;
				default:
					return new List<DittyVideo>();
			}
			if (string.IsNullOrEmpty(accountId))
			{
				return new List<DittyVideo>();
			}

			var response = await SocialService.Instance.GetFeed(feedName, accountId, limit, before);
			if (string.IsNullOrEmpty(response))
			{
				return null;
			}
			var list = new List<DittyVideo>();
			foreach (var token in JArray.Parse(response))
			{
				var doc = token.ToObject<Dictionary<string, object>>();
				var dittyVideo = new DittyVideo(doc) { IsPrivate = false };
				if (!string.IsNullOrEmpty(dittyVideo.Id))
				{
					list.Add(dittyVideo);
				}
			}
			return list;
		}
		#endregion
	}
}
