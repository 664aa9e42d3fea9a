/*
 * Drives the profile screens, the follower and following lists, the likes list, profile editing,
 * and report and block against the in-process server. SignedIn creates every user through
 * FirebaseAuthProvider. It writes their names, Dittys and follows into the store and then starts a
 * session for the first user. Tests then navigate by taps and Back, waiting on screen text or
 * store state. Follow and Follower write follows under "follower:followed" keys, the same keys the
 * tests later look up with ContainsKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
			// Onboarding is passed and the app booted before any account exists; the second Boot
			// below restarts it with the session in place.
			var app = new AppOnDevice ();
			app.PassOnboarding ();
			app.Boot ();
			var ids = new Dictionary<string, string> ();
			FirebaseAuthLink mine = null;
			foreach (var (name, dittys) in users) {
				// Task.Run moves the async creation off the test's thread and Result blocks until
				// the account exists.
				var auth = Task.Run (() => FirebaseAuthProvider.Instance.CreateUserWithEmailAndPasswordAsync (name + "@example.com", "secret99")).Result;
				// Only the first user's auth is kept; the session at the end is started for that
				// user alone.
				mine ??= auth;
				// The new user's LocalId is the key of their record in the store's accounts table;
				// the next lines read that record as already there.
				var id = ids [name] = auth.User.LocalId;
				lock (app.Server.Store.Lock) {
					var account = app.Server.Store ["accounts"] [id];
					account ["userName"] = name;
					// E.g. "bob" gets the display name "BOB Doe", which the profile test asserts.
					account ["displayName"] = name.ToUpperInvariant () + " Doe";
					// ids.Count already counts this user, so for bob as second user with two
					// Dittys the last argument is 25, then 26.
					for (int n = 0; n < dittys; n++)
						FeedTests.AddDitty (app, id, name + " song " + n, 5 + n + 10 * ids.Count);
				}
			}
			// Each "a>b" is split at '>' into two user names and mapped to their ids; a name not
			// among `users` throws.
			foreach (var follow in follows)
				Follow (app, ids [follow.Split ('>') [0]], ids [follow.Split ('>') [1]]);
			// The session must start, since HasValue is asserted; Boot then restarts the app
			// signed in and Pump runs its queued start-up work.
			Assert.True (app.Run (AccountSignIn.StartSession (mine, LoginType.Email, users [0].name)).HasValue);
			app.Boot ();
			app.Device.Pump ();
			return (app, ids);
		}

		static void Follow (AppOnDevice app, string follower, string followed)
		{
			lock (app.Server.Store.Lock)
				app.Server.Store ["follows"] [follower + ":" + followed] = new JObject { ["follower"] = follower, ["followed"] = followed, ["createTime"] = 1000 };
		}

		[Fact]
		public void AnotherUsersProfileShowsTheirDittysAndCountsFromTheServer ()
		{
			// amy follows only bob, so the user name tapped on her feed is bob's. bob has 2 Dittys
			// and two followers (amy and cat) and follows nobody; cat's Ditty must not show on his
			// profile.
			var (app, ids) = SignedIn (new [] { ("amy", 0), ("bob", 2), ("cat", 1) }, "amy>bob", "cat>bob");
			using var _ = app;
			app.Tap ("TextViewUserName");
			Assert.Equal ("UserProfileFeedActivity", app.TopActivity);
			app.AwaitScreen ("#textViewFollowersCount \"2\" shown");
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
			// Trace: unfollowing bob drops his followers from 2 to 1 and removes amy:bob; amy then
			// follows cat from bob's followers list, and cat's profile shows 1 follower.
			var (app, ids) = SignedIn (new [] { ("amy", 0), ("bob", 1), ("cat", 1) }, "amy>bob", "cat>bob");
			using var _ = app;
			app.Tap ("TextViewUserName");
			app.AwaitScreen ("#textViewFollowersCount \"2\" shown");
			app.Tap ("buttonFollow");
			app.AwaitScreen ("#textViewFollowersCount \"1\" shown");
			lock (app.Server.Store.Lock)
				Assert.False (app.Server.Store ["follows"].ContainsKey (ids ["amy"] + ":" + ids ["bob"]));

			// from bob's followers list, cat's profile, followed there
			app.Tap ("linearLayoutFollowers");
			Assert.Equal ("FollowersActivity", app.TopActivity);
			app.AwaitScreen ("#usernameTextView \"@cat\" shown");
			app.Tap ("followButton");
			app.Await (() => app.Server.Store ["follows"].ContainsKey (ids ["amy"] + ":" + ids ["cat"]), 5);
			app.Tap ("leftArea");
			Assert.Equal ("UserProfileFeedActivity", app.TopActivity);
			app.AwaitScreen ("#textViewTitle \"@cat\" shown");
			app.AwaitScreen ("#textViewFollowersCount \"1\" shown");
			// The three Backs leave cat's profile, the followers list and bob's profile, in that
			// order.
			app.Device.Back ();
			app.Device.Back ();
			app.Device.Back ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			// The feed now holds cat's Dittys and none of bob's, since amy follows only cat.
			app.AwaitScreen ("cat song 0");
			Assert.DoesNotContain ("bob song 0", app.Screen);
			((Android.Support.V4.View.ViewPager) app.Device.Find ("pager")).CurrentItem = 1;
			// amy's own profile tab counts the one she follows now
			app.AwaitScreen ("#textViewFollowingCount \"1\" shown");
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
			// 55 followers of amy were made 100 - i minutes ago, so fan54 is the newest at 46
			// minutes and fan0 the oldest at 100.
			var (app, ids) = SignedIn (new [] { ("amy", 0), ("bob", 0), ("cat", 0) }, "amy>bob", "amy>cat");
			using var _ = app;
			for (int i = 0; i < 55; i++)
				Follower (app, "fan" + i, ids ["amy"], 100 - i);
			((Android.Support.V4.View.ViewPager) app.Device.Find ("pager")).CurrentItem = 1;
			app.AwaitScreen ("#textViewFollowersCount \"55\" shown");
			app.Tap ("linearLayoutFollowers");
			Assert.Equal ("FollowersActivity", app.TopActivity);
			app.AwaitScreen ("@fan54\"");
			var list = (Android.Widget.ListView) app.Device.Find ("followersListView");
			// 51 rows after the first load; selecting row 50 makes the list load more, up to 56
			// with the oldest, fan0, shown.
			Assert.Equal (51, list.Count);
			list.SetSelection (50);
			app.Await (() => list.Count == 56, 5);
			app.AwaitScreen ("@fan0\"");

			// newfan follows as of now, so after a pull from the top it heads the list and the
			// count is back at 51.
			Follower (app, "newfan", ids ["amy"], 0);
			list.SetSelection (0);
			((Ditty_Droid.DittyFeedPullToRefreshView) app.Device.Find ("pull_to_refresh")).PullToRefresh ();
			app.AwaitScreen ("@newfan\"");
			Assert.Equal (51, list.Count);
			app.Tap ("leftArea");
			Assert.Equal ("UserProfileFeedActivity", app.TopActivity);
			app.AwaitScreen ("#textViewTitle \"@newfan\" shown");
			// Two Backs leave newfan's profile and the followers list, back to amy's own profile
			// tab.
			app.Device.Back ();
			app.Device.Back ();

			app.Tap ("linearLayoutFollowing");
			Assert.Equal ("FollowingActivity", app.TopActivity);
			app.AwaitScreen ("@cat\"");
			Assert.Contains ("@bob\"", app.Screen);
		}

		// Nothing on the built screens leads to the likes list: it opens by its navigation key, for the Ditty
		// a cell's options button selects.
		[Fact]
		public void LikesListShowsWhoLikedTheDitty ()
		{
			// The store holds a single Ditty, bob's; cat's like is written directly, amy's comes
			// from the button, and dan never likes.
			var (app, ids) = SignedIn (new [] { ("amy", 0), ("bob", 1), ("cat", 0), ("dan", 0) }, "amy>bob");
			using var _ = app;
			lock (app.Server.Store.Lock) {
				var ditty = app.Server.Store ["dittys"].Keys.Single ();
				app.Server.Store ["likes"] [ditty + ":" + ids ["cat"]] = new JObject { ["dittyId"] = ditty, ["account"] = ids ["cat"], ["createTime"] = 1000 };
			}
			app.Tap ("ButtonLike");
			app.Await (() => app.Server.Store ["likes"].ContainsKey (app.Server.Store ["dittys"].Keys.Single () + ":" + ids ["amy"]), 5);
			// The options tap followed by Back leaves that Ditty selected without acting on the
			// popup.
			app.Tap ("ButtonOptions");
			app.Device.Back ();
			Ditty.Common.Locator.NavigationService.NavigateTo ("DittyLikesView");
			app.Device.Pump ();
			Assert.Equal ("LikesActivity", app.TopActivity);
			app.AwaitScreen ("@cat\"");
			Assert.Contains ("@amy\"", app.Screen);
			Assert.DoesNotContain ("@dan\"", app.Screen);
		}

		[Fact]
		public void EditProfileChangesNamesRefusesTakenOrInvalidUserNamesAndKeepsThemAfterRestart ()
		{
			// Each edit ends with Back; a refused user name shows its message and leaves the
			// stored userName unchanged.
			var (app, ids) = SignedIn (new [] { ("amy", 0), ("bob", 0) });
			using var _ = app;
			((Android.Support.V4.View.ViewPager) app.Device.Find ("pager")).CurrentItem = 1;
			app.Device.Pump ();
			app.Tap ("buttonEditProfile");
			Assert.Equal ("EditProfileActivity", app.TopActivity);
			// a taken user name: its message, and the name stays
			app.Type ("textEntryUserName", "bob");
			app.Device.Back ();
			Assert.Contains ("\"Someone already has this username. Please pick another.\" shown", app.Screen);
			app.Device.Back ();
			lock (app.Server.Store.Lock)
				Assert.Equal ("amy", (string) app.Server.Store ["accounts"] [ids ["amy"]] ["userName"]);

			// too short a user name: its message
			app.Tap ("buttonEditProfile");
			// "ab" has two characters, one short of the three the message asks for.
			app.Type ("textEntryUserName", "ab");
			app.Device.Back ();
			Assert.Contains ("\"Usernames need at least 3 letters, numbers or underscores.\" shown", app.Screen);
			app.Device.Back ();

			// new names and a picture from the gallery
			app.Tap ("buttonEditProfile");
			app.Type ("textEntryDisplayName", "Amy Smith");
			app.Type ("textEntryUserName", "amy_s");
			// A 64x64 image in the gallery is what the photo button's pick returns; the upload is
			// awaited by the store holding one photo.
			app.Device.AddToGallery ("amy.png", 64, 64);
			((Ditty_Droid.CircleProfilePicImageButton) app.Device.Find ("profilepicimage")).ProfilePhoto.PerformClick ();
			app.Await (() => app.Server.Store ["photos"].Count == 1, 5);
			app.Device.Back ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			string photo;
			lock (app.Server.Store.Lock) {
				Assert.Equal ("amy_s", (string) app.Server.Store ["accounts"] [ids ["amy"]] ["userName"]);
				photo = (string) app.Server.Store ["accounts"] [ids ["amy"]] ["photo"];
			}
			Assert.StartsWith (app.Server.BaseUrl, photo);

			// After a fresh Boot, the names and the photo address are read back from the server's
			// data, which shows they were kept.
			app.Boot ();
			((Android.Support.V4.View.ViewPager) app.Device.Find ("pager")).CurrentItem = 1;
			app.AwaitScreen ("#textViewFullName \"Amy Smith\" shown");
			Assert.Contains ("#textViewUsername \"@amy_s\" shown", app.Screen);
			Assert.Equal (photo, ((Ditty_Droid.MyProfileUserInfo) app.Device.Find ("userProfileInfoContainer").Parent).ProfileImageUrl);
		}

		// A tap on the row of the options popup on top that reads `option`.
		static void TapOption (AppOnDevice app, string option)
		{
			var showing = (System.Collections.IList) typeof (Android.App.Dialog).GetField ("Showing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue (null);
			var top = (Android.App.Dialog) showing [showing.Count - 1];
			var rows = new List<Android.Views.View> { (Android.Views.View) typeof (Android.App.Dialog).GetProperty ("Content", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue (top) };
			// The walk is breadth-first: rows grows while it is walked and the bound is re-read on
			// each pass, so every descendant is visited.
			for (int i = 0; i < rows.Count; i++)
				if (rows [i] is Android.Views.ViewGroup group)
					for (int k = 0; k < group.ChildCount; k++)
						rows.Add (group.GetChildAt (k));
			// Single throws when no text view, or more than one, reads `option`.
			rows.OfType<Android.Widget.TextView> ().Single (t => t.Text == option).PerformClick ();
			app.Device.Pump ();
		}

		[Fact]
		public void ReportAndBlockFromTheProfileOptions ()
		{
			// amy follows bob and cat, and bob follows amy, so blocking bob must clear follows in
			// both directions.
			var (app, ids) = SignedIn (new [] { ("amy", 0), ("bob", 1), ("cat", 1) }, "amy>bob", "amy>cat", "bob>amy");
			using var _ = app;
			app.AwaitScreen ("cat song 0");
			app.Tap ("TextViewUserName");
			app.AwaitScreen ("#textViewTitle \"@bob\" shown");
			app.Tap ("profileDots");
			TapOption (app, "Report");
			Assert.Contains ("\"Thank you. We will look into this user.\" shown", app.Screen);
			app.Device.Back ();
			lock (app.Server.Store.Lock)
				Assert.Contains (app.Server.Store ["reports"].Values, r => (string) r ["reporter"] == ids ["amy"] && (string) r ["account"] == ids ["bob"]);

			app.Tap ("profileDots");
			TapOption (app, "Block");
			Assert.Contains ("\"You will no longer see this user's Dittys.\" shown", app.Screen);
			app.Device.Back ();
			// The app's local record of bob is marked blocked, besides the store's blocks entry
			// and the follows removed to and from bob.
			Assert.True (Ditty.ServiceAccessLayer.DittyDataDictionary.GetUserItem (ids ["bob"]).IsBlocked);
			Assert.DoesNotContain ("bob song 0", app.Screen);
			app.AwaitScreen ("#textViewFollowersCount \"0\" shown");
			Assert.Contains ("#textViewFollowingCount \"0\" shown", app.Screen);
			lock (app.Server.Store.Lock) {
				Assert.True (app.Server.Store ["blocks"].ContainsKey (ids ["amy"] + ":" + ids ["bob"]));
				Assert.Empty (app.Server.Store ["follows"].Values.Where (f => (string) f ["followed"] == ids ["bob"] || (string) f ["follower"] == ids ["bob"]));
			}
			// a blocked user can't be followed: the server refuses and the profile shows it
			app.Tap ("buttonFollow");
			// The follow tap is refused by the server, and the app's record ends not followed with
			// the count still 0.
			app.Await (() => !Ditty.ServiceAccessLayer.DittyDataDictionary.GetUserItem (ids ["bob"]).IsFollowed, 5);
			app.AwaitScreen ("#textViewFollowersCount \"0\" shown");
			lock (app.Server.Store.Lock)
				Assert.False (app.Server.Store ["follows"].ContainsKey (ids ["amy"] + ":" + ids ["bob"]));
			// the options now offer to unblock
			app.Tap ("profileDots");
			Assert.Contains ("DittyTextView \"Unblock\" shown", app.Screen);
			app.Device.Back ();

			// the main feed holds none of bob's Dittys, and the blocked users in settings hold bob
			app.Device.Back ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			app.AwaitScreen ("cat song 0");
			Assert.DoesNotContain ("bob song 0", app.Screen);
			// Settings, then account settings, then blocked users: each is reached through its
			// item's button, with a Pump for the navigation.
			app.Tap ("settings_button");
			((Ditty_Droid.SettingsItemView) app.Device.Find ("SettingItemAccountSettings")).Button.PerformClick ();
			app.Device.Pump ();
			((Ditty_Droid.SettingsItemView) app.Device.Find ("SettingItemBlockedUsers")).Button.PerformClick ();
			app.Device.Pump ();
			Assert.Equal ("SettingsAccountBlockedUsersActivity", app.TopActivity);
			app.AwaitScreen ("@bob");
		}

	}
}
