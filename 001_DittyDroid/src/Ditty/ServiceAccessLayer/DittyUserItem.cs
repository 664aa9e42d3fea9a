using System;
using System.Threading.Tasks;

using Ditty.Common;
using Ditty.DAL;
using Ditty.SAL.Social;

using GalaSoft.MvvmLight;

using Newtonsoft.Json.Linq;

namespace Ditty.ServiceAccessLayer
{
	/// <summary>
	/// A Ditty member as the feeds, profiles and user lists show it: the public profile, the counts and
	/// whether the signed in user follows or blocks the member. One instance per account, kept by <see cref="DittyDataDictionary"/>.
	/// </summary>
	public class DittyUserItem : ObservableObject
	{
		#region Keys of the public profile and of the counts
		const string KeyDisplayName = "displayName";
		const string KeyUserName = "userName";
		const string KeyPhoto = "photo";
		const string KeySuggested = "suggested";
		const string KeyDittyCount = "dittyCount";
		const string KeyFollowersCount = "followersCount";
		const string KeyFollowingCount = "followingCount";
		const string KeyLikedCount = "likedCount";
		#endregion

		#region Properties
		public string AccountId
		{
			get { return accountId; }
			set { Set(ref accountId, value); }
		}
		string accountId = string.Empty;

		public string Username
		{
			get { return username; }
			set { Set(ref username, value); }
		}
		string username = string.Empty;

		public string DisplayName
		{
			get { return displayName; }
			set { Set(ref displayName, value); }
		}
		string displayName = string.Empty;

		public string ProfileImageUrl
		{
			get { return profileImageUrl; }
			set { Set(ref profileImageUrl, value); }
		}
		string profileImageUrl = string.Empty;

		/// <summary>
		/// A member Ditty suggests to follow (shown with a star).
		/// </summary>
		public bool Suggested
		{
			get { return suggested; }
			set { Set(ref suggested, value); }
		}
		bool suggested;

		public bool IsFollowed
		{
			get { return isFollowed; }
			set { Set(ref isFollowed, value); }
		}
		bool isFollowed;

		public bool IsBlocked
		{
			get { return isBlocked; }
			set { Set(ref isBlocked, value); }
		}
		bool isBlocked;

		/// <summary>
		/// Public dittys of the member.
		/// </summary>
		public int DittyCount
		{
			get { return dittyCount; }
			set { Set(ref dittyCount, value); }
		}
		int dittyCount;

		public int FollowersCount
		{
			get { return followersCount; }
			set { Set(ref followersCount, value); }
		}
		int followersCount;

		public int FollowingCount
		{
			get { return followingCount; }
			set { Set(ref followingCount, value); }
		}
		int followingCount;

		/// <summary>
		/// Dittys the member likes.
		/// </summary>
		public int LikedCount
		{
			get { return likedCount; }
			set { Set(ref likedCount, value); }
		}
		int likedCount;
		#endregion

		public DittyUserItem()
		{
		}

		#region Methods
		/// <summary>
		/// Fetches the public profile of the member and whether the signed in user follows or blocks it.
		/// </summary>
		public async Task SetCellData()
		{
			var id = AccountId;
			if (string.IsNullOrEmpty(id))
			{
				return;
			}
			try
			{
				var response = await SocialService.Instance.GetPublicProfile(id);
				if (!string.IsNullOrEmpty(response))
				{
					var profile = JObject.Parse(response);
					DisplayName = ParserHelpers.GetStringFromObject(profile.SelectToken(KeyDisplayName), DisplayName);
					Username = ParserHelpers.GetStringFromObject(profile.SelectToken(KeyUserName), Username);
					ProfileImageUrl = ParserHelpers.GetStringFromObject(profile.SelectToken(KeyPhoto), ProfileImageUrl);
					Suggested = ParserHelpers.GetBoolFromObject(profile.SelectToken(KeySuggested), Suggested);
				}

				var myAccountId = SessionManager.Instance.UserSession?.AccountId;
				if (!string.IsNullOrEmpty(myAccountId) && myAccountId != id)
				{
					IsFollowed = SocialService.IsFollowed(myAccountId, id);
					IsBlocked = SocialService.IsBlocked(myAccountId, id);
				}
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
			}
		}

		/// <summary>
		/// Fetches the dittys, followers, followings and likes of the member.
		/// </summary>
		public async Task SetCountData()
		{
			var id = AccountId;
			if (string.IsNullOrEmpty(id))
			{
				return;
			}
			try
			{
				var response = await SocialService.Instance.GetUserCounts(id);
				if (string.IsNullOrEmpty(response))
				{
					return;
				}
				var counts = JObject.Parse(response);
				DittyCount = ParserHelpers.GetIntFromObject(counts.SelectToken(KeyDittyCount), DittyCount);
				FollowersCount = ParserHelpers.GetIntFromObject(counts.SelectToken(KeyFollowersCount), FollowersCount);
				FollowingCount = ParserHelpers.GetIntFromObject(counts.SelectToken(KeyFollowingCount), FollowingCount);
				LikedCount = ParserHelpers.GetIntFromObject(counts.SelectToken(KeyLikedCount), LikedCount);
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
			}
		}

		/// <summary>
		/// Follows the member, or unfollows it when it is followed.
		/// </summary>
		public async void UpdateFollow()
		{
			var myAccountId = SessionManager.Instance.UserSession?.AccountId;
			if (string.IsNullOrEmpty(myAccountId) || string.IsNullOrEmpty(AccountId) || myAccountId == AccountId)
			{
				return;
			}

			var follow = !IsFollowed;
			IsFollowed = follow;
			FollowersCount = Math.Max(0, FollowersCount + (follow ? 1 : -1));
			try
			{
				var done = await SocialService.Instance.Follow(AccountId, follow);
				if (!done)
				{
					IsFollowed = !follow;
					FollowersCount = Math.Max(0, FollowersCount + (follow ? -1 : 1));
				}
			}
			catch (Exception e)
			{
				IsFollowed = !follow;
				FollowersCount = Math.Max(0, FollowersCount + (follow ? -1 : 1));
				Locator.CrashLogService.Report(e);
			}
		}
		#endregion
	}
}
