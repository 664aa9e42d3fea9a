/*
 * Keeps the activity list and the unseen count in step with the server. EnterWrapper fetches the
 * unseen count, and it loads the first page only when the list is empty. GetActivity then either
 * replaces the list (refresh) or appends the next page, skipping the items already listed. The
 * isLoading flag lets only one request run at a time. A short page marks the end of the activity,
 * and UpdateActivityStatus marks everything up to ActivityList[0] as seen, so the first item must
 * stay the newest.
 */
namespace Ditty.ViewModel
{
	using System;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Threading.Tasks;
	using Common;
	using Common.Enums;
	using DAL;
	using GalaSoft.MvvmLight.Command;
	using JimBobBennett.MvvmLight.AppCompat;
	using Model;
	using SAL.Social;

	/// <summary>
	/// The signed-in user's activity (likes, follows and comments on their Dittys) as the server
	/// lists it, newest first, a page at a time; and the count of the items not seen yet.
	/// </summary>
	public class ActivityFeedViewModel : GenericViewModel
	{
		#region Fields
		/// <summary>
		/// Any page shorter than this means the server has nothing older.
		/// </summary>
		private const int PageSize = 50;

		private int notificationCount = 0;
		private int activityListCount = 0;
		private bool isLoading = false;
		/// <summary>
		/// Set after each load; it blocks further paging but not a refresh.
		/// </summary>
		private bool reachedTheEnd = false;
		#endregion

		#region Events
		public event Action ActivityListComplete;
		public event Action<bool> ActivityListRefreshing;
		public event Action<int> NewItemsAdded;
		public event Action<int> OldItemsAdded;
		public event Action<bool> NoMoreActivity;
		#endregion

		#region Properties
		public ObservableCollection<ActivityInfo> ActivityList { get; } = new ObservableCollection<ActivityInfo>();

		public int NotificationCount
		{
			get { return notificationCount; }
			set { Set(ref notificationCount, value); }
		}

		public int ActivityListCount
		{
			get { return activityListCount; }
			set { Set(ref activityListCount, value); }
		}
		#endregion

		#region Relay Commands
		private RelayCommand<string> openSingleDittyCommand;
		public RelayCommand<string> OpenSingleDittyCommand
		{
			get
			{
				return openSingleDittyCommand ?? (openSingleDittyCommand = new RelayCommand<string>((string dittyId) =>
				{
					if (!string.IsNullOrEmpty(dittyId))
					{
						Locator.NavigationService.NavigateTo("SingleDittyView", dittyId, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
					}
				}));
			}
		}
		#endregion

		#region Methods
		public override void EnterWrapper()
		{
			base.EnterWrapper();

			if (SessionManager.Instance.IsLoggedIn)
			{
				UpdateNotificationCount();
				if (ActivityList.Count == 0)
				{
					GetActivity(true);
				}
			}
		}

		/// <summary>
		/// Loads the newest page (refreshMode) or the page after the items already listed.
		/// pullToRefresh: the list is being refreshed by the user, who is told when it is done.
		/// </summary>
		public async void GetActivity(bool refreshMode, bool pullToRefresh = false)
		{
			// A refused pull-to-refresh is still told it finished, so its spinner stops.
			if (!SessionManager.Instance.IsLoggedIn || isLoading || (!refreshMode && reachedTheEnd))
			{
				if (pullToRefresh)
				{
					ActivityListRefreshing?.Invoke(false);
				}
				return;
			}

			isLoading = true;
			if (pullToRefresh)
			{
				ActivityListRefreshing?.Invoke(true);
			}

			try
			{
				// Paging skips what is already listed: with 50 items, the next call starts at the
				// 51st.
				var skip = refreshMode ? 0 : ActivityList.Count;
				var docs = await SocialService.Instance.GetActivity(skip, PageSize);
				var items = docs.Select(doc => new ActivityInfo(doc)).ToList();

				// Collection changes and events go through the UI dispatcher helper because views
				// are bound to the list.
				AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
				{
					if (refreshMode)
					{
						// New items are those newer than the old first item, counted from the top
						// of the fresh page. For example, an old top of 10:00 and a page of 10:05,
						// 10:02, 10:00 gives 2.
						var newCount = ActivityList.Count == 0 ? items.Count : items.TakeWhile(i => i.CreateTime > ActivityList[0].CreateTime).Count();
						ActivityList.Clear();
						foreach (var item in items)
						{
							ActivityList.Add(item);
						}
						NewItemsAdded?.Invoke(newCount);
					}
					else
					{
						foreach (var item in items)
						{
							ActivityList.Add(item);
						}
						OldItemsAdded?.Invoke(items.Count);
					}

					// A full page of 50 leaves paging open even if nothing follows; the next call
					// then returns 0 items and closes it.
					reachedTheEnd = items.Count < PageSize;
					NoMoreActivity?.Invoke(reachedTheEnd);
					ActivityListCount = ActivityList.Count;
					ActivityListComplete?.Invoke();
				});
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
			}
			finally
			{
				isLoading = false;
				if (pullToRefresh)
				{
					AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() => ActivityListRefreshing?.Invoke(false));
				}
			}
		}

		/// <summary>
		/// The user has seen the activity listed: the server keeps it as seen up to the newest item.
		/// </summary>
		public async void UpdateActivityStatus()
		{
			if (!SessionManager.Instance.IsLoggedIn || ActivityList.Count == 0)
			{
				return;
			}

			try
			{
				// The value the server returns replaces the local count.
				NotificationCount = await SocialService.UpdateActivityStatus(SessionManager.Instance.UserSession.AccountId, ActivityList[0].CreateTime);
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
			}
		}

		public void ResetNotificationCount()
		{
			NotificationCount = 0;
		}

		public void IncreaseNotificationCount(int count)
		{
			// Changes the count locally only; the next UpdateNotificationCount, run from
			// EnterWrapper, overwrites it with the server's value.
			NotificationCount += count;
		}

		/// <summary>
		/// Fire-and-forget: a failure is reported and leaves the count as it was.
		/// </summary>
		private async void UpdateNotificationCount()
		{
			try
			{
				NotificationCount = await SocialService.Instance.GetUnseenActivityCount();
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
			}
		}
		#endregion
	}
}
