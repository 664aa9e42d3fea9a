using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using Android.Support.Design.Widget;
using Xunit;

namespace DittyDroid.Tests
{
	public class AccountsTests
	{
		// A guest past onboarding on the main feed's profile tab, whose sign-in upsell holds the log-in buttons.
		static AppOnDevice GuestOnProfileTab ()
		{
			var app = new AppOnDevice ();
			// After onboarding the top screen is composition; the next assertion expects a second
			// boot on the same device data to land on the main feed instead.
			app.PassOnboarding ();
			app.Boot ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			((TabLayout) app.Device.Find ("tabLayout")).GetTabAt (1).Select ();
			app.Device.Pump ();
			return app;
		}

		// The upsell's email button offers sign up and log in.
		static void OpenFromUpsell (AppOnDevice app, string button)
		{
			app.Tap ("ButtonEmail");
			// button is the resource id of the choice, alert_signup_screen_button_signup or
			// alert_signup_screen_button_login.
			app.Tap (button);
		}

		// The user name check waits a second after the last key.
		static void AwaitUserNameCheck (AppOnDevice app)
		{
			// 1200 ms leaves 200 ms past that second; Pump then runs the check's answer on the UI
			// thread.
			Thread.Sleep (1200);
			app.Device.Pump ();
		}

		// An account made on the server beforehand, as another device's sign up would.
		static void AccountOnServer (AppOnDevice app, string email, string password)
		{
			using var http = new HttpClient ();
			// The JSON is built by concatenation, so email and password must hold no quote or
			// backslash; the values the tests pass hold none.
			var body = "{\"email\":\"" + email + "\",\"password\":\"" + password + "\"}";
			var answer = http.PostAsync (app.Server.BaseUrl + "api/auth/signUp", new StringContent (body, Encoding.UTF8, "application/json")).Result;
			Assert.True (answer.IsSuccessStatusCode);
		}

		static int Count (AppOnDevice app, string collection)
		{
			// Reads the size of a collection, such as sessions, under the lock the server writes
			// it under.
			lock (app.Server.Store.Lock)
				return app.Server.Store [collection].Count;
		}

		[Fact]
		public void SignUpChecksEachFieldThenCreatesAccountAndSessionAndAsksForAPicture ()
		{
			using var app = GuestOnProfileTab ();
			// Bob's account exists first so the duplicate-email step below has an email to collide
			// with.
			AccountOnServer (app, "bob@example.com", "bobpass1");
			OpenFromUpsell (app, "alert_signup_screen_button_signup");
			Assert.Equal ("SignupActivity", app.TopActivity);

			// not an email, a short password: Next does nothing
			app.Type ("editTextEmailAddress", "ann.example.com");
			// The user name is valid and its check is awaited, so only the email and the password
			// can be what keeps Next from moving on.
			app.Type ("edittext_userName", "ann_sings");
			app.Type ("edittext_password", "abc");
			AwaitUserNameCheck (app);
			app.Tap ("button_next");
			Assert.Equal ("SignupActivity", app.TopActivity);

			// an email the server has already: refused, no session
			app.Type ("editTextEmailAddress", "bob@example.com");
			// The password is made long enough here, leaving bob's taken email as the only thing
			// left to refuse.
			app.Type ("edittext_password", "secret99");
			app.Tap ("button_next");
			Assert.Equal ("SignupActivity", app.TopActivity);
			Assert.Equal (0, Count (app, "sessions"));

			// Only the email changes, to a fresh one; the user name and password typed above stay,
			// so every field now passes.
			app.Type ("editTextEmailAddress", "ann@example.com");
			app.Tap ("button_next");
			Assert.Equal ("ProfilePictureActivity", app.TopActivity);
			lock (app.Server.Store.Lock) {
				// Single fails if the sign-up made more than one account for ann's email; the one
				// session must be hers, since bob's account was made with no session.
				var ann = app.Server.Store ["accounts"].Values.Single (a => (string) a ["email"] == "ann@example.com");
				Assert.Equal ("ann_sings", (string) ann ["userName"]);
				Assert.Equal ((string) ann ["account"], (string) app.Server.Store ["sessions"].Values.Single () ["account"]);
			}

			// "Let's go": the sign-up screen, signed in, closes itself on the way back to the profile
			app.Tap ("button_lets_go");
			Assert.Equal ("MainFeedActivity", app.TopActivity);

			// the device's push token, GCM's answer to the start's registration, reached the server for the account
			var token = Gcm.Client.GcmClient.GetRegistrationId (Android.App.Application.Context);
			Assert.NotEmpty (token);
			// The token reaches the server some time after the tap, so Await pumps and polls for
			// up to 10 seconds; SingleOrDefault gives null while the devices collection is empty.
			app.Await (() => { lock (app.Server.Store.Lock) return (string) app.Server.Store ["devices"].Values.SingleOrDefault ()? ["token"] == token; });
		}

