/*
 * Fetches friends from Facebook by token, from phone contacts, or from Twitter by account, each
 * through a callback.
 */
using System;
using System.Collections.Generic;
using Xamarin.Auth;

namespace Ditty.Common
{
	public interface IFriendFinderService
	{
		void GetFacebookFriends(string facebookToken, Action<List<UserModel>> actionfriends);

		void GetMobileContacts(Action<List<UserModel>> actionfriends);

		void GetTwitterFriends(Account twitterAccount, Action<List<UserModel>> actionfriends);
	}
}
