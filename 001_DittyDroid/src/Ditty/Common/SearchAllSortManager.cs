/*
 * Sorts mixed user and hashtag search results in place, by their comparison id.
 */
using System;
using System.Collections.Generic;
using Ditty.DataAccessLayer;
using Ditty.Model;

namespace Ditty.Common
{
	public static class SearchAllSortManager
	{
		public static void SortHashtagAndUser(List<ISearchItem> usersAndHashtags)
		{
			usersAndHashtags.Sort(delegate(ISearchItem x, ISearchItem y) {
				var id = string.Compare(x.GetComparisonId(), y.GetComparisonId());
				// When ids are equal, a user goes before a non-user, two users are ordered by
				// DisplayName, and two non-users count as equal. For example, a user and a hashtag
				// that share one id give the user first.
				if (id == 0)
				{
					var user1 = x as UserModel;
					var user2 = y as UserModel;
					if (user1 != null && user2 == null)
					{
						return -1;
					}
					else if (user1 == null && user2 != null)
					{
						return 1;
					}
					else if (user1 != null && user2 != null)
					{
						return string.Compare(user1.DisplayName, user2.DisplayName);
					}
				}
				return id;
			});
		}
	}
}
