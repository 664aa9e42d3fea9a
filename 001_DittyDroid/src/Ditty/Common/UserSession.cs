/*
 * Builds a login session from a stored dictionary, reading each key only when it is present, so
 * absent keys leave fields at their defaults.
 */
using System;
using System.Collections.Generic;

using Ditty.Common.Enums;

namespace Ditty.Common
{
	public class UserSession
	{
		public string AccountId;
		public string SessionId;
		public bool IsLoggedIn;
		public LoginType LoginType;

		public UserSession (Dictionary<string, object> dictionary)
		{
			if (dictionary.ContainsKey ("account")) {
				AccountId = dictionary ["account"].ToString ();
			}
			if (dictionary.ContainsKey ("sessionId")) {
				SessionId = dictionary ["sessionId"].ToString ();
			}
			if (dictionary.ContainsKey ("isLoggedIn")) {
				IsLoggedIn = Convert.ToBoolean (dictionary ["isLoggedIn"]);
			}
			if (dictionary.ContainsKey ("loginType")) {
				string value = dictionary ["loginType"].ToString ();
				// Enum.Parse here is case-sensitive and throws ArgumentException for a name that
				// LoginType does not define.
				LoginType = (LoginType)Enum.Parse (typeof(LoginType), value);
			}
		}
	}
}
