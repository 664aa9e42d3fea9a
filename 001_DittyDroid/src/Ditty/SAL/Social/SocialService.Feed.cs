using System;
using System.Threading.Tasks;
using Ditty.ServiceAccessLayer;

namespace Ditty.SAL.Social
{
	// The social service's feed and activity calls (answers as JSON text); the other social
	// calls are in their areas' files.
	public partial class SocialService
	{
		private static readonly SocialService mInstance = new SocialService();

		public static SocialService Instance
		{
			get { return mInstance; }
		}

		/// <summary>
		/// The dittys of a feed created before the given time (ms), newest first, as a JSON array.
		/// </summary>
		public async Task<string> GetFeed(string feedName, string accountId, int limit, long before)
		{
			var feed = await ServiceClient.Instance.GetFeed(feedName, accountId, limit, before);
			return feed?.ToString();
		}

		public async Task<string> GetDittyCounts(string dittyId)
		{
			var counts = await ServiceClient.Instance.GetDittyCounts(dittyId);
			return counts?.ToString();
		}

		public async Task<string> LikeDitty(string dittyId, bool liked)
		{
			var counts = await ServiceClient.Instance.LikeDitty(dittyId, liked);
			return counts?.ToString();
		}

		public async Task<string> AddPlay(string dittyId)
		{
			var counts = await ServiceClient.Instance.AddPlay(dittyId);
			return counts?.ToString();
		}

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
