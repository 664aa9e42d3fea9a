/*
 * Fills the base follow list with follower pages: the base's paging calls GetPage, which asks the
 * social service for the stored account's followers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Ditty.Common;
using Ditty.SAL.Social;

namespace Ditty.ViewModel
{
	// The followers of an account, newest first, a page at a time.
	public class FollowersViewModel : FollowListViewModel
	{
		public FollowersViewModel() : base("page_title_followers")
		{
		}

		public FollowersViewModel(string accountId) : base("page_title_followers", accountId)
		{
			// Loads the first page at once; the base loads nothing while the account id is empty.
			LoadMoreFollowers();
		}

		public void LoadMoreFollowers()
		{
			LoadMore();
		}

		protected override Task<List<UserModel>> GetPage(int limit, long before)
		{
			return SocialService.Instance.GetFollowersList(accountId, limit, before);
		}
	}
}
