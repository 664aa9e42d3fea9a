// Stand-in for Xamarin.Auth's OAuth 1 sign-in (used for Twitter). Twitter's sign-in service is not rebuilt:
// the authenticator's screen signs one stand-in user in at once and completes with an account holding
// a stand-in OAuth token; the app's own code then signs in to Ditty's server with it.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Auth
{
	public partial class Account
	{
		public Account (string username, IDictionary<string, string> properties)
		{
			Username = username;
			Properties = new Dictionary<string, string> (properties);
		}

		public string Username { get; set; }

		public Dictionary<string, string> Properties { get; }
	}

	public partial class AuthenticatorCompletedEventArgs : EventArgs
	{
		public AuthenticatorCompletedEventArgs (Account account) { Account = account; }

		public bool IsAuthenticated => Account != null;

		public Account Account { get; }
	}

	public partial class AuthenticatorErrorEventArgs : EventArgs
	{
		public AuthenticatorErrorEventArgs (string message, Exception exception = null)
		{
			Message = message;
			Exception = exception;
		}

		public string Message { get; }

		public Exception Exception { get; }
	}

	public partial class OAuth1Authenticator
	{
		public const string StandInUserName = "standin_twitter_user";
		// The stand-in user who signs in next on this device (in the stand-in, a user's id is their token).
		public static string StandInToken = "standin-twitter-token";

		// The authenticator whose screen is open (as Xamarin.Auth keeps it while its activity runs).
		internal static OAuth1Authenticator Pending { get; set; }

		public OAuth1Authenticator (string consumerKey, string consumerSecret, Uri requestTokenUrl, Uri authorizeUrl,
			Uri accessTokenUrl, Uri callbackUrl, Func<IDictionary<string, string>, Task<string>> getUsernameAsync = null)
		{
		}

		public bool AllowCancel { get; set; }

		public bool ShowUIErrors { get; set; }

		public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

		public event EventHandler<AuthenticatorErrorEventArgs> Error;

		public Intent GetUI (Context context)
		{
			Pending = this;
			return new Intent (context, typeof (WebAuthenticatorActivity));
		}

		public void OnSucceeded (Account account) => Completed?.Invoke (this, new AuthenticatorCompletedEventArgs (account));

		public void OnCancelled () => Completed?.Invoke (this, new AuthenticatorCompletedEventArgs (null));

		public void OnError (string message) => Error?.Invoke (this, new AuthenticatorErrorEventArgs (message));
	}

	// The stand-in sign-in screen: signs the stand-in user in and closes.
	[Activity (Label = "Web Authenticator")]
	public partial class WebAuthenticatorActivity : Activity
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			var authenticator = OAuth1Authenticator.Pending;
			OAuth1Authenticator.Pending = null;
			Finish ();
			authenticator?.OnSucceeded (new Account (OAuth1Authenticator.StandInUserName, new Dictionary<string, string> {
				["oauth_token"] = OAuth1Authenticator.StandInToken,
				["oauth_token_secret"] = "standin-twitter-secret",
				["user_id"] = "1",
				["screen_name"] = OAuth1Authenticator.StandInUserName
			}));
		}
	}

	// The device's store of signed-in accounts, by service (kept with the device's data folder).
	public partial class AccountStore
	{
		static string Key (string serviceId) => Android.Device.StandInDevice.DataFolder + "|" + serviceId;

		static readonly Dictionary<string, List<Account>> accounts = new Dictionary<string, List<Account>> ();

		public static AccountStore Create (Context context) => new AccountStore ();

		public void Save (Account account, string serviceId)
		{
			lock (accounts) {
				if (!accounts.TryGetValue (Key (serviceId), out var list))
					accounts [Key (serviceId)] = list = new List<Account> ();
				list.RemoveAll (a => a.Username == account.Username);
				list.Add (account);
			}
		}

		public IEnumerable<Account> FindAccountsForService (string serviceId)
		{
			lock (accounts)
				return accounts.TryGetValue (Key (serviceId), out var list) ? list.ToArray () : new Account [0];
		}
	}
}
