using System;
using System.Collections.Generic;
using System.Linq;
using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.DataAccessLayer;
using Ditty.SAL.Social;
using Ditty.ServiceAccessLayer;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Command;
using Xamarin.Auth;

namespace Ditty.Common
{
	// The find friends screen: the tab shown (Ditty's suggested users, Twitter, Facebook, phone contacts),
	// the friends of each, which of them use Ditty, following them all (and undoing it) and the invites.
	public class FindFriendsViewModel : GenericViewModel
	{
		private FriendsType _selectedFriends;

		private RelayCommand _navigateBackCommand;
		private RelayCommand _facebookInviteCommand;
		private RelayCommand<string> _emailInviteCommand;
		private RelayCommand<string> _textMessageInviteCommand;

		// The users that "follow all" followed, which its undo unfollows again.
		private readonly HashSet<string> followedByFollowAll = new HashSet<string>();

		#region Properties

		/// <summary>
		/// The tab shown.
		/// </summary>
		public FriendsType SelectedFriends
		{
			get { return _selectedFriends; }
			set { Set(ref _selectedFriends, value); }
		}

		/// <summary>
		/// The page that leaving the screen opens (e.g. after the permissions onboarding), else it goes back.
		/// </summary>
		public string NextScreenKey { get; set; }

		/// <summary>
		/// Told when a friend of the tab is followed or unfollowed one by one, so the tab shows "follow all" again.
		/// </summary>
		public Action DittyUndoChanged { get; set; }

		public Action TwitterUndoTextChanged { get; set; }

		public Action FacebookUndoChanged { get; set; }

		public Action PhoneContactsUndoChanged { get; set; }

		#endregion

		#region Commands

		public RelayCommand NavigateBackCommand
		{
			get
			{
				return _navigateBackCommand ?? (_navigateBackCommand = new RelayCommand(() =>
				{
					if (!string.IsNullOrEmpty(NextScreenKey))
					{
						var nextScreenKey = NextScreenKey;
						NextScreenKey = null;
						Locator.NavigationService.NavigateTo(nextScreenKey, null, PageAnimationDirection.None, PageAnimationDirection.MoveRight);
						return;
					}

					Locator.NavigationService.GoBack(PageAnimationDirection.None, PageAnimationDirection.MoveRight);
				}));
			}
		}

		public RelayCommand FacebookInviteCommand
		{
			get
			{
				return _facebookInviteCommand ?? (_facebookInviteCommand = new RelayCommand(() =>
				{
					Locator.AnalyticsService.TrackEvent("Invite", new Dictionary<string, string> { { "Type", "Facebook" } }, false);
					Locator.InviteService.InviteThroughFacebook();
				}));
			}
		}

		/// <summary>
		/// Invites by email; the parameter is the friend's address (none from the screen's invite button).
		/// </summary>
		public RelayCommand<string> EmailInviteCommand
		{
			get
			{
				return _emailInviteCommand ?? (_emailInviteCommand = new RelayCommand<string>(toAddress =>
				{
					Locator.AnalyticsService.TrackEvent("Invite", new Dictionary<string, string> { { "Type", "Email" } }, false);
					Locator.InviteService.InviteThroughEmail(toAddress ?? string.Empty);
				}));
			}
		}

		/// <summary>
		/// Invites by text message; the parameter is the friend's number (none from the screen's invite button).
		/// </summary>
		public RelayCommand<string> TextMessageInviteCommand
		{
			get
			{
				return _textMessageInviteCommand ?? (_textMessageInviteCommand = new RelayCommand<string>(toNumber =>
				{
					Locator.AnalyticsService.TrackEvent("Invite", new Dictionary<string, string> { { "Type", "Text Message" } }, false);
					Locator.InviteService.InviteThroughTextMessage(toNumber ?? string.Empty);
				}));
			}
		}

		#endregion

		#region Friends

		/// <summary>
		/// The users Ditty suggests to follow; an empty list when there are none or the server can't be reached.
		/// </summary>
		public async void GetSuggestedUsers(Action<List<UserModel>> result)
		{
			var users = new List<UserModel>();
			try
			{
				var myAccountId = SessionManager.Instance.UserSession?.AccountId;
				users = (await SocialService.Instance.GetSuggestedUsers()).Where(user => user.AccountId != myAccountId).ToList();
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
			}
			result(users);
		}

