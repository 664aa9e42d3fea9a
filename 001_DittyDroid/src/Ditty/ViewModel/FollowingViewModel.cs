/*
 * Fills the base follow list with pages of the accounts followed: the base's paging calls GetPage,
 * which asks the social service for the stored account's following list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Ditty.Common;
using Ditty.SAL.Social;

namespace Ditty.ViewModel
{
	// The accounts an account follows, newest first, a page at a time.
	public class FollowingViewModel : FollowListViewModel
	{
		public FollowingViewModel() : base("page_title_following")
		{
		}

		public FollowingViewModel(string accountId) : base("page_title_following", accountId)
		{
			// Starts with the first page; with no account id the base skips loading.
			LoadMoreFollowings();
		}

		public void LoadMoreFollowings()
		{
			LoadMore();
		}

		protected override Task<List<UserModel>> GetPage(int limit, long before)
		{
			return SocialService.Instance.GetFollowingList(accountId, limit, before);
		}
	}
}
