// Stand-in for the outside-library members the find friends screens call: the Facebook SDK's Graph
// request for the stand-in user's friends and its app invite dialog, Xamarin.Auth's OAuth 1 request
// for the stand-in Twitter user's friends, System.Json (not served on NuGet) and FFImageLoading's
// image requests from a stream. Facebook and Twitter are not rebuilt: the friends of their stand-in user are the
// ones a start or test puts in StandInFriends; in the stand-in a Facebook or Twitter user's id is the
// access token they sign in with (as Ditty's server stand-in keys their log-ins).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Newtonsoft.Json.Linq;

namespace Xamarin.Facebook
{
	public partial class AccessToken
	{
		public string UserId => Token;
	}

	public partial class FacebookActivity
	{
		// The stand-in user's Facebook friends: id -> name.
		public static readonly Dictionary<string, string> StandInFriends = new Dictionary<string, string> ();
	}

	public enum HttpMethod
	{
		Get,
		Post,
		Delete
	}

	// A Graph API request; the stand-in answers "/<user id>/friends" of the signed-in stand-in user
	// ({ "data": [ { "id", "name" } ] }) on the UI thread.
	public partial class GraphRequest
	{
		readonly AccessToken accessToken;
		readonly string graphPath;
		readonly ICallback callback;

		public GraphRequest (AccessToken accessToken, string graphPath, Bundle parameters, HttpMethod httpMethod, ICallback callback)
		{
			this.accessToken = accessToken;
			this.graphPath = graphPath;
			this.callback = callback;
		}

		public partial interface ICallback
		{
			void OnCompleted (GraphResponse response);
		}

		public void ExecuteAsync ()
		{
			var data = new JArray ();
			if (accessToken != null && graphPath == "/" + accessToken.UserId + "/friends")
				lock (FacebookActivity.StandInFriends)
					foreach (var friend in FacebookActivity.StandInFriends)
						data.Add (new JObject { ["id"] = friend.Key, ["name"] = friend.Value });
			var response = new GraphResponse (new Org.Json.JSONObject (new JObject { ["data"] = data }.ToString ()));
			new Handler (Looper.MainLooper).Post (() => callback?.OnCompleted (response));
		}
	}

	public partial class GraphResponse
	{
		public GraphResponse (Org.Json.JSONObject jsonObject) { JSONObject = jsonObject; }

		public Org.Json.JSONObject JSONObject { get; }
	}
}

namespace Xamarin.Facebook.Share.Model
{
	public partial class AppInviteContent
	{
		public string ApplinkUrl { get; private set; }

		public partial class Builder
		{
			readonly AppInviteContent content = new AppInviteContent ();

			public Builder SetApplinkUrl (string applinkUrl)
			{
				content.ApplinkUrl = applinkUrl;
				return this;
			}

			public AppInviteContent Build () => content;
		}
	}
}

namespace Xamarin.Facebook.Share.Widget
{
	// Facebook's app invite dialog: opens the stand-in Facebook invite screen with the app link, which
	// sends it at once and tells the registered callback.
	public partial class AppInviteDialog
	{
		public const int RequestCode = 64213;

		readonly Activity activity;

		internal static IFacebookCallback PendingCallback { get; set; }

		public AppInviteDialog (Activity activity) { this.activity = activity; }

		public static bool CanShow () => true;

		IFacebookCallback callback;

		public void RegisterCallback (ICallbackManager callbackManager, IFacebookCallback callback) => this.callback = callback;

		public void Show (Share.Model.AppInviteContent content)
		{
			PendingCallback = callback;
			activity.StartActivityForResult (new Intent (activity, typeof (AppInviteActivity)).PutExtra (AppInviteActivity.AppLinkExtra, content.ApplinkUrl), RequestCode);
		}
	}

	// The stand-in Facebook invite screen: keeps the app link it was handed (Invites) and closes.
	[Activity (Label = "Facebook invite")]
	public partial class AppInviteActivity : Activity
	{
		internal const string AppLinkExtra = "android.intent.extra.TEXT";

		public static readonly List<string> Invites = new List<string> ();

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			lock (Invites)
				Invites.Add (Intent.GetStringExtra (AppLinkExtra));
			var callback = AppInviteDialog.PendingCallback;
			AppInviteDialog.PendingCallback = null;
			SetResult (Result.Ok);
			Finish ();
			callback?.OnSuccess (new Java.Lang.Object ());
		}
	}
}

namespace Xamarin.Auth
{
	public partial class OAuth1Authenticator
	{
		// The stand-in user's Twitter friends (the users they follow): id -> screen name.
		public static readonly Dictionary<string, string> StandInFriends = new Dictionary<string, string> ();
	}

	// A signed OAuth 1 request; the stand-in answers Twitter's friends/list.json with the stand-in user's friends.
	public partial class OAuth1Request
	{
		readonly Uri url;

		public OAuth1Request (string method, Uri url, IDictionary<string, string> parameters, Account account)
		{
			this.url = url;
		}

		public Task<Response> GetResponseAsync ()
		{
			var answer = new JObject ();
			if (url.AbsolutePath.EndsWith ("/friends/list.json", StringComparison.Ordinal)) {
				var users = new JArray ();
				lock (OAuth1Authenticator.StandInFriends)
					foreach (var friend in OAuth1Authenticator.StandInFriends)
						users.Add (new JObject {
							["id_str"] = friend.Key,
							["name"] = friend.Value,
							["screen_name"] = friend.Value,
							["profile_image_url"] = ""
						});
				answer ["users"] = users;
				answer ["next_cursor_str"] = "0";
			}
			return Task.Run (() => new Response (answer.ToString ()));
		}
	}

	public partial class Response
	{
		readonly string text;

		public Response (string text) { this.text = text; }

		public string GetResponseText () => text;
	}
}

namespace System.Json
{
	// A JSON value (System.Json): an object's members by name, an array's items by enumeration.
	public partial class JsonValue : IEnumerable
	{
		readonly JToken token;

		JsonValue (JToken token) { this.token = token; }

		public static JsonValue Parse (string jsonString) => new JsonValue (JToken.Parse (jsonString));

		public JsonValue this [string key] => token [key] == null ? null : new JsonValue (token [key]);

		public IEnumerator GetEnumerator () =>
			(token is JArray array ? array.Select (item => new JsonValue (item)) : Enumerable.Empty<JsonValue> ()).GetEnumerator ();

		public override string ToString () => token.ToString (Newtonsoft.Json.Formatting.None);

		public static explicit operator string (JsonValue value) => value?.token.Type == JTokenType.Null ? null : (string) value?.token;
	}
}

namespace FFImageLoading
{
	public partial class ImageService
	{
		public FFImageLoading.Work.TaskParameter LoadStream (Func<CancellationToken, Task<Stream>> stream) => new FFImageLoading.Work.TaskParameter ("stream");
	}
}

namespace FFImageLoading.Config
{
	// The find friends list imports the namespace; none of its types is used.
	public static partial class FFImageLoadingConfigNamespace
	{
	}
}

namespace FFImageLoading.Cache
{
	// The find friends list imports the namespace; none of its types is used.
	public static partial class FFImageLoadingCacheNamespace
	{
	}
}
