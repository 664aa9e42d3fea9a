using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Ditty.SAL.Social
{
	// The feed and activity calls: the Dittys of a feed (newest first, a page at a time), one
	// Ditty, its counts, plays and likes, and the user's activity with its unseen count.
	public partial class SocialService
	{
		#region Feeds

		/// <summary>
		/// The Dittys of a feed created before the given time (ms since 1970), newest first, as a JSON array.
		/// feedName is one of FeedTypes: mainFeed (the account's own and followed users' public
		/// Dittys; all public ones for no_user), public (the account's public Dittys), likes
		/// (the public Dittys the account liked), private (the signed-in user's private ones).
		/// Each Ditty comes as the document that DittyVideo reads.
		/// </summary>
		public async Task<string> GetFeed(string feedName, string accountId, int limit, long before)
		{
			var query = new Dictionary<string, string>
			{
				{ "type", feedName },
				{ "limit", limit.ToString() },
				{ "before", before.ToString() }
			};

			if (!string.IsNullOrEmpty(accountId))
			{
				query["account"] = accountId;
			}

			var feed = await Get<JArray>("feed", query);
			return feed?.ToString();
		}

		/// <summary>
		/// One Ditty, as the document that DittyVideo reads.
		/// </summary>
		public Task<Dictionary<string, object>> GetDitty(string dittyId)
		{
			return Get<Dictionary<string, object>>("feed/ditty", new Dictionary<string, string> { { "id", dittyId } });
		}

		/// <summary>
		/// likeCount, playCount, shareCount of a Ditty and whether the user likes it (liked), as JSON.
		/// </summary>
		public async Task<string> GetDittyCounts(string dittyId)
		{
			var counts = await Get<JObject>("feed/counts", new Dictionary<string, string> { { "id", dittyId } });
			return counts?.ToString();
		}

		public async Task<string> LikeDitty(string dittyId, bool liked)
		{
			var counts = await Post<JObject>("feed/like", new Dictionary<string, object> { { "dittyId", dittyId }, { "liked", liked } });
			return counts?.ToString();
		}

		public async Task<string> AddPlay(string dittyId)
		{
			var counts = await Post<JObject>("feed/play", new Dictionary<string, object> { { "dittyId", dittyId } });
			return counts?.ToString();
		}

		#endregion

		#region Activity

		/// <summary>
		/// One page of the signed-in user's activity (likes, follows, comments on their Dittys), newest first.
		/// </summary>
		public Task<List<Dictionary<string, object>>> GetActivity(int skip, int limit)
		{
			return Get<List<Dictionary<string, object>>>("activity", new Dictionary<string, string>
			{
				{ "skip", skip.ToString() },
				{ "limit", limit.ToString() }
			});
		}

		public async Task<int> GetUnseenActivityCount()
		{
			var result = await Get<JObject>("activity/unseen");
			return result?.Value<int?>("count") ?? 0;
		}

		/// <summary>
		/// The user has seen their activity up to lastSeen; answers the count still unseen.
		/// </summary>
		public static async Task<int> UpdateActivityStatus(string accountId, DateTime lastSeen)
		{
			if (string.IsNullOrEmpty(accountId))
			{
				return 0;
			}

			var result = await Instance.Post<JObject>("activity/seen", new Dictionary<string, object> { { "seenUntil", lastSeen.ToUniversalTime() } });
			return result?.Value<int?>("count") ?? 0;
		}

		#endregion
	}
}
