using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Ditty.ServiceAccessLayer
{
    // The feed and activity calls: the Dittys of a feed (newest first, a page at a time),
    // one Ditty, its counts, plays and likes, and the user's activity with its unseen count.
    public partial class ServiceClient
    {
        #region Feeds

        /// <summary>
        /// The Dittys of a feed created before the given time (ms since 1970), newest first.
        /// feedType is one of FeedTypes: mainFeed (the account's own and followed users' public
        /// Dittys; all public ones for no_user), public (the account's public Dittys), likes
        /// (the public Dittys the account liked), private (the signed-in user's private ones).
        /// Each Ditty comes as the document that DittyVideo reads.
        /// </summary>
        public Task<JArray> GetFeed(string feedType, string account, int limit, long before)
        {
            var query = new Dictionary<string, string>
            {
                { "type", feedType },
                { "limit", limit.ToString() },
                { "before", before.ToString() }
            };

            if (!string.IsNullOrEmpty(account))
            {
                query["account"] = account;
            }

            return Get<JArray>("feed", query);
        }

        public Task<JObject> GetDitty(string dittyId)
        {
            return Get<JObject>("feed/ditty", new Dictionary<string, string> { { "id", dittyId } });
        }

        /// <summary>
        /// likeCount, playCount, shareCount of a Ditty and whether the user likes it (liked).
        /// </summary>
        public Task<JObject> GetDittyCounts(string dittyId)
        {
            return Get<JObject>("feed/counts", new Dictionary<string, string> { { "id", dittyId } });
        }

        public Task<JObject> LikeDitty(string dittyId, bool liked)
        {
            return Post<JObject>("feed/like", new Dictionary<string, object> { { "dittyId", dittyId }, { "liked", liked } });
        }

        public Task<JObject> AddPlay(string dittyId)
        {
            return Post<JObject>("feed/play", new Dictionary<string, object> { { "dittyId", dittyId } });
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
        /// Marks the user's activity up to the given time as seen; answers the count still unseen.
        /// </summary>
        public async Task<int> UpdateActivityStatus(DateTime seenUntil)
        {
            var result = await Post<JObject>("activity/seen", new Dictionary<string, object> { { "seenUntil", seenUntil.ToUniversalTime() } });
            return result?.Value<int?>("count") ?? 0;
        }

        #endregion
    }
}
