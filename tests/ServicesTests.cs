using System;
using Android.Content;
using Android.Device;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DittyDroid.Tests
{
	// The app's services from the start: push messages, connectivity, tooltips, permissions onboarding,
	// the rating prompt, analytics and ads.
	public class ServicesTests
	{
		// A push message as GCM hands it to the app's receiver.
		static void Push (AppOnDevice app, params (string key, string value) [] extras)
		{
			// This is the action GCM's receiver listens for; each extra goes in as a string.
			var intent = new Intent (Gcm.Client.Constants.INTENT_FROM_GCM_MESSAGE);
			foreach (var (k, v) in extras)
				intent.PutExtra (k, v);
			StandInDevice.Broadcast (intent);
			app.Device.Pump ();
		}

		// A push message with the app open counts on the activity badge; with the app closed (Back from the
		// main feed) it posts a notification whose tap lands on the activity feed; a Helpshift message goes
		// to Helpshift (closed) or offers its conversation (open).
		[Fact]
		public void PushMessagesReachTheActivityFeedAndHelpshift ()
		{
			using var app = FeedTests.SignedInOnMainFeed ("ann@example.com", out _);
			Push (app, ("message", "bob liked your Ditty"));
			Push (app, ("message", "cat liked your Ditty"));
			// With the app open, messages only raise the badge and no notification is posted.
			Assert.Contains ("#notificationCountView \"2\" shown", app.Screen);
			Assert.Empty (app.Device.Notifications);

			app.Device.Back ();
			// Counted before, so only the Helpshift message added here is checked.
			var handed = SeldaNo.HelpshiftCore.PushNotifications.Count;
			Push (app, ("message", "dan follows you"));
			Push (app, ("origin", "helpshift"), ("alert", "We answered"));
			Assert.Equal (handed + 1, SeldaNo.HelpshiftCore.PushNotifications.Count);
			// Only dan's message posts a notification; the Helpshift one goes to Helpshift
			// instead.
			var notification = Assert.Single (app.Device.Notifications);
			Assert.Equal ("dan follows you", notification.Notification.Extras.GetString (Android.App.Notification.ExtraText));

			app.Device.TapNotification (notification);
			app.Device.Pump ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			Assert.Contains ("TextView \"Activity\" shown", app.Screen);
			Assert.Contains ("RecyclerView #ActivitiesListView shown", app.Screen);

			// With the app open again, the Helpshift message opens a conversation.
			var conversations = Helpshift.Support.Conversations.Count;
			Push (app, ("origin", "helpshift"), ("alert", "We answered again"));
			Assert.Equal (conversations + 1, Helpshift.Support.Conversations.Count);
		}

		// The permissions card on the main feed asks for the contacts; refused, the card goes, the find
		// friends screen opens, and the card does not come back on the next start.
		[Fact]
		public void RefusedContactsPermissionEndsTheOnboardingCard ()
		{
			using var app = FeedTests.SignedInOnMainFeed ("eve@example.com", out _);
			// RefusedPermissions is static and shared by tests, hence the Clear in finally.
			StandInDevice.RefusedPermissions.Add (Android.Manifest.Permission.ReadContacts);
			try {
				Assert.Contains ("OnboardingPermissionsUpsellView shown", app.Screen);
				app.Tap ("btnEnable");
				Assert.Equal ("FindFriendsHomeActivity", app.TopActivity);
				Assert.Contains ("#buttonConnectContacts shown", app.Screen);
				app.Boot ();
				Assert.Equal ("MainFeedActivity", app.TopActivity);
				Assert.DoesNotContain ("OnboardingPermissionsUpsellView shown", app.Screen);
			} finally {
				StandInDevice.RefusedPermissions.Clear ();
			}
		}

		// Liking another's Ditty on the main feed: the event, with the screen it came from and the Ditty's
		// and song's ids, reaches Flurry, Leanplum, Firebase (names made alphanumeric) and Facebook.
		[Fact]
		public void LikeOnTheMainFeedReachesTheAnalyticsServices ()
		{
			// "N" gives 32 hex digits with no hyphens.
			var id = Guid.NewGuid ().ToString ("N");
			using var app = FeedTests.SignedInOnMainFeed ("fay@example.com", out _, (a, fay) => {
				var ms = (long) (DateTime.UtcNow - DateTime.UnixEpoch).TotalMilliseconds;
				lock (a.Server.Store.Lock) {
					// "bob" is a plain store id with no auth user behind it.
					a.Server.Store ["follows"] ["f1"] = new JObject { ["follower"] = fay, ["followed"] = "bob", ["createTime"] = ms };
					a.Server.Store ["dittys"] [id] = new JObject {
						["type"] = "ditty", ["account"] = "bob", ["videoUrl"] = a.Server.BaseUrl + "videos/" + id + ".mp4",
						["thumbnailUrl"] = a.Server.BaseUrl + "videos/" + id + ".jpg", ["caption"] = "bobs song", ["text"] = "bobs song",
						["songId"] = "song-7", ["dittyType"] = "", ["giphyType"] = "", ["isPrivate"] = false,
						["createTime"] = ms, ["modifyTime"] = ms, ["likeCount"] = 0, ["playCount"] = 0, ["shareCount"] = 0 };
				}
			});
			Assert.Contains ("bobs song", app.Screen);
			app.Tap ("ButtonLike");

			// Assert.Single means an event logged twice also fails.
			var flurry = Assert.Single (Flurry.Analytics.FlurryAgent.Logged, e => e.name == "Like Ditty" && e.parameters ["Id"] == id);
			Assert.Equal ("Main Feed", flurry.parameters ["Source"]);
			Assert.Equal ("song-7", flurry.parameters ["Song Id"]);
			var leanplum = Assert.Single (Com.Leanplum.LeanplumCalls.Tracked, e => e.name == "Like Ditty" && (string) e.parameters ["Id"] == id);
			Assert.Equal ("song-7", leanplum.parameters ["Song Id"]);
			// Firebase gets "Like_Ditty", with the space turned into an underscore.
			var firebase = Assert.Single (Firebase.Analytics.FirebaseAnalytics.Logged, e => e.name == "Like_Ditty" && e.parameters.GetString ("Id") == id);
			Assert.Equal ("Main Feed", firebase.parameters.GetString ("Source"));
			Assert.Single (Xamarin.Facebook.AppEvents.AppEventsLogger.Logged, e => e.name == "Like Ditty" && e.parameters.GetString ("Id") == id);
		}

		// Leanplum's server answers showSkipText = false: the last onboarding page offers no "skip sign-up";
		// by default it does.
		[Fact]
		public void ShowSkipVariableHidesTheSkipSignUp ()
		{
			using var app = new AppOnDevice ();
			// Without PassOnboarding, the onboarding pages show.
			app.Tap ("Onboarding_Button_Skip");
			Assert.Contains ("DittyButton #button shown", app.Screen);
			// Set before Boot so the next start reads it; Variables is static and cleared in
			// finally.
			Com.Leanplum.LeanplumCalls.Variables ["showSkipText"] = "false";
			try {
				app.Boot ();
				app.Tap ("Onboarding_Button_Skip");
				Assert.Contains ("#buttonLetsGo shown", app.Screen);
				Assert.Contains ("DittyButton #button hidden", app.Screen);
			} finally {
				Com.Leanplum.LeanplumCalls.Variables.Clear ();
			}
		}
	}
}
