/*
 * Tests of the main feed's pages against the server's store. Each test seeds the store, either by
 * writing records directly or by posting through the server's HTTP share API, then starts the app
 * again with Boot so the feed loads from the server, and reads the rendered Screen text or taps
 * views. The order matters: records added in a helper's before callback are present at the first
 * load, while records added later show only after a pull to refresh.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DittyDroid.Tests
{
	public class FeedTests
	{
		// A guest past onboarding, on the main feed of a second start.
		static AppOnDevice GuestOnMainFeed (Action<AppOnDevice> before = null)
		{
			var app = new AppOnDevice ();
			app.PassOnboarding ();
			// The callback runs between onboarding and Boot, so whatever it adds is in the store
			// when the feed first loads.
			before?.Invoke (app);
			app.Boot ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			app.Device.Pump ();
			return app;
		}

		// A Ditty in the server's store as the share flow records it.
		internal static string AddDitty (AppOnDevice app, string account, string caption, int minutesAgo, bool isPrivate = false)
		{
			var id = Guid.NewGuid ().ToString ("N");
			// The creation time is in Unix milliseconds: minutesAgo 5 gives now minus 300000 ms,
			// which the cell shows as "5 minutes ago" and the feed uses to order newest first.
			var ms = (long) (DateTime.UtcNow.AddMinutes (-minutesAgo) - DateTime.UnixEpoch).TotalMilliseconds;
			// The record is written while holding the store's lock, so it does not interleave with
			// others that take the same lock.
			lock (app.Server.Store.Lock)
				app.Server.Store ["dittys"] [id] = new JObject {
					["type"] = "ditty", ["account"] = account,
					["videoUrl"] = app.Server.BaseUrl + "videos/" + id + ".mp4", ["thumbnailUrl"] = app.Server.BaseUrl + "videos/" + id + ".jpg",
					["caption"] = caption, ["text"] = caption, ["songId"] = "", ["dittyType"] = "", ["giphyType"] = "",
					["isPrivate"] = isPrivate, ["createTime"] = ms, ["modifyTime"] = ms,
					["likeCount"] = 0, ["playCount"] = 0, ["shareCount"] = 0,
				};
			return id;
		}


		// A user signed up through the server's API, their session kept on the device as the sign-in
		// keeps it, then the app started again to the main feed.
		internal static AppOnDevice SignedInOnMainFeed (string email, out string account, Action<AppOnDevice, string> before = null) =>
			SignedInOnMainFeed (email, out account, out _, before);

		/// <summary>
		/// The session id is what PostDitty sends in its X-Ditty-Session header.
		/// </summary>
		static AppOnDevice SignedInOnMainFeed (string email, out string account, out string sessionId, Action<AppOnDevice, string> before = null)
		{
			var app = new AppOnDevice ();
			app.PassOnboarding ();
			(account, sessionId) = app.SignUpOnServer (email);
			before?.Invoke (app, account);
			app.Boot ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			app.Device.Pump ();
			return app;
		}

		// A Ditty posted as the share flow posts it: its video uploaded to the server.
		static string PostDitty (AppOnDevice app, string sessionId, string caption) => Task.Run (async () => {
			using var http = new HttpClient ();
			http.DefaultRequestHeaders.Add ("X-Ditty-Session", sessionId);
			var body = new JObject { ["name"] = Guid.NewGuid ().ToString ("N") + ".mp4", ["data"] = Convert.ToBase64String (FiveSecondVideo ()),
				["ditty"] = new JObject { ["caption"] = caption, ["text"] = caption } };
			var answer = await (await http.PostAsync (app.Server.BaseUrl + "api/share/video", new StringContent (body.ToString ()))).Content.ReadAsStringAsync ();
			// The server's answer carries the new Ditty's id, which the tests use as its key in
			// the store.
			return (string) JObject.Parse (answer) ["id"];
		}).GetAwaiter ().GetResult ();

		// A video as the device's muxer writes it: its "stnd" box tells its length (5 s).
		static byte [] FiveSecondVideo ()
		{
			var info = System.Text.Encoding.UTF8.GetBytes ("{\"width\":480,\"height\":480,\"durationMs\":5000}");
			// The box is an 8-byte header (4 bytes of size, 4 of type) followed by the JSON: n
			// bytes of JSON make a box of n + 8.
			var size = info.Length + 8;
			var box = new byte [size];
			// The size is written high byte first.
			box [0] = (byte) (size >> 24); box [1] = (byte) (size >> 16); box [2] = (byte) (size >> 8); box [3] = (byte) size;
			System.Text.Encoding.ASCII.GetBytes ("stnd").CopyTo (box, 4);
			info.CopyTo (box, 8);
			return box;
		}

		static void ShowPage (AppOnDevice app, int page)
		{
			((Android.Support.V4.View.ViewPager) app.Device.Find ("pager")).CurrentItem = page;
			app.Device.Pump ();
		}

		[Fact]
		public void MainFeedShowsTheServersPublicDittysNewestFirst ()
		{
			using var app = GuestOnMainFeed (a => {
				AddDitty (a, "ann", "first song words", 10);
				AddDitty (a, "bob", "second song words", 5);
				AddDitty (a, "bob", "kept private", 1, isPrivate: true);
			});
			var screen = app.Screen;
			Assert.Contains ("second song words", screen);
			Assert.Contains ("first song words", screen);
			Assert.DoesNotContain ("kept private", screen);
			Assert.Contains ("#TextViewDatePosted \"5 minutes ago\"", screen);
			Assert.True (screen.IndexOf ("second song words") < screen.IndexOf ("first song words"), screen);
		}
	

		static Android.Support.V7.Widget.RecyclerView List (AppOnDevice app, string id) => (Android.Support.V7.Widget.RecyclerView) app.Device.Find (id);

		/// <summary>
		/// Counts non-overlapping occurrences by the length removed: screen "abab" and text "ab"
		/// give (4 - 0) / 2 = 2.
		/// </summary>
		static int Count (string screen, string text) => (screen.Length - screen.Replace (text, "").Length) / text.Length;

		[Fact]
		public void MainFeedRefreshesOnPullAndLoadsMoreAtTheEnd ()
		{
			using var app = GuestOnMainFeed (a => {
				for (var i = 0; i < 25; i++)
					AddDitty (a, "ann", "song no " + i + ".", 100 - i);
			});
			// the first page: the 20 newest
			Assert.Equal (20, Count (app.Screen, "#TextViewCommentDescription"));
			Assert.Contains ("song no 24.", app.Screen);
			Assert.DoesNotContain ("song no 4.", app.Screen);

			// scrolled to the end, the next page comes
			List (app, "dittyFeedView").ScrollToPosition (20);
			app.Device.Pump ();
			Assert.Contains ("song no 0.", app.Screen);
			// The adapter holds one row beyond the 25 Ditties.
			Assert.Equal (25, List (app, "dittyFeedView").GetAdapter ().ItemCount - 1);

			// a pull shows a Ditty posted since
			AddDitty (app, "bob", "brand new song", 0);
			List (app, "dittyFeedView").ScrollToPosition (0);
			((Ditty_Droid.DittyFeedPullToRefreshView) app.Device.Find ("dittyFeedPullToRefresh")).PullToRefresh ();
			app.Device.Pump ();
			Assert.Contains ("brand new song", app.Screen);
			// After the pump the refresh has ended and the spinner is off.
			Assert.False (((Ditty_Droid.DittyFeedPullToRefreshView) app.Device.Find ("dittyFeedPullToRefresh")).Refreshing);
		}

		[Fact]
		public void ProfileTabShowsOwnPostsAndLikesWithEmptyViewWhenEmpty ()
		{
			using var app = SignedInOnMainFeed ("amy@example.com", out var amy, (a, me) => {
				AddDitty (a, me, "my own song", 3);
				AddDitty (a, "bob", "bobs song", 2);
			});
			ShowPage (app, 1);
			Assert.Contains ("my own song", app.Screen);
			Assert.DoesNotContain ("bobs song", app.Screen);
			// The empty view is present in the layout but hidden while there are posts.
			Assert.Contains ("EmptyFeedFeatureView #EmptyFeedFeatureView hidden", app.Screen);

			// no likes yet: the empty view
			app.Tap ("buttonLiked");
			Assert.Equal (Ditty.Common.Enums.FeedType.Likes, Ditty_Droid.App.Locator.MainFeed.FeedTypeSelected);
			Assert.DoesNotContain ("my own song", app.Screen);
			Assert.Contains ("EmptyFeedFeatureView #EmptyFeedFeatureView shown", app.Screen);

			app.Tap ("buttonPublicPosts");
			Assert.Contains ("my own song", app.Screen);
			Assert.Contains ("EmptyFeedFeatureView #EmptyFeedFeatureView hidden", app.Screen);
		}

		[Fact]
		public void VideoCellPlaysAndLikesWithTheCountOnTheServer ()
		{
			string dittyId = null;
			// The posting goes through the API after Boot, so the pull to refresh is what brings
			// it into the feed.
			using var app = SignedInOnMainFeed ("amy@example.com", out var amy, out var session, (a, me) => { });
			dittyId = PostDitty (app, session, "my own song");
			List (app, "dittyFeedView").ScrollToPosition (0);
			((Ditty_Droid.DittyFeedPullToRefreshView) app.Device.Find ("dittyFeedPullToRefresh")).PullToRefresh ();
			app.Device.Pump ();
			Assert.Contains ("my own song", app.Screen);

			app.Tap ("ButtonPlayVideo");
			// Playing the video raises the Ditty's playCount in the server's store.
			app.Await (() => (int) app.Server.Store ["dittys"] [dittyId] ["playCount"] >= 1, 5);
			Assert.Contains ("SurfaceView #DittySurfaceView shown", app.Screen);

			app.Tap ("ButtonLike");
			// A like is stored under the key dittyId:account, and a second tap removes it.
			app.Await (() => app.Server.Store ["likes"].ContainsKey (dittyId + ":" + amy), 5);
			Assert.Contains ("LikeCounterTextView #TextViewLikeCount \"1\" shown", app.Screen);

			app.Tap ("ButtonLike");
			app.Await (() => !app.Server.Store ["likes"].ContainsKey (dittyId + ":" + amy), 5);
			Assert.Contains ("LikeCounterTextView #TextViewLikeCount \"0\" shown", app.Screen);
		}

		[Fact]
		public void ActivityFeedListsOthersActivityWithItsCount ()
		{
			using var app = SignedInOnMainFeed ("amy@example.com", out var amy, (a, me) => {
				var id = AddDitty (a, me, "my own song", 30);
				var ms = (long) (DateTime.UtcNow.AddMinutes (-5) - DateTime.UnixEpoch).TotalMilliseconds;
				a.Server.Store ["accounts"] ["bob"] = new JObject { ["userName"] = "bob", ["displayName"] = "Bob Brown" };
				a.Server.Store ["likes"] [id + ":bob"] = new JObject { ["dittyId"] = id, ["account"] = "bob", ["createTime"] = ms };
				// The follow is one second newer than the like, so both activity entries belong to
				// Bob.
				a.Server.Store ["follows"] ["f1"] = new JObject { ["follower"] = "bob", ["followed"] = me, ["createTime"] = ms + 1000 };
			});
			app.Device.Pump ();
			// The badge counts one like and one follow.
			Assert.Contains ("#notificationCountView \"2\" shown", app.Screen);

			ShowPage (app, 2);
			// Each of Bob's two activity rows shows his display name once.
			Assert.Equal (2, Count (app.Screen, "Bob Brown"));
			Assert.Contains ("EmptyFeedFeatureView #EmptyFeedFeatureView hidden", app.Screen);
		}

		[Fact]
		public void MainFeedButtonsNavigateByTheirKeys ()
		{
			using var app = SignedInOnMainFeed ("amy@example.com", out _);
			app.Tap ("floating_button");
			Assert.Equal ("CompositionActivity", app.TopActivity);
			app.Device.Back ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);

			app.Tap ("settings_button");
			Assert.Equal ("SettingsActivity", app.TopActivity);
			app.Device.Back ();

			app.Tap ("find_friends_button");
			Assert.Equal ("FindFriendsHomeActivity", app.TopActivity);
		}
	}
}