		[Fact]
		public void SignInRefusesAWrongPasswordThenOpensTheAccount ()
		{
			using var app = GuestOnProfileTab ();
			AccountOnServer (app, "bob@example.com", "bobpass1");
			OpenFromUpsell (app, "alert_signup_screen_button_login");
			Assert.Equal ("SigninActivity", app.TopActivity);

			app.Type ("text_entry_email", "bob@example.com");
			app.Type ("text_entry_password", "wrongpass");
			app.Tap ("button_sign_in");
			Assert.Contains ("\"Wrong password\" shown", app.Screen);
			Assert.Equal (0, Count (app, "sessions"));
			Assert.False (Ditty.DAL.SessionManager.Instance.IsLoggedIn);

			// Back closes the wrong-password message; the email stays filled, so only the password
			// is typed again.
			app.Device.Back ();
			app.Type ("text_entry_password", "bobpass1");
			app.Tap ("button_sign_in");
			Assert.Equal (1, Count (app, "sessions"));
			Assert.True (Ditty.DAL.SessionManager.Instance.IsLoggedIn);
			// Only that the sign-in screen has left the top is checked, not which screen follows.
			Assert.NotEqual ("SigninActivity", app.TopActivity);
		}

		[Fact]
		public void ForgotPasswordRecordsAResetForAKnownEmailAndTellsOfAnUnknownOne ()
		{
			using var app = GuestOnProfileTab ();
			AccountOnServer (app, "bob@example.com", "bobpass1");
			OpenFromUpsell (app, "alert_signup_screen_button_login");
			app.Tap ("text_forgot_password");
			Assert.Equal ("PasswordResetActivity", app.TopActivity);

			app.Type ("text_entry_email_address", "nobody@example.com");
			app.Tap ("button_reset");
			Assert.Contains ("\"Unknown email\" shown", app.Screen);
			Assert.Equal (0, Count (app, "passwordResets"));

			app.Device.Back ();
			// The first Back closes the unknown-email message and the second returns to sign-in,
			// where the forgot-password link is tapped again.
			app.Device.Back ();
			app.Tap ("text_forgot_password");
			app.Type ("text_entry_email_address", "bob@example.com");
			app.Tap ("button_reset");
			// The screen only shows that no error appeared; the single reset row, read under the
			// lock, shows the reset was recorded.
			Assert.DoesNotContain ("Unknown email", app.Screen);
			lock (app.Server.Store.Lock)
				Assert.Equal ("bob@example.com", (string) app.Server.Store ["passwordResets"].Values.Single () ["email"]);
		}

		[Fact]
		public void FacebookLogInCreatesTheAccountAndSessionThroughTheStandIn ()
		{
			using var app = GuestOnProfileTab ();
			// The account count is taken first rather than assumed to be zero, so only the one new
			// account is checked.
			var accounts = Count (app, "accounts");
			app.Tap ("ButtonFacebook");
			Assert.Equal ("ProfilePictureActivity", app.TopActivity);
			Assert.Equal (accounts + 1, Count (app, "accounts"));
			Assert.Equal (1, Count (app, "sessions"));
			Assert.True (Ditty.DAL.SessionManager.Instance.IsLoggedIn);
		}

		[Fact]
		public void TwitterLogInCreatesTheAccountThenOpensItAgainThroughTheStandIn ()
		{
			using var app = GuestOnProfileTab ();
			var accounts = Count (app, "accounts");
			Assert.Contains ("#ButtonTwitter shown", app.Screen);
			app.Tap ("ButtonTwitter");
			Assert.Equal ("ProfilePictureActivity", app.TopActivity);
			Assert.Equal (accounts + 1, Count (app, "accounts"));
			Assert.True (Ditty.DAL.SessionManager.Instance.IsLoggedIn);
			// Kept to compare with the account that the second Twitter log-in opens.
			var account = Ditty.DAL.SessionManager.Instance.UserSession.AccountId;

			app.Tap ("button_lets_go");
			// Let's go leaves the picture screen; log-out sits under account settings in the
			// settings screen.
			app.Tap ("settings_button");
			TapSetting (app, "SettingItemAccountSettings");
			TapSetting (app, "SettingItemLogout");
			Assert.False (Ditty.DAL.SessionManager.Instance.IsLoggedIn);

			// the same Twitter user again opens the same account
			((TabLayout) app.Device.Find ("tabLayout")).GetTabAt (1).Select ();
			app.Device.Pump ();
			app.Tap ("ButtonTwitter");
			Assert.True (Ditty.DAL.SessionManager.Instance.IsLoggedIn);
			// The count unchanged and the AccountId equal mean the server matched the returning
			// Twitter user to the account it made before.
			Assert.Equal (accounts + 1, Count (app, "accounts"));
			Assert.Equal (account, Ditty.DAL.SessionManager.Instance.UserSession.AccountId);
		}

		// A settings row: its button (each row's is "button") taps it.
		static void TapSetting (AppOnDevice app, string row)
		{
			var view = (Ditty_Droid.SettingsItemView) app.Device.Find (row);
			// A row id that is not on screen gives null, which the cast lets through; this check
			// fails first with a plain message.
			Assert.NotNull (view);
			view.Button.PerformClick ();
			app.Device.Pump ();
		}
	}
}
