using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ditty.Common;
using Newtonsoft.Json.Linq;

namespace Ditty.SAL.Social
{
	// The find friends calls: the users Ditty suggests to follow, which of the user's contacts
	// (phone numbers, emails) and Twitter or Facebook friends (their ids) use Ditty, and the
	// Twitter or Facebook log-in that the user links to their Ditty account.
	public partial class SocialService
	{
		/// <summary>
		/// Kinds of ids that MatchFriends takes.
		/// </summary>
		public static class FriendIdTypes
		{
			public const string Phone = "phone";
			public const string Email = "email";
			public const string Twitter = "twitter";
			public const string Facebook = "facebook";
		}

		/// <summary>
		/// The users Ditty suggests to follow, with whether the signed-in user follows them.
		/// </summary>
		public async Task<List<UserModel>> GetSuggestedUsers()
		{
			var users = await Get<JArray>("friends/suggested");
			if (users == null)
			{
				return new List<UserModel>();
			}

			return users.OfType<JObject>().Select(ToFriend).ToList();
		}

		/// <summary>
		/// The Ditty users among the given ids (phone numbers with their country code, emails,
		/// Twitter or Facebook ids, as idType says), by the id they matched.
		/// </summary>
		public async Task<Dictionary<string, UserModel>> MatchFriends(string idType, IEnumerable<string> ids)
		{
			var matches = new Dictionary<string, UserModel>();
			var idList = ids.Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
			if (idList.Count == 0)
			{
				return matches;
			}

			var users = await Post<JArray>("friends/match", new Dictionary<string, object> { { "type", idType }, { "ids", idList } });
			if (users == null)
			{
				return matches;
			}

			foreach (var user in users.OfType<JObject>())
			{
				matches[(string)user["id"]] = ToFriend(user);
			}
			return matches;
		}

		/// <summary>
		/// Links the Twitter or Facebook log-in (its access token) to the signed-in user's account,
		/// so that their friends on that service find them; false when another account has it.
		/// </summary>
		public async Task<bool> LinkSocialAccount(string provider, string accessToken)
		{
			var answer = await Post<JObject>("friends/link", new Dictionary<string, object> { { "provider", provider }, { "accessToken", accessToken } });
			return answer?.Value<bool>("linked") ?? false;
		}

		// A Ditty user: { account, displayName, userName, photo, followed }.
		private static UserModel ToFriend(JObject user)
		{
			return new UserModel
			{
				AccountId = (string)user["account"],
				DisplayName = (string)user["displayName"] ?? string.Empty,
				UserName = (string)user["userName"] ?? string.Empty,
				ProfilePicture = (string)user["photo"] ?? string.Empty,
				IsFollow = user.Value<bool?>("followed") ?? false,
				IsDittyUser = true
			};
		}
	}
}
