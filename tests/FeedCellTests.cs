using System;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DittyDroid.Tests
{
	public class FeedCellTests
	{
		// A Ditty in the server's store as the share flow records it.
		static void AddDitty (AppOnDevice app, string account, string caption)
		{
			var id = Guid.NewGuid ().ToString ("N");
			var ms = (long) (DateTime.UtcNow.AddMinutes (-5) - DateTime.UnixEpoch).TotalMilliseconds;
			lock (app.Server.Store.Lock)
				app.Server.Store ["dittys"] [id] = new JObject {
					["type"] = "ditty", ["account"] = account,
					["videoUrl"] = app.Server.BaseUrl + "videos/" + id + ".mp4", ["thumbnailUrl"] = app.Server.BaseUrl + "videos/" + id + ".jpg",
					["caption"] = caption, ["text"] = caption, ["songId"] = "", ["dittyType"] = "", ["giphyType"] = "",
					["isPrivate"] = false, ["createTime"] = ms, ["modifyTime"] = ms,
					["likeCount"] = 0, ["playCount"] = 0, ["shareCount"] = 0,
				};
		}

		[Fact]
		public void VideoCellOpensThePostersProfileAndTheShareOptions ()
		{
			using var app = new AppOnDevice ();
			app.PassOnboarding ();
			app.Server.Store ["accounts"] ["bob"] = new JObject { ["userName"] = "bob", ["displayName"] = "Bob Brown" };
			AddDitty (app, "bob", "bobs song");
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
