/*
 * Drives the settings screens end to end on an AppOnDevice. Each test signs a fresh user in on the
 * main feed, opens a settings screen, and then checks three things: the top activity, the rendered
 * screen text, and the state held by the session, account and social singletons or by the server's
 * store. Helpers tap settings items through their inner button, find a labelled dialog option by
 * walking the dialog's view tree through reflection, and read the private profile out of the
 * server store under its lock. Screens that have no settings item are reached by their navigation
 * key, and the device is pumped so the activity is on top before anything is asserted.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.Firebase;
using Xunit;

namespace DittyDroid.Tests
{
	public class SettingsTests
	{
		// A guest on the main feed (onboarding skipped on the first run), signed up and in as the app's
		// sign-up does: the auth server's new user, then Ditty's session with the user name (AccountSignIn).
		static AppOnDevice SignedInOnMainFeed (string userName)
		{
			var app = new AppOnDevice ();
			// Onboarding must be marked as passed before Boot; otherwise the first start lands on
			// onboarding instead of the main feed that the next assertion requires.
			app.PassOnboarding ();
			app.Boot ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			var auth = Task.Run (() => FirebaseAuthProvider.Instance.CreateUserWithEmailAndPasswordAsync (userName + "@example.com", "secret99")).Result;
			// The session starts from the auth result, the login type and the user name, and its
			// result must have a value before the app is handed back.
			Assert.True (app.Run (AccountSignIn.StartSession (auth, LoginType.Email, userName)).HasValue);
			return app;
		}

		// A tap on a settings item lands on the button that fills it.
		static void TapItem (AppOnDevice app, string id)
		{
			// Assert.IsType fails the test when the id is missing or belongs to another view type,
			// and casts it otherwise. The click goes to the item's Button, and Pump lets the
			// navigation it starts finish before the caller asserts.
			var item = Assert.IsType<Ditty_Droid.SettingsItemView> (app.Device.Find (id));
			item.Button.PerformClick ();
			app.Device.Pump ();
		}

		[Fact]
		public void SettingsShowsUserNameAndGoesWhereItsCommandsSay ()
		{
			using var app = SignedInOnMainFeed ("alice");
			app.Tap ("settings_button");
			Assert.Equal ("SettingsActivity", app.TopActivity);
			// Screen is matched as text: the id with a leading #, the shown value in quotes, then
			// its visibility. The user name is expected with an @ prefix.
			Assert.Contains ("#SettingsUserName \"@alice\" shown", app.Screen);
			TapItem (app, "SettingItemAccountSettings");
			Assert.Equal ("SettingsMyAccountActivity", app.TopActivity);
			app.Device.Back ();
			Assert.Equal ("SettingsActivity", app.TopActivity);
			TapItem (app, "SettingItemFindFriends");
			Assert.Equal ("FindFriendsHomeActivity", app.TopActivity);
			app.Device.Back ();
			// Two presses of Back are needed from Find Friends: the first returns to settings and
			// the second to the main feed.
			app.Device.Back ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
		}

		[Fact]
		public void LogOutEndsTheSessionAndReturnsAsGuest ()
		{
			using var app = SignedInOnMainFeed ("carol");
			app.Tap ("settings_button");
			TapItem (app, "SettingItemAccountSettings");
			// Log out sits inside the account screen, so the account item has to be tapped first.
			TapItem (app, "SettingItemLogout");
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			Assert.False (Ditty.DAL.SessionManager.Instance.IsLoggedIn);
			// The session and the readiness of the social database are checked separately, so a
			// logout that clears only one of them fails.
			Assert.False (Ditty.DataAccess.Instance.SocialDbReady);
			// A restart must still open the main feed, not onboarding, and still as a guest.
			app.Boot ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			Assert.False (Ditty.DAL.SessionManager.Instance.IsLoggedIn);
		}

		/// <summary>
		/// Looked up again on each call, so the check made after returning reads the switch of the
		/// screen now on top.
		/// </summary>
		static Android.Widget.Switch FilterSwitch (AppOnDevice app) => Assert.IsType<Android.Widget.Switch> (app.Device.Find ("contentFilterSwitch"));

		[Fact]
		public void ContentFilterIsSavedOnLeavingAndShownOnReturn ()
		{
			using var app = SignedInOnMainFeed ("dave");
			app.Tap ("settings_button");
			TapItem (app, "SettingItemAccountSettings");
			TapItem (app, "SettingItemContentFilter");
			Assert.Equal ("SettingsAccountContentFilterActivity", app.TopActivity);
			// A new user starts with the filter off, so the following tap turns it on.
			Assert.False (FilterSwitch (app).Checked);
			app.Tap ("contentFilterSwitch");
			app.Device.Back ();
			Assert.Equal ("SettingsMyAccountActivity", app.TopActivity);
			// The saved value is checked only after Back, because the setting is kept on leaving
			// the screen.
			Assert.True (Ditty.DAL.AccountManager.Instance.PrivateProfile.FilterContent);
			TapItem (app, "SettingItemContentFilter");
			Assert.True (FilterSwitch (app).Checked);
		}

		// A tap on the option of the dialog on top (the stand-in device lists shown dialogs in Dialog.Showing).
		static void TapDialogOption (AppOnDevice app, string option)
		{
			// Reads the non-public static Showing list of Dialog and takes its last element as the
			// dialog on top; an empty list fails the test.
			var showing = (System.Collections.IList) typeof (Android.App.Dialog).GetField ("Showing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue (null);
			Assert.NotEmpty (showing);
			// Content is a non-public instance property holding the dialog's root view, which is
			// searched for a TextView whose text equals the option exactly.
			var content = (Android.Views.View) typeof (Android.App.Dialog).GetProperty ("Content", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue (showing [showing.Count - 1]);
			var view = Find (content, v => v is Android.Widget.TextView t && t.Text == option);
			Assert.NotNull (view);
			view.PerformClick ();
			app.Device.Pump ();
		}

		/// <summary>
		/// Depth-first search in pre-order: a view is tested before its children, and children are
		/// visited in index order, so the first match in that order is returned. Null means nothing
		/// in the tree matched.
		/// </summary>
		static Android.Views.View Find (Android.Views.View view, Func<Android.Views.View, bool> match)
		{
			if (match (view))
				return view;
			if (view is Android.Views.ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++)
					if (Find (group.GetChildAt (i), match) is Android.Views.View found)
						return found;
			return null;
		}

		[Fact]
		public void BlockedUsersComeFromTheServerAndUnblockingRemoves ()
		{
			using var app = SignedInOnMainFeed ("erin");
			// Ends holding grace's id, because each pass of the loop overwrites it.
			string grace = null;
			foreach (var name in new [] { "frank", "grace" }) {
				var other = Task.Run (() => FirebaseAuthProvider.Instance.CreateUserWithEmailAndPasswordAsync (name + "@example.com", "secret99")).Result;
				// Gives each new account a user name in the server store, written under the
				// store's lock, so the blocked list has a name to show.
				lock (app.Server.Store.Lock)
					app.Server.Store ["accounts"] [other.User.LocalId] ["userName"] = name;
				grace = other.User.LocalId;
				Assert.True (app.Run (Ditty.SAL.Social.SocialService.Instance.Block (other.User.LocalId, true)));
			}
			app.Tap ("settings_button");
			TapItem (app, "SettingItemAccountSettings");
			TapItem (app, "SettingItemBlockedUsers");
			Assert.Equal ("SettingsAccountBlockedUsersActivity", app.TopActivity);
			Assert.Contains ("frank", app.Screen);
			Assert.Contains ("grace", app.Screen);
			// Exactly one @frank match means frank's row is listed once and not duplicated.
			Assert.Single (System.Text.RegularExpressions.Regex.Matches (app.Screen, "@frank"));
			app.Tap ("blockedUserLeftArea");
			app.Tap ("profileDots");
			TapDialogOption (app, "Unblock");
			// The checks after Unblock expect the profile opened from the list to be grace's,
			// checked against the session's account.
			Assert.False (Ditty.SAL.Social.SocialService.IsBlocked (Ditty.DAL.SessionManager.Instance.UserSession.AccountId, grace));
			app.Device.Back ();
			Assert.Equal ("SettingsAccountBlockedUsersActivity", app.TopActivity);
			// Back on the list, grace's row is gone while frank's remains, and no stored block
			// still names grace as blocked.
			Assert.DoesNotContain ("@grace", app.Screen);
			Assert.Contains ("@frank", app.Screen);
			lock (app.Server.Store.Lock)
				Assert.DoesNotContain (app.Server.Store ["blocks"].Values, b => (string) b ["blocked"] == grace);
		}

		// No settings item leads to the email screen: it opens by its navigation key, as a command would.
		[Fact]
		public void ChangedEmailIsCheckedSavedOnTheServerAndShownAfterRestart ()
		{
			using var app = SignedInOnMainFeed ("hank");
			// The key is passed with no parameter and with enter and exit animations; Pump is
			// needed so the activity is on top before it is checked.
			Ditty.Common.Locator.NavigationService.NavigateTo ("ChangeEmailViewView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
			app.Device.Pump ();
			Assert.Equal ("SettingsAccountEmailActivity", app.TopActivity);
			Assert.Contains ("#ssEmail \"hank@example.com\"", app.Screen);
			// An invalid address followed by Back must keep the email screen on top, because
			// leaving is refused and a message is shown for the next Back to close.
			app.Type ("ssEmail", "not an email");
			app.Device.Back ();
			Assert.Equal ("SettingsAccountEmailActivity", app.TopActivity);
			app.Device.Back (); // the refusal's message closes
			app.Type ("ssEmail", "hank.new@example.com");
			app.Device.Back ();
			Assert.Equal ("SettingsMyAccountActivity", app.TopActivity);
			var account = Ditty.DAL.SessionManager.Instance.UserSession.AccountId;
			// The save reaches the server asynchronously, so the server's copy of the private
			// profile is polled, with a limit of 5, before the restart.
			app.Await (() => (string) PrivateProfileOnServer (app, account)? ["email"] == "hank.new@example.com", 5);
			// After Boot the screen is built afresh, so the new address can only come from stored
			// data.
			app.Boot ();
			Ditty.Common.Locator.NavigationService.NavigateTo ("ChangeEmailViewView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
			app.Device.Pump ();
			Assert.Contains ("#ssEmail \"hank.new@example.com\"", app.Screen);
		}

		// The private profile as the server holds it (synced from the device's social database).
		static Newtonsoft.Json.Linq.JToken PrivateProfileOnServer (AppOnDevice app, string account)
		{
			// The document is cloned under the lock, so the caller compares a snapshot. A missing
			// entry or doc gives null, and the caller's ?. turns that into a false comparison
			// instead of an exception.
			lock (app.Server.Store.Lock)
				return app.Server.Store ["social"].TryGetValue ("privateProfile_" + account, out var entry) ? entry ["doc"]?.DeepClone () : null;
		}

		// No settings item leads to the mobile number screen either: it opens by its navigation key.
		[Fact]
		public void MobileNumberStartsWithTheDiallingCodeOfThePickedCountry ()
		{
			using var app = SignedInOnMainFeed ("ivy");
			Ditty.Common.Locator.NavigationService.NavigateTo ("MobileNumberViewView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
			app.Device.Pump ();
			Assert.Equal ("SettingsAccountMobileNumberEntryActivity", app.TopActivity);
			var countries = Assert.IsType<Android.Widget.Spinner> (app.Device.Find ("specific_countries"));
			var list = Ditty.DataAccessLayer.CountryCodeManager.Instance.GetAllCountries ();
			// Spinner positions follow the manager's country list, so the index is found by the
			// code prefix, such as "GB - ".
			countries.SetSelection (list.FindIndex (c => c.StartsWith ("GB - ")));
			app.Device.Pump ();
			Assert.Contains ("#specific_mobile_no \"+44\"", app.Screen);
			app.Type ("specific_mobile_no", "+447700900123");
			countries.SetSelection (list.FindIndex (c => c.StartsWith ("FR - ")));
			app.Device.Pump ();
			// Switching from GB to FR replaces only the dialling code: +447700900123 loses +44 and
			// gains +33, which gives +337700900123 with the rest of the number kept.
			Assert.Contains ("#specific_mobile_no \"+337700900123\"", app.Screen);
		}
	}
}