		public void GetFacebook_Friends(string facebookToken, Action<List<UserModel>> result)
		{
			Locator.FriendFinder.GetFacebookFriends(facebookToken, result);
		}

		public void GetTwitter_Friends(Account twitterAccount, Action<List<UserModel>> result)
		{
			Locator.FriendFinder.GetTwitterFriends(twitterAccount, result);
		}

		public void GetMobileContacts(Action<List<UserModel>> result)
		{
			Locator.FriendFinder.GetMobileContacts(result);
		}

		/// <summary>
		/// Logs in to Facebook, links it to the account and hands over the user's Facebook friends.
		/// </summary>
		public void ConnectAndGetFacebook_Friends(Action<List<UserModel>> result)
		{
			Locator.FindFriendsSocialLoginConnection.ConnectWithFacebook(result);
		}

		/// <summary>
		/// Logs in to Twitter, links it to the account and hands over the users the user follows on Twitter.
		/// </summary>
		public void ConnectAndGetTwitter_Friends(Action<List<UserModel>> result)
		{
			Locator.FindFriendsSocialLoginConnection.ConnectWithTwitter(result);
		}

		public void LinkFacebookAccount(string facebookToken)
		{
			LinkSocialAccount(SocialService.FriendIdTypes.Facebook, facebookToken);
		}

		public void LinkTwitterAccount(AuthenticatorCompletedEventArgs eventArgs)
		{
			string token;
			if (eventArgs?.Account == null || !eventArgs.Account.Properties.TryGetValue("oauth_token", out token))
			{
				return;
			}
			LinkSocialAccount(SocialService.FriendIdTypes.Twitter, token);
		}

		private async void LinkSocialAccount(string provider, string accessToken)
		{
			if (!SessionManager.Instance.IsLoggedIn || string.IsNullOrEmpty(accessToken))
			{
				return;
			}

			try
			{
				await SocialService.Instance.LinkSocialAccount(provider, accessToken);
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
			}
		}

		#endregion

		#region Matching

		/// <summary>
		/// The Facebook friends who use Ditty.
		/// </summary>
		public async void MatchFacebookAccounts(List<UserModel> facebookFriends, Action<List<UserModel>> result)
		{
			result(await MatchSocialFriends(SocialService.FriendIdTypes.Facebook, facebookFriends));
		}

		/// <summary>
		/// The Twitter friends who use Ditty.
		/// </summary>
		public async void MatchTwitterAccounts(List<UserModel> twitterFriends, Action<List<UserModel>> result)
		{
			result(await MatchSocialFriends(SocialService.FriendIdTypes.Twitter, twitterFriends));
		}

		private async System.Threading.Tasks.Task<List<UserModel>> MatchSocialFriends(string idType, List<UserModel> friends)
		{
			var dittyFriends = new List<UserModel>();
			if (friends == null || friends.Count == 0)
			{
				return dittyFriends;
			}

			try
			{
				var matches = await SocialService.Instance.MatchFriends(idType, friends.Select(friend => friend.AccountId));
				foreach (var friend in friends)
				{
					UserModel user;
					if (friend.AccountId != null && matches.TryGetValue(friend.AccountId, out user) && dittyFriends.All(f => f.AccountId != user.AccountId))
					{
						dittyFriends.Add(DittyFriend(user, friend));
					}
				}
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
			}
			return dittyFriends.OrderBy(f => f.DisplayName).ToList();
		}

