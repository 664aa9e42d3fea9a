using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Ditty.Common;
using Ditty.Model;
using Ditty.Utils.Time;

namespace Ditty.ViewModel
{
	// A list of the users one account is linked to by follows, newest first, a page at a time:
	// the followers and following screens differ only in the page they ask the server for.
	public abstract class FollowListViewModel : GenericViewModel
	{
		const int PageSize = 50;

		protected readonly string accountId;
		bool isLoading;

		/// <summary>
		/// Raised after each page; true when the list is complete.
		/// </summary>
		public event Action<bool> FollowLoadingComplete;

		public GenericObservableCollection<UserModel> UserList { get; set; } = new GenericObservableCollection<UserModel>();

		protected FollowListViewModel(string titleId)
		{
			Title = Locator.StringService.GetString(titleId);
		}

		protected FollowListViewModel(string titleId, string accountId) : this(titleId)
		{
			this.accountId = accountId;
		}

		protected abstract Task<List<UserModel>> GetPage(int limit, long before);

		/// <summary>
		/// Loads the list again from its newest page.
		/// </summary>
		public void Refresh()
		{
			if (isLoading)
			{
				return;
			}

			UserList.Clear();
			LoadMore();
		}

		protected async void LoadMore()
		{
			if (isLoading || string.IsNullOrEmpty(accountId))
			{
				return;
			}

			isLoading = true;
			try
			{
				var before = UserList.Count > 0 ? UserList[UserList.Count - 1].CreateTime : TimeUtils.GetUTCNowInvariant().AddMinutes(1);
				var users = await GetPage(PageSize, ParserHelpers.DateTimeToMs(before));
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
