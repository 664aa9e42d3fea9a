using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.Firebase;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DittyDroid.Tests
{
	public class PeopleTests
	{
		// Signed in as the first user on the main feed; each user has an account on the server with its count of
		// public Dittys; follows "a>b" are on the server before the session starts. Accounts by user name.
		static (AppOnDevice app, Dictionary<string, string> ids) SignedIn ((string name, int dittys) [] users, params string [] follows)
		{
			var app = new AppOnDevice ();
			app.PassOnboarding ();
			app.Boot ();
			var ids = new Dictionary<string, string> ();
			FirebaseAuthLink mine = null;
			foreach (var (name, dittys) in users) {
				var auth = Task.Run (() => FirebaseAuthProvider.Instance.CreateUserWithEmailAndPasswordAsync (name + "@example.com", "secret99")).Result;
				mine ??= auth;
				var id = ids [name] = auth.User.LocalId;
				lock (app.Server.Store.Lock) {
					var account = app.Server.Store ["accounts"] [id];
					account ["userName"] = name;
					account ["displayName"] = name.ToUpperInvariant () + " Doe";
					for (int n = 0; n < dittys; n++)
						AddDitty (app, id, name + " song " + n, n);
				}
			}
			foreach (var follow in follows)
				Follow (app, ids [follow.Split ('>') [0]], ids [follow.Split ('>') [1]]);
			Assert.True (Run (app, AccountSignIn.StartSession (mine, LoginType.Email, users [0].name)).HasValue);
			app.Boot ();
			app.Device.Pump ();
			return (app, ids);
		}

		static void Follow (AppOnDevice app, string follower, string followed)
		{
			lock (app.Server.Store.Lock)
				app.Server.Store ["follows"] [follower + ":" + followed] = new JObject { ["follower"] = follower, ["followed"] = followed, ["createTime"] = 1000 };
		}

		static void AddDitty (AppOnDevice app, string account, string caption, int minutesAgo)
		{
			var id = Guid.NewGuid ().ToString ("N");
			var ms = (long) (DateTime.UtcNow.AddMinutes (-5 - minutesAgo) - DateTime.UnixEpoch).TotalMilliseconds;
			app.Server.Store ["dittys"] [id] = new JObject {
				["type"] = "ditty", ["account"] = account,
				["videoUrl"] = app.Server.BaseUrl + "videos/" + id + ".mp4", ["thumbnailUrl"] = app.Server.BaseUrl + "videos/" + id + ".jpg",
				["caption"] = caption, ["text"] = caption, ["songId"] = "", ["dittyType"] = "", ["giphyType"] = "",
				["isPrivate"] = false, ["createTime"] = ms, ["modifyTime"] = ms,
				["likeCount"] = 0, ["playCount"] = 0, ["shareCount"] = 0,
			};
		}

		static T Run<T> (AppOnDevice app, Task<T> task)
		{
			for (var until = DateTime.UtcNow.AddSeconds (10); !task.IsCompleted && DateTime.UtcNow < until; Thread.Sleep (10))
				app.Device.Pump ();
			return task.Result;
		}

		// Pumps the device until the screen holds the text (the server answers off the UI thread).
		static void WaitFor (AppOnDevice app, string text)
		{
			for (var until = DateTime.UtcNow.AddSeconds (5); !app.Screen.Contains (text) && DateTime.UtcNow < until; Thread.Sleep (20))
				app.Device.Pump ();
			Assert.True (app.Screen.Contains (text), text + " not in\n" + app.Screen);
		}

		[Fact]
		public void AnotherUsersProfileShowsTheirDittysAndCountsFromTheServer ()
		{
			var (app, ids) = SignedIn (new [] { ("amy", 0), ("bob", 2), ("cat", 1) }, "amy>bob", "cat>bob");
			using var _ = app;
			app.Tap ("TextViewUserName");
			Assert.Equal ("UserProfileFeedActivity", app.TopActivity);
			WaitFor (app, "#textViewFollowersCount \"2\" shown");
			var screen = app.Screen;
			Assert.Contains ("#textViewTitle \"@bob\" shown", screen);
			Assert.Contains ("#textViewFullName \"BOB Doe\" shown", screen);
			Assert.Contains ("#textViewDittyCount \"2\" shown", screen);
			Assert.Contains ("#textViewFollowingCount \"0\" shown", screen);
			Assert.Contains ("bob song 1", screen);
			Assert.DoesNotContain ("cat song", screen);
		}

		static string Count (AppOnDevice app, string id) => ((Android.Widget.TextView) app.Device.Find (id)).Text;

		[Fact]
		public void FollowAndUnfollowChangeBothUsersCountsAndTheMainFeed ()
		{
			var (app, ids) = SignedIn (new [] { ("amy", 0), ("bob", 1), ("cat", 1) }, "amy>bob", "cat>bob");
			using var _ = app;
			app.Tap ("TextViewUserName");
			WaitFor (app, "#textViewFollowersCount \"2\" shown");
			app.Tap ("buttonFollow");
			WaitFor (app, "#textViewFollowersCount \"1\" shown");
			lock (app.Server.Store.Lock)
				Assert.False (app.Server.Store ["follows"].ContainsKey (ids ["amy"] + ":" + ids ["bob"]));

			// from bob's followers list, cat's profile, followed there
			app.Tap ("linearLayoutFollowers");
			Assert.Equal ("FollowersActivity", app.TopActivity);
			WaitFor (app, "#usernameTextView \"@cat\" shown");
			app.Tap ("followButton");
			Eventually (app, () => app.Server.Store ["follows"].ContainsKey (ids ["amy"] + ":" + ids ["cat"]));
			app.Tap ("leftArea");
			Assert.Equal ("UserProfileFeedActivity", app.TopActivity);
			WaitFor (app, "#textViewTitle \"@cat\" shown");
			WaitFor (app, "#textViewFollowersCount \"1\" shown");
			app.Device.Back ();
			app.Device.Back ();
			app.Device.Back ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			((Ditty_Droid.DittyFeedPullToRefreshView) app.Device.Find ("dittyFeedPullToRefresh")).PullToRefresh ();
			WaitFor (app, "cat song 0");
			Assert.DoesNotContain ("bob song 0", app.Screen);
			((Android.Support.V4.View.ViewPager) app.Device.Find ("pager")).CurrentItem = 1;
			// amy's own profile tab counts the one she follows now
			WaitFor (app, "#textViewFollowingCount \"1\" shown");
		}

		// An account known to the server only (no session), following `followed` since minutes ago.
		static string Follower (AppOnDevice app, string name, string followed, int minutesAgo)
		{
			var id = "acct_" + name;
			lock (app.Server.Store.Lock) {
				app.Server.Store ["accounts"] [id] = new JObject { ["userName"] = name, ["displayName"] = name + " Fan" };
				app.Server.Store ["follows"] [id + ":" + followed] = new JObject { ["follower"] = id, ["followed"] = followed,
					["createTime"] = (long) (DateTime.UtcNow.AddMinutes (-minutesAgo) - DateTime.UnixEpoch).TotalMilliseconds };
			}
			return id;
		}

		[Fact]
		public void FollowListsLoadMoreAtTheEndRefreshOnPullAndOpenProfiles ()
		{
			var (app, ids) = SignedIn (new [] { ("amy", 0), ("bob", 0), ("cat", 0) }, "amy>bob", "amy>cat");
			using var _ = app;
			for (int i = 0; i < 55; i++)
				Follower (app, "fan" + i, ids ["amy"], 100 - i);
			((Android.Support.V4.View.ViewPager) app.Device.Find ("pager")).CurrentItem = 1;
			WaitFor (app, "#textViewFollowersCount \"55\" shown");
			app.Tap ("linearLayoutFollowers");
			Assert.Equal ("FollowersActivity", app.TopActivity);
			WaitFor (app, "@fan54\"");
			var list = (Android.Widget.ListView) app.Device.Find ("followersListView");
			Assert.Equal (51, list.Count);
			list.SetSelection (50);
			Eventually (app, () => list.Count == 56);
			WaitFor (app, "@fan0\"");

			Follower (app, "newfan", ids ["amy"], 0);
			list.SetSelection (0);
			((Ditty_Droid.DittyFeedPullToRefreshView) app.Device.Find ("pull_to_refresh")).PullToRefresh ();
			WaitFor (app, "@newfan\"");
			Assert.Equal (51, list.Count);
			app.Tap ("leftArea");
			Assert.Equal ("UserProfileFeedActivity", app.TopActivity);
			WaitFor (app, "#textViewTitle \"@newfan\" shown");
			app.Device.Back ();
			app.Device.Back ();

			app.Tap ("linearLayoutFollowing");
			Assert.Equal ("FollowingActivity", app.TopActivity);
			WaitFor (app, "@cat\"");
			Assert.Contains ("@bob\"", app.Screen);
		}

		static void Eventually (AppOnDevice app, Func<bool> condition)
		{
			for (var until = DateTime.UtcNow.AddSeconds (5); !condition () && DateTime.UtcNow < until; Thread.Sleep (20))
				app.Device.Pump ();
			Assert.True (condition ());
		}
	}
}
