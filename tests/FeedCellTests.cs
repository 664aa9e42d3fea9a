/*
 * Drives a feed cell's taps on the main feed: the poster's name and picture each open their
 * profile, and the share button opens the sheet whose first option hands the Ditty's video to
 * another app. The account and the Ditty go into the server's store before Boot starts the app
 * again, so the feed's first load already holds them.
 */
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
			// The account record gives the profile page the full name it shows, checked below as
			// "Bob Brown".
			app.Server.Store ["accounts"] ["bob"] = new JObject { ["userName"] = "bob", ["displayName"] = "Bob Brown" };
			var id = FeedTests.AddDitty (app, "bob", "bobs song", 5);
			// its video one the server holds (a featured Ditty's)
			app.Server.Store ["dittys"] [id] ["videoUrl"] = app.Server.BaseUrl + "videos/featured-ditty-1.mp4";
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

			// the first share fetches the video to the cache and hands on the cached file
			app.Tap ("bsoShare1");
			// The share first has to fetch the video into the cache, so the hand-off comes later
			// than the tap.
			app.Await (() => app.Device.HandedToOtherApps.Count > 0);
			Assert.Equal ("com.instagram.android", app.Device.HandedToOtherApps [0].Package);
		}
	}
}
