/*
 * Checks the profile picture step of sign-up. After onboarding, tab 1 and ButtonFacebook lead to
 * ProfilePictureActivity. A picture picked from the gallery is uploaded as one photo in the store,
 * the account's photo address is set to it, and the main feed's profile then shows that address.
 */
using System.Linq;
using Android.Support.Design.Widget;
using Xunit;

namespace DittyDroid.Tests
{
	public class ProfilePictureTests
	{
		[Fact]
		public void APictureFromTheGalleryUploadsAndShowsOnTheProfile ()
		{
			using var app = new AppOnDevice ();
			app.PassOnboarding ();
			app.Boot ();
			((TabLayout) app.Device.Find ("tabLayout")).GetTabAt (1).Select ();
			app.Device.Pump ();
			app.Tap ("ButtonFacebook");
			Assert.Equal ("ProfilePictureActivity", app.TopActivity);

			// the photo button opens the gallery, which answers with the image the device holds
			app.Device.AddToGallery ("me.png", 64, 48);
			((Ditty_Droid.CircleImageButton) app.Device.Find ("image_profile_pic")).ProfilePhoto.PerformClick ();
			app.Device.Pump ();
			Assert.Contains ("TextView \"Add a profile photo\" hidden", app.Screen);
			string url;
			lock (app.Server.Store.Lock) {
				var photo = app.Server.Store ["photos"].Values.Single ();
				// The account is found through the photo's own account field, tying the upload to
				// the record it updated.
				Assert.NotEmpty ((string) photo ["data"]);
				url = (string) app.Server.Store ["accounts"] [(string) photo ["account"]] ["photo"];
			}

			Assert.StartsWith (app.Server.BaseUrl + "api/photos/", url);
			app.Tap ("button_lets_go");
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			var profile = (Ditty_Droid.MyProfileUserInfo) app.Device.Find ("userProfileInfoContainer").Parent;
			Assert.Equal (url, profile.ProfileImageUrl);
		}
	}
}
