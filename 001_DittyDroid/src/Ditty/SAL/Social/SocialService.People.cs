using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ditty.Common;
using Newtonsoft.Json.Linq;

namespace Ditty.SAL.Social
{
	// The people calls: public profiles and counts, follows, the user lists (followers, following,
	// who liked or shared a Ditty, the blocked users), reports and blocks. What the server answers
	// about who the signed-in user follows or blocks is kept here, so IsFollowed and IsBlocked answer at once.
	public partial class SocialService
	{
		#region Events

		/// <summary>
		/// The signed-in user followed (true) or unfollowed (false) the account.
		/// </summary>
		public static event Action<string, bool> UserFollowed;

		/// <summary>
		/// The signed-in user blocked (true) or unblocked (false) the account.
		/// </summary>
		public static event Action<string, bool> UserBlocked;

		#endregion

		#region Follow and block states

		private static readonly object relationsLock = new object();
		private static readonly HashSet<string> followed = new HashSet<string>();
		private static readonly HashSet<string> blocked = new HashSet<string>();

		private static string RelationKey(string myAccountId, string otherAccountId)
		{
			return myAccountId + ":" + otherAccountId;
		}

		private static void SetRelation(HashSet<string> relations, string myAccountId, string otherAccountId, bool value)
		{
			if (string.IsNullOrEmpty(myAccountId) || string.IsNullOrEmpty(otherAccountId))
			{
				return;
			}

			lock (relationsLock)
			{
				if (value)
				{
					relations.Add(RelationKey(myAccountId, otherAccountId));
				}
				else
				{
					relations.Remove(RelationKey(myAccountId, otherAccountId));
				}
			}
		}

		private static string MyAccountId
		{
			get { return DAL.SessionManager.Instance.UserSession?.AccountId; }
		}

		// An answer about another user carries "followed" and "blocked" as the signed-in user sees them.
		private static void KeepRelations(string otherAccountId, JToken answer)
		{
			var me = MyAccountId;
			if (answer == null || string.IsNullOrEmpty(me))
			{
				return;
			}

			if (answer["followed"] != null)
			{
				SetRelation(followed, me, otherAccountId, answer.Value<bool>("followed"));
			}
			if (answer["blocked"] != null)
			{
				SetRelation(blocked, me, otherAccountId, answer.Value<bool>("blocked"));
			}
		}

		/// <summary>
		/// Whether myAccountId follows otherAccountId, as the server last told.
		/// </summary>
		public static bool IsFollowed(string myAccountId, string otherAccountId)
		{
			lock (relationsLock)
			{
				return followed.Contains(RelationKey(myAccountId, otherAccountId));
			}
		}

		/// <summary>
		/// Whether myAccountId blocks otherAccountId, as the server last told.
		/// </summary>
		public static bool IsBlocked(string myAccountId, string otherAccountId)
		{
			lock (relationsLock)
			{
				return blocked.Contains(RelationKey(myAccountId, otherAccountId));
			}
		}

		#endregion

		#region Profiles

		/// <summary>
		/// { displayName, userName, photo, suggested } of an account, with followed and blocked for the signed-in user.
		/// </summary>
		public async Task<string> GetPublicProfile(string accountId)
		{
			var profile = await Get<JObject>("people/profile", new Dictionary<string, string> { { "account", accountId } });
			KeepRelations(accountId, profile);
			return profile?.ToString();
		}

		/// <summary>
		/// { dittyCount, followersCount, followingCount, likedCount } of an account.
		/// </summary>
		public async Task<string> GetUserCounts(string accountId)
		{
			var counts = await Get<JObject>("people/counts", new Dictionary<string, string> { { "account", accountId } });
			return counts?.ToString();
		}

		#endregion

		#region Follow