		/// <summary>
		/// The phone contacts: first those who use Ditty (found by their number, with the country code, or email),
		/// then the others, to invite.
		/// </summary>
		public async void MatchContacts(List<UserModel> contacts, Action<List<UserModel>> result)
		{
			var dittyContacts = new List<UserModel>();
			var otherContacts = new List<UserModel>();
			if (contacts == null)
			{
				result(dittyContacts);
				return;
			}

			try
			{
				var countryCode = CountryTeleCode();
				var numbers = contacts.ToDictionary(contact => contact, contact => NormalizedNumber(contact.MobileNumber, countryCode));
				var byNumber = await SocialService.Instance.MatchFriends(SocialService.FriendIdTypes.Phone, numbers.Values);
				var byEmail = await SocialService.Instance.MatchFriends(SocialService.FriendIdTypes.Email, contacts.Select(contact => NormalizedEmail(contact.Email)));

				foreach (var contact in contacts)
				{
					UserModel user = null;
					var number = numbers[contact];
					var email = NormalizedEmail(contact.Email);
					if ((number == null || !byNumber.TryGetValue(number, out user)) && email != null)
					{
						byEmail.TryGetValue(email, out user);
					}

					if (user == null)
					{
						otherContacts.Add(contact);
					}
					else if (dittyContacts.All(c => c.AccountId != user.AccountId))
					{
						dittyContacts.Add(DittyFriend(user, contact));
					}
				}
			}
			catch (Exception e)
			{
				Locator.CrashLogService.Report(e);
				otherContacts = contacts.ToList();
			}

			result(dittyContacts.OrderBy(c => c.DisplayName).Concat(otherContacts).ToList());
		}

		// The Ditty user that a friend (of a service or the contacts) is, known by their name there when Ditty has none.
		private static UserModel DittyFriend(UserModel user, UserModel friend)
		{
			if (string.IsNullOrEmpty(user.DisplayName))
			{
				user.DisplayName = friend.DisplayName;
			}
			user.Email = friend.Email;
			user.MobileNumber = friend.MobileNumber;
			return user;
		}

		// The dialling code of the device's country ("1" for its locale's "US"), or null when unknown.
		private static string CountryTeleCode()
		{
			return CountryCodeManager.Instance.GetTeleForLocalCode(Java.Util.Locale.Default.Country)?.TrimStart('+');
		}

		// A phone number as "+<country code><number>": numbers without their country code ("(555) 010-0123",
		// "0555 0100123") take the device's one; null for no number.
		private static string NormalizedNumber(string number, string countryCode)
		{
			if (string.IsNullOrWhiteSpace(number))
			{
				return null;
			}

			var digits = new string(number.Where(char.IsDigit).ToArray());
			if (digits.Length == 0)
			{
				return null;
			}
			if (number.TrimStart().StartsWith("+", StringComparison.Ordinal))
			{
				return "+" + digits;
			}
			if (digits.StartsWith("00", StringComparison.Ordinal))
			{
				return "+" + digits.Substring(2);
			}
			if (string.IsNullOrEmpty(countryCode))
			{
				return digits;
			}
			return "+" + countryCode + digits.TrimStart('0');
		}

		private static string NormalizedEmail(string email)
		{
			return string.IsNullOrWhiteSpace(email) ? null : email.Trim().ToLowerInvariant();
		}

		#endregion

		#region Follow all

		/// <summary>
		/// Follows every Ditty user of the list not followed yet (follow) or unfollows again those that
		/// the last "follow all" followed (undo).
		/// </summary>
		public void FollowUnfollowAll(ref List<UserModel> friends, bool follow)
		{
			if (friends == null)
			{
				return;
			}

			var myAccountId = SessionManager.Instance.UserSession?.AccountId;
			if (follow)
			{
				followedByFollowAll.Clear();
			}
			foreach (var friend in friends.Where(f => f.IsDittyUser && !string.IsNullOrEmpty(f.AccountId) && f.AccountId != myAccountId))
			{
				var userItem = DittyDataDictionary.GetUserItem(friend.AccountId);
				if (follow)
				{
					if (userItem.IsFollowed)
					{
						continue;
					}
					followedByFollowAll.Add(friend.AccountId);
				}
				else if (!followedByFollowAll.Remove(friend.AccountId))
				{
					continue;
				}

				friend.IsFollow = follow;
				SetFollow(userItem, follow);
			}
		}

		private async void SetFollow(DittyUserItem userItem, bool follow)
		{
			userItem.IsFollowed = follow;
			try
			{
				if (!await SocialService.Instance.Follow(userItem.AccountId, follow))
				{
					userItem.IsFollowed = !follow;
				}
			}
			catch (Exception e)
			{
				userItem.IsFollowed = !follow;
				Locator.CrashLogService.Report(e);
			}
		}

		#endregion
	}
}
