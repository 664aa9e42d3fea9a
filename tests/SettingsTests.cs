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
			app.Tap ("button");
			app.Boot ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			var auth = Task.Run (() => FirebaseAuthProvider.Instance.CreateUserWithEmailAndPasswordAsync (userName + "@example.com", "secret99")).Result;
			Assert.True (Run (app, AccountSignIn.StartSession (auth, LoginType.Email, userName)).HasValue);
			return app;
		}

		// Runs the app's task on its UI thread until it ends.
		static T Run<T> (AppOnDevice app, Task<T> task)
		{
			for (var until = DateTime.UtcNow.AddSeconds (10); !task.IsCompleted && DateTime.UtcNow < until; Thread.Sleep (10))
				app.Device.Pump ();
			return task.Result;
		}

		// A tap on a settings item lands on the button that fills it.
		static void TapItem (AppOnDevice app, string id)
		{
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
			Assert.Contains ("#SettingsUserName \"@alice\" shown", app.Screen);
			TapItem (app, "SettingItemAccountSettings");
			Assert.Equal ("SettingsMyAccountActivity", app.TopActivity);
			app.Device.Back ();
			Assert.Equal ("SettingsActivity", app.TopActivity);
			TapItem (app, "SettingItemFindFriends");
			Assert.Equal ("FindFriendsHomeActivity", app.TopActivity);
			app.Device.Back ();
			app.Device.Back ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
		}
	}
}
