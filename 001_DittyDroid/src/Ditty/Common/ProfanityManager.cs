/*
 * Filters items that can report themselves as profane, based on the FilterContent flag of the
 * private profile.
 */
using System;
using Ditty.Model;
using System.Collections.Generic;
using Ditty.DataAccessLayer;
using Ditty.DAL;
using System.Linq;

namespace Ditty.Common
{
	public static class ProfanityManager<T> where T:IProfane
	{
		public static List<T> RemoveProfaneElements(List<T> list, bool featured = false)
		{
			if (list != null && list.Count > 0)
			{
				// Featured lists are filtered even when the profile has filtering turned off. Null
				// or empty lists come back unchanged, and a filtered result is a new list.
				if (featured || AccountManager.Instance.PrivateProfile.FilterContent)
				{
					list = list.Where(x=>x.IsProfane().Equals(false)).ToList();
				}
			}
			return list;
		}

		public static bool ShouldIgnore(T item)
		{
			if (!AccountManager.Instance.PrivateProfile.FilterContent)
			{
				return false;
			}
			if (item == null)
			{
				return false;
			}
			
			return item.IsProfane();
		}
	}
}
