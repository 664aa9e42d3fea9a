using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ditty.ServiceAccessLayer
{
    // The feed and activity calls: the Dittys of a feed (newest first, a page at a time),
    // one Ditty, likes with their counts, and the user's activity with its unseen count.
    public partial class ServiceClient
    {
        public class LikeResult
        {
            public string DittyId { get; set; }
            public bool IsLiked { get; set; }
            public int LikeCount { get; set; }
        }

        public class CountResult
        {
            public int Count { get; set; }
        }

        #region Feeds

        /// <summary>
        /// One page of a feed. feedType is one of FeedTypes (mainFeed, public, private, likes);
        /// account names the user whose public feed is asked for (null: the signed-in user).
        /// Each Ditty comes as the dictionary that DittyVideo reads.
        /// </summary>
        public Task<List<Dictionary<string, object>>> GetFeed(string feedType, int skip, int limit, string account = null)
        {
            var query = new Dictionary<string, string>
            {
                { "type", feedType },
                { "skip", skip.ToString() },
                { "limit", limit.ToString() }
            };

            if (!string.IsNullOrEmpty(account))
            {
                query["account"] = account;
            }

            return Get<List<Dictionary<string, object>>>("feed", query);
        }

        public Task<Dictionary<string, object>> GetDitty(string dittyId)
        {
            return Get<Dictionary<string, object>>("feed/ditty", new Dictionary<string, string> { { "id", dittyId } });
        }

        public Task<LikeResult> LikeDitty(string dittyId, bool liked)
        {
            return Post<LikeResult>("feed/like", new Dictionary<string, object> { { "dittyId", dittyId }, { "liked", liked } });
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
            var result = await Get<CountResult>("activity/unseen");
            return result?.Count ?? 0;
        }

        /// <summary>
        /// Marks the user's activity up to the given time as seen.
        /// </summary>
        public Task<CountResult> UpdateActivityStatus(DateTime seenUntil)
        {
            return Post<CountResult>("activity/seen", new Dictionary<string, object> { { "seenUntil", seenUntil.ToUniversalTime() } });
        }

        #endregion
    }
}
