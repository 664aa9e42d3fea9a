/*
 * Connects with Facebook or Twitter and hands found friends to a callback.
 */
using System;
using System.Collections.Generic;

namespace Ditty.Common
{
	public interface IFindFriendsSocialAndContactsConnectionSerivce
	{
		void ConnectWithFacebook(Action<List<UserModel>> friendsResult);

		void ConnectWithTwitter(Action<List<UserModel>> friendsResult);
	}
}
