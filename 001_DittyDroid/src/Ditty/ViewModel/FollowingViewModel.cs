using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Ditty.Common;
using Ditty.Model;
using Ditty.SAL.Social;
using Ditty.Utils.Time;

namespace Ditty.ViewModel
{
	// The accounts an account follows, newest first, a page at a time.
	public class FollowingViewModel : GenericViewModel
	{
		const int PageSize = 50;

		readonly string accountId;
		bool isLoading;

		/// <summary>
		/// Raised after each page; true when the list is complete.
		/// </summary>
		public event Action<bool> FollowLoadingComplete;

		public GenericObservableCollection<UserModel> UserList { get; set; } = new GenericObservableCollection<UserModel>();

		public FollowingViewModel()
		{
			Title = Locator.StringService.GetString("page_title_following");
		}

		public FollowingViewModel(string accountId) : this()
		{
			this.accountId = accountId;
			LoadMoreFollowings();
		}

		public async void LoadMoreFollowings()
		{
			if (isLoading || string.IsNullOrEmpty(accountId))
			{
				return;
			}

			isLoading = true;
			try
			{
				var before = UserList.Count > 0 ? UserList[UserList.Count - 1].CreateTime : TimeUtils.GetUTCNowInvariant().AddMinutes(1);
				var users = await SocialService.Instance.GetFollowingList(accountId, PageSize, ParserHelpers.DateTimeToMs(before));
				foreach (var user in users)
				{
					UserList.Add(user);
				}
				FollowLoadingComplete?.Invoke(users.Count < PageSize);
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
				FollowLoadingComplete?.Invoke(true);
			}
			finally
			{
				isLoading = false;
			}
		}
	}
}
