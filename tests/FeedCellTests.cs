using System;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DittyDroid.Tests
{
	public class FeedCellTests
	{
		[Fact]
		public void VideoCellOpensThePostersProfileAndTheShareOptions ()
		{
			using var app = new AppOnDevice ();
			app.PassOnboarding ();
			app.Server.Store ["accounts"] ["bob"] = new JObject { ["userName"] = "bob", ["displayName"] = "Bob Brown" };
			FeedTests.AddDitty (app, "bob", "bobs song", 5);
			app.Boot ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			app.Device.Pump ();
			Assert.Contains ("bobs song", app.Screen);

			app.Tap ("TextViewUserName");
			Assert.Equal ("UserProfileFeedActivity", app.TopActivity);
			Assert.Equal ("bob", Ditty_Droid.App.Locator.UserProfile.DisplayedAccount);
			Assert.Contains ("#textViewFullName \"Bob Brown\" shown", app.Screen);
			Assert.Contains ("bobs song", app.Screen);
			app.Device.Back ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);

			// the profile picture opens it too
			app.Tap ("ButtonProfilePicture");
			Assert.Equal ("UserProfileFeedActivity", app.TopActivity);
			app.Device.Back ();

			app.Tap ("ButtonShare");
			Assert.Contains ("ShareBottomSheetOverlay shown", app.Screen);
			Assert.Contains ("#share_name \"Instagram\" shown", app.Screen);
			Assert.Contains ("#share_name \"More\" shown", app.Screen);
		}
	}
}