		/// <summary>
		/// The signed-in user follows or unfollows the account; false when the server refused.
		/// </summary>
		public async Task<bool> Follow(string accountId, bool follow)
		{
			var answer = await Post<JObject>("people/follow", new Dictionary<string, object> { { "account", accountId }, { "follow", follow } });
			if (answer == null || answer.Value<bool>("followed") != follow)
			{
				return false;
			}

			KeepRelations(accountId, answer);
			UserFollowed?.Invoke(accountId, follow);
			return true;
		}

		/// <summary>
		/// The followers of an account who followed it before the time (ms since 1970), newest first.
		/// </summary>
		public Task<List<UserModel>> GetFollowersList(string accountId, int limit, long before)
		{
			return GetUsersList("people/followers", "account", accountId, limit, before);
		}

		/// <summary>
		/// The accounts an account followed before the time (ms since 1970), newest first.
		/// </summary>
		public Task<List<UserModel>> GetFollowingList(string accountId, int limit, long before)
		{
			return GetUsersList("people/following", "account", accountId, limit, before);
		}

		#endregion

		#region Likes and shares

		/// <summary>
		/// The users who liked the Ditty before the time (ms since 1970), newest first.
		/// </summary>
		public Task<List<UserModel>> GetLikesUsersList(string dittyId, int limit, long before)
		{
			return GetUsersList("people/likes", "ditty", dittyId, limit, before);
		}

		/// <summary>
		/// The users who shared the Ditty before the time (ms since 1970), newest first.
		/// </summary>
		public Task<List<UserModel>> GetSharesUsersList(string dittyId, int limit, long before)
		{
			return GetUsersList("people/shares", "ditty", dittyId, limit, before);
		}

		#endregion

		#region Report and block

		/// <summary>
		/// Reports the account for the reason shown to the user.
		/// </summary>
		public async Task<bool> ReportUser(string accountId, string reason)
		{
			var answer = await Post<JObject>("people/report", new Dictionary<string, object> { { "account", accountId }, { "reason", reason } });
			return answer?.Value<bool>("reported") ?? false;
		}

		/// <summary>
		/// The signed-in user blocks or unblocks the account; blocking ends the follows between both.
		/// </summary>
		public async Task<bool> Block(string accountId, bool block)
		{
			var answer = await Post<JObject>("people/block", new Dictionary<string, object> { { "account", accountId }, { "block", block } });
			if (answer == null || answer.Value<bool>("blocked") != block)
			{
				return false;
			}

			KeepRelations(accountId, answer);
			UserBlocked?.Invoke(accountId, block);
			return true;
		}

		/// <summary>
		/// The users the signed-in user blocked before the time (ms since 1970), newest first.
		/// </summary>
		public Task<List<UserModel>> GetBlockedUsersList(int limit, long before)
		{
			return GetUsersList("people/blocked", null, null, limit, before);
		}

		#endregion

		// Each user of a list: { account, displayName, userName, photo, followed, blocked, createTime (ms) }.
		private async Task<List<UserModel>> GetUsersList(string endPoint, string key, string value, int limit, long before)
		{
			var query = new Dictionary<string, string>
			{
				{ "limit", limit.ToString() },
				{ "before", before.ToString() }
			};
			if (key != null)
			{
				query[key] = value;
			}

			var users = await Get<JArray>(endPoint, query);
			if (users == null)
			{
				return new List<UserModel>();
			}

			return users.OfType<JObject>().Select(user =>
			{
				var accountId = (string)user["account"];
				KeepRelations(accountId, user);
				return new UserModel
				{
					AccountId = accountId,
					DisplayName = (string)user["displayName"] ?? string.Empty,
					UserName = (string)user["userName"] ?? string.Empty,
					ProfilePicture = (string)user["photo"] ?? string.Empty,
					IsFollow = user.Value<bool?>("followed") ?? false,
					IsBlocked = user.Value<bool?>("blocked") ?? false,
					IsDittyUser = true,
					CreateTime = ParserHelpers.MsToDateTime(user.Value<long?>("createTime") ?? 0)
				};
			}).ToList();
		}
	}
}
