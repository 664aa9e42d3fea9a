// Stand-in for the Facebook SDK's log-in (Xamarin.Facebook, .Login, .AppEvents). Facebook's sign-in service
// is not rebuilt: logging in opens a stand-in Facebook screen that signs in at once and hands back the
// access token of one stand-in user (StandInToken); the app's own code then signs in to Ditty's server with it.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Facebook
{
	public static partial class FacebookSdk
	{
		public static void SdkInitialize (Context applicationContext) { }
	}

	public partial class AccessToken : Java.Lang.Object
	{
		public AccessToken (string token) { Token = token; }

		// The token of the signed-in user, kept until log-out.
		public static AccessToken CurrentAccessToken { get; set; }

		public string Token { get; }
	}

	public partial interface ICallbackManager
	{
		bool OnActivityResult (int requestCode, int resultCode, Intent data);
	}

	public static partial class CallbackManagerFactory
	{
		public static ICallbackManager Create () => new Login.LoginCallbackManager ();
	}

	// The stand-in Facebook screen: signs the stand-in user in and returns the token to the activity that opened it.
	[Activity (Label = "Facebook")]
	public partial class FacebookActivity : Activity
	{
		// The stand-in user who signs in next on this device (in the stand-in, a user's id is their token).
		public static string StandInToken = "standin-facebook-token";
		internal const string TokenExtra = "access_token";

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			SetResult (Result.Ok, new Intent ().PutExtra (TokenExtra, StandInToken));
			Finish ();
		}
	}
}

namespace Xamarin.Facebook.Login
{
	public partial class LoginResult : Java.Lang.Object
	{
		public LoginResult (AccessToken accessToken) { AccessToken = accessToken; }

		public AccessToken AccessToken { get; }
	}

	public partial class LoginManager
	{
		public const int LoginRequestCode = 64206;

		public static LoginManager Instance { get; } = new LoginManager ();

		public void RegisterCallback (ICallbackManager callbackManager, IFacebookCallback callback)
		{
			if (callbackManager is LoginCallbackManager manager)
				manager.Callback = callback;
		}

		public void LogInWithReadPermissions (Activity activity, IList<string> permissions)
		{
			activity.StartActivityForResult (new Intent (activity, typeof (FacebookActivity)), LoginRequestCode);
		}

		public void LogOut () => AccessToken.CurrentAccessToken = null;
	}

	// Hands the stand-in Facebook screen's answer to the registered log-in callback.
	partial class LoginCallbackManager : ICallbackManager
	{
		internal IFacebookCallback Callback { get; set; }

		public bool OnActivityResult (int requestCode, int resultCode, Intent data)
		{
			if (requestCode != LoginManager.LoginRequestCode)
				return false;
			var token = data?.GetStringExtra (FacebookActivity.TokenExtra);
			if (resultCode != (int) Result.Ok || string.IsNullOrEmpty (token)) {
				Callback?.OnCancel ();
				return true;
			}
			AccessToken.CurrentAccessToken = new AccessToken (token);
			Callback?.OnSuccess (new LoginResult (AccessToken.CurrentAccessToken));
			return true;
		}
	}
}

namespace Xamarin.Facebook.AppEvents
{
	public partial class AppEventsLogger
	{
		public static void ActivateApp (Application application) { }
	}
}
