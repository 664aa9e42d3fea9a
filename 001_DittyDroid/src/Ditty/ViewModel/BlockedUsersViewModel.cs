using System;
using System.Linq;
using System.Threading.Tasks;

using Ditty.Common;
using Ditty.Model;
using Ditty.SAL.Social;
using Ditty.Utils.Time;

namespace Ditty.ViewModel
{
	// The users the signed-in user blocked, newest first, a page at a time; a user leaves the list when unblocked.
	public class BlockedUsersViewModel : GenericViewModel
	{
		const int PageSize = 50;

		bool isLoading;

		/// <summary>
		/// Raised after each page; false when the list is complete.
		/// </summary>
		public event Action<bool> BlockedListLoadingComplete;

		public GenericObservableCollection<UserModel> UserList { get; set; } = new GenericObservableCollection<UserModel>();

		public BlockedUsersViewModel()
		{
			Title = Locator.StringService.GetString("page_title_blocked_users");
			SocialService.UserBlocked += UserBlocked;
		}

		~BlockedUsersViewModel()
		{
			SocialService.UserBlocked -= UserBlocked;
		}

		void UserBlocked(string accountId, bool blocked)
		{
			if (!blocked)
			{
				foreach (var user in UserList.Where(u => u.AccountId == accountId).ToList())
				{
					UserList.Remove(user);
				}
			}
		}

		/// <summary>
		/// Loads the list again from its first page.
		/// </summary>
		public async Task RefreshBlockedList()
		{
			if (isLoading)
			{
				return;
			}

			UserList.Clear();
			await LoadPage();
		}

		public async void LoadMoreBlockedUsers()
		{
			if (isLoading)
			{
				return;
			}

			await LoadPage();
		}

		async Task LoadPage()
		{
			isLoading = true;
			try
			{
				var before = UserList.Count > 0 ? UserList[UserList.Count - 1].CreateTime : TimeUtils.GetUTCNowInvariant().AddMinutes(1);
				var users = await SocialService.Instance.GetBlockedUsersList(PageSize, ParserHelpers.DateTimeToMs(before));
				foreach (var user in users)
				{
					UserList.Add(user);
				}
				BlockedListLoadingComplete?.Invoke(users.Count >= PageSize);
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
				BlockedListLoadingComplete?.Invoke(false);
			}
			finally
			{
				isLoading = false;
			}
		}
	}
}
