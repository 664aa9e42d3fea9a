using System;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DittyDroid.Tests
{
	public class FriendsTests
	{
		// A user signed up through the server's API, their session kept on the device as the sign-in keeps it,
		// then the app started again to the main feed, and its find friends button tapped. The device holds no
		// contacts and no Facebook log-in unless `before` gives them.
		static AppOnDevice OnFindFriends (string email, out string account, Action<AppOnDevice, string> before = null)
		{
			// GiveContacts with no arguments empties the device's contacts before `before` runs,
			// so contacts a test gave earlier never leak in and `before` can set its own; the
			// callback gets the app and the new account id from SignedInOnMainFeed.
			var app = FeedTests.SignedInOnMainFeed (email, out account, (a, me) => {
				Android.Device.StandInDevice.GiveContacts ();
				before?.Invoke (a, me);
			});
			app.Tap ("find_friends_button");
			// The tap must land on the find friends screen itself; Pump then runs what its
			// start-up queued, so each tab's first load has begun when the test goes on.
			Assert.Equal ("FindFriendsHomeActivity", app.TopActivity);
			app.Device.Pump ();
			return app;
		}

		// The cells of the shown tab's list, by the name they show.
		static Ditty_Droid.FriendListCell Cell (AppOnDevice app, string name)
		{
			var list = (Android.Widget.ListView) app.Device.Find ("lvFriendsList");
			// Only the list's current child views are searched, so a user whose row isn't built is
			// not found; the failure message carries the whole screen to show what was listed.
			for (var i = 0; i < list.ChildCount; i++)
				if (list.GetChildAt (i) is Ditty_Droid.FriendListCell cell && cell.FriendInfo.DisplayName == name)
					return cell;
			throw new Xunit.Sdk.XunitException ("no cell " + name + " in " + app.Screen);
		}

		// Waits for the server's answers, then runs what they queued on the UI thread.
		static void Settle (AppOnDevice app)
		{
			// A fixed 400 ms wait, not a signal: an answer that takes longer leaves Pump nothing
			// to run, and the asserts after it still see the old state.
			Thread.Sleep (400);
			app.Device.Pump ();
		}

		/// <summary>
		/// The accounts `me` follows according to the store, sorted so asserts can compare with an
		/// alphabetical array whatever order the follows were written in; read under the same lock
		/// the helpers here take to write.
		/// </summary>
		static string [] Followed (AppOnDevice app, string me)
		{
			lock (app.Server.Store.Lock)
				return app.Server.Store ["follows"].Values.Where (f => (string) f ["follower"] == me).Select (f => (string) f ["followed"]).OrderBy (a => a).ToArray ();
		}

		[Fact]
		public void DittyTabFollowsOneThenAllAndUndoesOnlyWhatFollowAllFollowed ()
		{
			// Trace: Kate followed by hand gives {kate}; follow all adds the other two featured
			// users, giving three; Undo takes back only those two, so {kate} remains and her
			// button stays followed.
			using var app = OnFindFriends ("amy@example.com", out var amy);
			app.AwaitScreen ("#txtDittyFriendsList \"Featured Ditty users\" shown", 8);
			Assert.Contains ("\"Karaoke Kate\" shown", app.Screen);

			Cell (app, "Karaoke Kate").FollowButton.PerformClick ();
			Settle (app);
			Assert.Equal (new [] { "featured-karaoke-kate" }, Followed (app, amy));

			// The header button toggles: it reads "Follow all" before, "Undo" after it follows.
			app.Tap ("txtFollowUnfollowAll");
			Settle (app);
			Assert.Contains ("#txtFollowUnfollowAll \"Undo\" shown", app.Screen);
			Assert.Equal (new [] { "featured-beatbox-ben", "featured-ditty", "featured-karaoke-kate" }, Followed (app, amy));

			app.Tap ("txtFollowUnfollowAll");
			Settle (app);
			Assert.Contains ("#txtFollowUnfollowAll \"Follow all\" shown", app.Screen);
			Assert.Equal (new [] { "featured-karaoke-kate" }, Followed (app, amy));
			Assert.True (Cell (app, "Karaoke Kate").FollowButton.IsFollowed);
			Assert.False (Cell (app, "Ditty").FollowButton.IsFollowed);
			// a followed user's button shows the "added" icon, the others the "add" one
			var icon = typeof (Ditty_Droid.FollowButton).GetField ("iconFriendAdded", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			Assert.Same (icon.GetValue (Cell (app, "Karaoke Kate").FollowButton), Cell (app, "Karaoke Kate").FollowButton.Drawable);
			Assert.NotSame (icon.GetValue (Cell (app, "Ditty").FollowButton), Cell (app, "Ditty").FollowButton.Drawable);
		}

		// A follow by hand after "follow all" ends its undo: the header offers "follow all" again, which follows
		// every listed user again, the one unfollowed by hand too.
		[Fact]
		public void FollowAllAfterAnUnfollowByHandFollowsAllAgain ()
		{
			// Trace: follow all gives three follows; unfollowing Ditty by hand leaves two and
			// turns the header back to "Follow all"; tapping it again follows all three, Ditty
			// included.
			using var app = OnFindFriends ("amy@example.com", out var amy);
			app.AwaitScreen ("#txtDittyFriendsList \"Featured Ditty users\" shown", 8);
			app.Tap ("txtFollowUnfollowAll");
			Settle (app);
			Cell (app, "Ditty").FollowButton.PerformClick ();
			Settle (app);
			Assert.Equal (new [] { "featured-beatbox-ben", "featured-karaoke-kate" }, Followed (app, amy));
			Assert.Contains ("#txtFollowUnfollowAll \"Follow all\" shown", app.Screen);

			app.Tap ("txtFollowUnfollowAll");
			Settle (app);
			Assert.Equal (new [] { "featured-beatbox-ben", "featured-ditty", "featured-karaoke-kate" }, Followed (app, amy));
			Assert.Contains ("#txtFollowUnfollowAll \"Undo\" shown", app.Screen);
		}

		// A Ditty user in the server's store; with a phone number, their private profile as the device syncs it.
		static void DittyUser (AppOnDevice app, string account, string name, string email = "", string phone = null)
		{
			lock (app.Server.Store.Lock) {
				app.Server.Store ["accounts"] [account] = new JObject { ["account"] = account, ["userName"] = account, ["displayName"] = name, ["email"] = email };
				if (phone != null)
					app.Server.Store ["social"] ["privateProfile_" + account] = new JObject {
						["doc"] = new JObject { ["_id"] = "privateProfile_" + account, ["phone"] = phone }, ["seq"] = 0L, ["owner"] = account };
			}
		}

		/// <summary>
		/// Tab indexes as the tests use them: 1 Twitter, 2 Facebook, 3 contacts; Pump runs what the
		/// selection queued.
		/// </summary>
		static void ShowTab (AppOnDevice app, int tab)
		{
			((Android.Support.Design.Widget.TabLayout) app.Device.Find ("tabLayout")).GetTabAt (tab).Select ();
			app.Device.Pump ();
		}

		[Fact]
		public void ContactsTabMatchesNumbersWithTheCountryCodeAndEmailsAndSaysWhenNoneMatch ()
		{
			// First pass: Dan's +44 number and Eve's "(555) 010-9999" match neither bob's "+1
			// 555-010-0123" nor carol's email, so the count is 0 and Dan is listed with Invite.
			using var app = OnFindFriends ("amy@example.com", out var amy, (a, me) => {
				DittyUser (a, "bob", "Bob Brown", phone: "+1 555-010-0123");
				DittyUser (a, "carol", "Carol Cole", email: "carol@example.com");
				Android.Device.StandInDevice.GiveContacts (("Dan", "+44 20 7946 0000", null), ("Eve", "(555) 010-9999", null));
			});
			ShowTab (app, 3);
			app.AwaitScreen ("\"0 contacts on Ditty\" shown", 8);
			Assert.Contains ("#userDisplayNameText \"Dan\" shown", app.Screen);
			Assert.Contains ("#btnInFindFriends \"Invite\" shown", app.Screen);

			// Back leaves find friends so the contacts can be replaced before it opens again; the
			// contacts tab then reads the new set.
			app.Device.Back ();
			Android.Device.StandInDevice.GiveContacts (("Bobby", "(555) 010-0123", null), ("Dan", "+44 20 7946 0000", null), ("Caz", null, "Carol@Example.com"));
			app.Tap ("find_friends_button");
			ShowTab (app, 3);
			app.AwaitScreen ("\"2 contacts on Ditty\" shown", 8);
			Assert.Contains ("#userDisplayNameText \"Bob Brown\" shown", app.Screen);
			Assert.Contains ("#userDisplayNameText \"Carol Cole\" shown", app.Screen);
			Assert.Contains ("#userDisplayNameText \"Dan\" shown", app.Screen);

			// Follow all on the contacts tab follows only the matched Ditty users, bob and carol.
			app.Tap ("txtFollowUnfollowAll");
			Settle (app);
			Assert.Equal (new [] { "bob", "carol" }, Followed (app, amy));
			Android.Device.StandInDevice.GiveContacts ();
		}

		/// <summary>
		/// Maps a provider key of the form "provider:id" to an account in the logins table, the
		/// table the connect test checks afterwards.
		/// </summary>
		static void Login (AppOnDevice app, string key, string account)
		{
			lock (app.Server.Store.Lock)
				app.Server.Store ["logins"] [key] = new JObject { ["account"] = account };
		}

		[Fact]
		public void TwitterAndFacebookConnectListTheFriendsWhoUseDitty ()
		{
			// Twitter friends tw-bob and tw-zed: only tw-bob has a login, so "1 friend" and no
			// zed. Facebook friends fb-bob, fb-carol and fb-yan: bob and carol have logins, so "2
			// friends" and no Yan.
			using var app = OnFindFriends ("amy@example.com", out var amy, (a, me) => {
				DittyUser (a, "bob", "Bob Brown");
				DittyUser (a, "carol", "Carol Cole");
				Login (a, "twitter:tw-bob", "bob");
				Login (a, "facebook:fb-bob", "bob");
				Login (a, "facebook:fb-carol", "carol");
			});
			// These friend tables are static; clearing them keeps entries set by other tests out
			// of the count.
			Xamarin.Auth.OAuth1Authenticator.StandInFriends.Clear ();
			Xamarin.Auth.OAuth1Authenticator.StandInFriends ["tw-bob"] = "bobsings";
			Xamarin.Auth.OAuth1Authenticator.StandInFriends ["tw-zed"] = "zed";
			Xamarin.Facebook.FacebookActivity.StandInFriends.Clear ();
			Xamarin.Facebook.FacebookActivity.StandInFriends ["fb-bob"] = "Bob B";
			Xamarin.Facebook.FacebookActivity.StandInFriends ["fb-carol"] = "Carol C";
			Xamarin.Facebook.FacebookActivity.StandInFriends ["fb-yan"] = "Yan";

			ShowTab (app, 1);
			app.Tap ("button_twitterConnect");
			app.AwaitScreen ("\"1 friend on Ditty\" shown", 8);
			Assert.Contains ("#userDisplayNameText \"Bob Brown\" shown", app.Screen);
			Assert.DoesNotContain ("zed", app.Screen);
			Assert.DoesNotContain ("Dialog", app.Screen);

			ShowTab (app, 2);
			app.Tap ("button_facebookConnect");
			app.AwaitScreen ("\"2 friends on Ditty\" shown", 8);
			Assert.Contains ("#userDisplayNameText \"Carol Cole\" shown", app.Screen);
			Assert.DoesNotContain ("Yan", app.Screen);
			lock (app.Server.Store.Lock) {
				Assert.Equal (amy, (string) app.Server.Store ["logins"] ["twitter:" + Xamarin.Auth.OAuth1Authenticator.StandInToken] ["account"]);
				Assert.Equal (amy, (string) app.Server.Store ["logins"] ["facebook:" + Xamarin.Facebook.FacebookActivity.StandInToken] ["account"]);
			}
		}

		[Fact]
		public void InvitePopupHandsTheAppLinkToFacebookMailAndMessagesAndAContactIsInvitedByTheirNumber ()
		{
			using var app = OnFindFriends ("amy@example.com", out _, (a, me) => Android.Device.StandInDevice.GiveContacts (("Dan", "+44 20 7946 0000", null)));
			// The same collection is read after every tap, so Last is always the most recent
			// hand-off to another app.
			var handed = app.Device.HandedToOtherApps;

			// Mail hands off an ActionSend intent with the link in its text; message hands off
			// smsto: with no number and the link in sms_body.
			app.Tap ("buttonInvite");
			app.Tap ("mail");
			Assert.Equal (Android.Content.Intent.ActionSend, handed.Last ().Action);
			Assert.Contains ("http://app.example", handed.Last ().GetStringExtra (Android.Content.Intent.ExtraText));

			app.Tap ("buttonInvite");
			app.Tap ("message");
			Assert.Equal ("smsto:", handed.Last ().Data.ToString ());
			Assert.Contains ("http://app.example", handed.Last ().GetStringExtra ("sms_body"));

			// The Facebook invite goes to AppInviteActivity's static Invites instead of another
			// app, with the server's "applink" address, and find friends stays on top.
			Xamarin.Facebook.Share.Widget.AppInviteActivity.Invites.Clear ();
			app.Tap ("buttonInvite");
			app.Tap ("face");
			Assert.Equal (new [] { app.Server.BaseUrl + "applink" }, Xamarin.Facebook.Share.Widget.AppInviteActivity.Invites);
			Assert.Equal ("FindFriendsHomeActivity", app.TopActivity);

			ShowTab (app, 3);
			app.AwaitScreen ("#btnInFindFriends \"Invite\" shown", 8);
			app.Tap ("btnInFindFriends");
			app.Tap ("text_message_button");
			// A contact's Invite sends to that contact's number; the count of 3 is mail, message
			// and this text, since the Facebook invite is not among the hand-offs.
			Assert.Equal ("smsto:+44 20 7946 0000", handed.Last ().Data.ToString ());
			Assert.Equal (3, handed.Count);
			Android.Device.StandInDevice.GiveContacts ();
		}
	}
}
