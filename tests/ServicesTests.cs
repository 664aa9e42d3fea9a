using System;
using System.Net.Http;
using System.Threading.Tasks;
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
		// A user signed up through the server's API, their session kept on the device, the app started again to the main feed.
		static AppOnDevice SignedInOnMainFeed (string email)
		{
			var app = new AppOnDevice ();
			app.PassOnboarding ();
			var session = Task.Run (async () => {
				using var http = new HttpClient ();
				var auth = JObject.Parse (await (await http.PostAsync (app.Server.BaseUrl + "api/auth/signUp",
					new StringContent (new JObject { ["email"] = email, ["password"] = "secret123" }.ToString ()))).Content.ReadAsStringAsync ());
				return JObject.Parse (await (await http.PostAsync (app.Server.BaseUrl + "api/sessions",
					new StringContent (new JObject { ["idToken"] = auth ["idToken"], ["loginType"] = "Email", ["userName"] = email.Split ('@') [0] }.ToString ()))).Content.ReadAsStringAsync ());
			}).GetAwaiter ().GetResult ();
			Ditty.DataAccess.Instance.CbManager.CreateLocalDoc ("userSession", new System.Collections.Generic.Dictionary<string, object> {
				{ "account", (string) session ["account"] }, { "sessionId", (string) session ["sessionId"] }, { "isLoggedIn", true }, { "loginType", Ditty.Common.Enums.LoginType.Email } });
			app.Boot ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			app.Device.Pump ();
			return app;
		}

		// A push message as GCM hands it to the app's receiver.
		static void Push (AppOnDevice app, params (string key, string value) [] extras)
		{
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
			using var app = SignedInOnMainFeed ("ann@example.com");
			Push (app, ("message", "bob liked your Ditty"));
			Push (app, ("message", "cat liked your Ditty"));
			Assert.Contains ("#notificationCountView \"2\" shown", app.Screen);
			Assert.Empty (app.Device.Notifications);

			app.Device.Back ();
			var handed = SeldaNo.HelpshiftCore.PushNotifications.Count;
			Push (app, ("message", "dan follows you"));
			Push (app, ("origin", "helpshift"), ("alert", "We answered"));
			Assert.Equal (handed + 1, SeldaNo.HelpshiftCore.PushNotifications.Count);
			var notification = Assert.Single (app.Device.Notifications);
			Assert.Equal ("dan follows you", notification.Notification.Extras.GetString (Android.App.Notification.ExtraText));

			app.Device.TapNotification (notification);
			app.Device.Pump ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			Assert.Contains ("TextView \"Activity\" shown", app.Screen);
			Assert.Contains ("RecyclerView #ActivitiesListView shown", app.Screen);

			var conversations = Helpshift.Support.Conversations.Count;
			Push (app, ("origin", "helpshift"), ("alert", "We answered again"));
			Assert.Equal (conversations + 1, Helpshift.Support.Conversations.Count);
		}

		// The permissions card on the main feed asks for the contacts; refused, the card goes, the find
		// friends screen opens, and the card does not come back on the next start.
		[Fact]
		public void RefusedContactsPermissionEndsTheOnboardingCard ()
		{
			using var app = SignedInOnMainFeed ("eve@example.com");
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
	}
}
