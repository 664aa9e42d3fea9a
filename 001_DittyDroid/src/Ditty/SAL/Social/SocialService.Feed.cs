using System;
using System.Threading.Tasks;
using Ditty.ServiceAccessLayer;

namespace Ditty.SAL.Social
{
	// The activity call of the social service; the other social calls are in their areas' files.
	public partial class SocialService
	{
		/// <summary>
		/// The user has seen their activity up to lastSeen.
		/// </summary>
		public static async Task UpdateActivityStatus(string accountId, DateTime lastSeen)
		{
			if (string.IsNullOrEmpty(accountId))
			{
				return;
			}

			await ServiceClient.Instance.UpdateActivityStatus(lastSeen);
		}
	}
}
