/*
 * Exercises the share flow that follows composition: a Ditty is typed, enhanced and exported, then
 * posted, saved privately or handed to other apps. Each test checks the top activity, the rendered
 * screen, the server's dittys store or the feed view models. ComposeAndShare is the common path
 * and has to start on the composition screen, which signed-in tests reach through
 * SignedInComposing and guest tests reach straight after PassOnboarding. States that last only a
 * moment are held for checking by shortening the device's idle timeout or by holding the server
 * store's lock, and a failed upload is produced by disposing the server before posting.
 */
using System;
using System.Linq;
using System.Threading;
using Android.Views;
using Xunit;

namespace DittyDroid.Tests
{
	public class ShareTests
	{
		/// <summary>
		/// A missing view gives a null visibility, which compares unequal to Visible, so an absent
		/// view counts as not shown.
		/// </summary>
		static bool Shown (AppOnDevice app, string id) => app.Device.Find (id)?.Visibility == ViewStates.Visible;

		// From composition: words typed, enhance built, then enhance's Next to share.
		static void ComposeAndShare (AppOnDevice app)
		{
			app.Type ("composition_text_entry", "Hello there my friend");
			app.Tap ("nextButtonEnabled");
			Assert.Equal ("EnhanceActivity", app.TopActivity);
			// Next is tapped only after the loading overlay has gone. Share opens after the
			// export, so it is awaited instead of asserted.
			app.Await (() => !Shown (app, "enhance_loading_overlay"));
			app.Tap ("enhance_toolbar_next_button");
			app.Await (() => app.TopActivity == "ShareActivity");
		}

		// A user signed up through the server's API, their session kept on the device as the sign-in
		// keeps it, then the app started again (to the main feed) and a new Ditty begun from its button.
		static AppOnDevice SignedInComposing (out string account)
		{
			// Reuses the feed tests' sign-in, which also returns the account id that the posted
			// ditty's owner is checked against.
			var app = FeedTests.SignedInOnMainFeed ("ann@example.com", out account);
			app.Tap ("floating_button");
			Assert.Equal ("CompositionActivity", app.TopActivity);
			return app;
		}

		// Taps one of the guest share buttons (Instagram, Messenger, other app) and waits for the render.
		static string TapShareButton (AppOnDevice app, string id)
		{
			// The count taken before the tap marks the index where the new intent will land, so
			// hand-offs made earlier in the same test are skipped.
			var handed = app.Device.HandedToOtherApps.Count;
			((Ditty_Droid.ShareButton) app.Device.Find (id)).Button.PerformClick ();
			app.Await (() => app.Device.HandedToOtherApps.Count > handed);
			var intent = app.Device.HandedToOtherApps [handed];
			var uri = (Android.Net.Uri) intent.GetParcelableExtra (Android.Content.Intent.ExtraStream);
			// A content Uri's path starts with a /root prefix in front of the file path, and that
			// prefix is cut off; a file Uri's path is used as it is. The file must be non-empty,
			// which shows the render finished before the hand-off.
			var path = uri.Scheme == "content" ? uri.Path.Substring ("/root".Length) : uri.Path;
			Assert.True (new System.IO.FileInfo (path).Length > 0, path);
			// The package names the receiving app; for the other-app button it is null, as the
			// guest test asserts.
			return intent.Package;
		}

		[Fact]
		public void GuestPostAsksToSignUpThenSharesToOtherApps ()
		{
			using var app = new AppOnDevice ();
			app.PassOnboarding ();
			ComposeAndShare (app);
			app.Tap ("button_post");
			// A guest's Post shows a sign-up prompt with a dismiss button; nothing is uploaded and
			// nothing is handed to another app.
			Assert.Contains ("imagebutton_dismiss", app.Screen);
			Assert.Empty (app.Server.Store ["dittys"]);
			Assert.Empty (app.Device.HandedToOtherApps);

			// "share anyway": the buttons of the other apps
			app.Tap ("DittyButton");
			Assert.Equal ("com.instagram.android", TapShareButton (app, "share_button_instagram"));
			Assert.Equal ("com.facebook.orca", TapShareButton (app, "share_button_messenger"));
			Assert.Null (TapShareButton (app, "share_button_otheruploads"));
			// Even after sharing to three apps, no ditty is stored on the server.
			Assert.Empty (app.Server.Store ["dittys"]);
		}

		// The caption written in the caption dialog (opened from the caption field), then its post or save-private button.
		static void CaptionAnd (AppOnDevice app, string caption, string button)
		{
			app.Tap ("ssCaption");
			// The screen text lists the dialog on its own line. Carriage returns are removed
			// first, so the check holds with either line ending.
			Assert.Contains ("Dialog\n", app.Screen.Replace ("\r", ""));
			app.Type ("ssCaption", caption);
			app.Tap (button);
		}

		[Fact]
		public void NextExportsTheDittyToAFileOfTheSongsLengthAndOpensShare ()
		{
			using var app = new AppOnDevice ();
			app.PassOnboarding ();
			ComposeAndShare (app);
			var opengl = Ditty.Common.Locator.OpenGLViewModel;
			var retriever = new Android.Media.MediaMetadataRetriever ();
			retriever.SetDataSource (opengl.VideoFilePath);
			// The export's duration must be within 100 either side of the song's duration; for
			// example, a 10000 ms song accepts 9900 to 10100. The video width must be 640.
			var ms = int.Parse (retriever.ExtractMetadata (Android.Media.MetadataKey.Duration));
			Assert.InRange (ms, opengl.SongData.Duration - 100, opengl.SongData.Duration + 100);
			Assert.Equal ("640", retriever.ExtractMetadata (Android.Media.MetadataKey.VideoWidth));
		}

		[Fact]
		public void FilterPagesSetThePreviewsFilterAndATapTogglesPlay ()
		{
			using var app = new AppOnDevice ();
			app.PassOnboarding ();
			ComposeAndShare (app);
			var opengl = Ditty.Common.Locator.OpenGLViewModel;

			// a page a filter (looped); the next page draws the preview through its look-up table
			var pager = ((Ditty_Droid.DittyInteractionView) app.Device.Find ("slut_pager_container")).SlutsPager;
			// The pager repeats the 25 filters LOOPS_COUNT times so that paging can wrap. The
			// first look-up table drawn is kept so that a change of filter can be detected.
			Assert.Equal (25 * Ditty_Droid.SlutsPagerAdapter.LOOPS_COUNT, pager.Adapter.Count);
			app.Await (() => Evvitec.Video.Shader.Lut != null);
			var unfiltered = Evvitec.Video.Shader.Lut;
			pager.SetCurrentItem (pager.CurrentItem + 1, true);
			app.Device.Pump ();
			// One page forward selects filter index 1, named Pretty, and the shader must then draw
			// with a look-up table other than the first one.
			Assert.Equal (1, opengl.FEOIndex);
			Assert.Contains ("#lut_name_text_view \"Pretty\"", app.Screen);
			app.Await (() => Evvitec.Video.Shader.Lut != unfiltered);

			// The page is the parent of the filter name. Two taps toggle play and then toggle it
			// back, after which the replay button must match: transparent while playing, the play
			// icon while paused.
			var page = (View) app.Device.Find ("lut_name_text_view").Parent;
			var playing = opengl.IsPlaying;
			page.PerformClick ();
			app.Device.Pump ();
			Assert.Equal (!playing, opengl.IsPlaying);
			page.PerformClick ();
			app.Device.Pump ();
			Assert.Equal (playing, opengl.IsPlaying);
			Assert.Equal (playing ? Ditty.Common.Enums.ReplayButtonState.Transparent : Ditty.Common.Enums.ReplayButtonState.PlayIcon, Ditty_Droid.App.Locator.Share.ReplayButtonStateProperty);
		}

		[Fact]
		public void PostUploadsTheDittyToTheTopOfTheFeedsWithItsProgressInTheCell ()
		{
			using var app = SignedInComposing (out var account);
			ComposeAndShare (app);
			// the server holds the upload a while: the cell shows it uploading
			app.Device.IdleTimeout = TimeSpan.FromMilliseconds (300);
			lock (app.Server.Store.Lock) {
				CaptionAnd (app, "my first ditty", "ssbPost");
				Assert.Equal ("MainFeedActivity", app.TopActivity);
				Assert.Contains ("#UploadingOverlay shown", app.Screen);
				Assert.Contains ("\"Uploading your Ditty…\" shown", app.Screen);
			}
			app.Device.IdleTimeout = TimeSpan.FromSeconds (10);
			app.Await (() => Ditty_Droid.App.Locator.MainFeed.VideoToUpload?.UploadStatus == Ditty.Common.Enums.UploadStatus.Done);

			// Single requires exactly one stored ditty. It must be owned by the signed-in account,
			// carry the caption and be public, and it must head both the main feed and the user's
			// public list.
			var ditty = app.Server.Store ["dittys"].Values.Single ();
			Assert.Equal (account, (string) ditty ["account"]);
			Assert.Equal ("my first ditty", (string) ditty ["caption"]);
			Assert.False ((bool) ditty ["isPrivate"]);
			Assert.Contains ("#UploadingOverlay hidden", app.Screen);
			Assert.Contains ("#TextViewCommentDescription \"my first ditty\" shown", app.Screen);
			var feeds = Ditty_Droid.App.Locator.MainFeed;
			Assert.Equal ("my first ditty", feeds.MainFeedListModel.DittyVideoList [0].Caption);
			Assert.Equal ("my first ditty", feeds.UserPublicListModel.DittyVideoList [0].Caption);
		}

		[Fact]
		public void SavePrivatePutsTheDittyInThePrivateFeedOnly ()
		{
			using var app = SignedInComposing (out var account);
			// a public post first
			ComposeAndShare (app);
			CaptionAnd (app, "for everyone", "ssbPost");
			app.Await (() => Ditty_Droid.App.Locator.MainFeed.VideoToUpload?.UploadStatus == Ditty.Common.Enums.UploadStatus.Done);
			app.Tap ("floating_button");
			ComposeAndShare (app);
			CaptionAnd (app, "just for me", "ssbPrivate");
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			// The private save returns straight to the main feed, and a count of 2 on the server
			// confirms that both ditties were stored.
			app.Await (() => app.Server.Store ["dittys"].Count == 2);

			var ditty = app.Server.Store ["dittys"].Values.Single (d => (string) d ["caption"] == "just for me");
			Assert.True ((bool) ditty ["isPrivate"]);
			var feeds = Ditty_Droid.App.Locator.MainFeed;
			Assert.DoesNotContain ("just for me", app.Screen);
			Assert.DoesNotContain (feeds.MainFeedListModel.DittyVideoList, v => v.Caption == "just for me");
			// the profile's Private tab lists it
			Assert.Null (app.Device.ShowPage ("tabLayout", 2));
			app.Tap ("buttonPrivatePosts");
			app.AwaitScreen ("#TextViewCommentDescription \"just for me\" shown");
			// pulled to refresh, each list is still all there is: its footer shows no spinner
			foreach (var tab in new [] { "buttonPrivatePosts", "buttonPublicPosts" }) {
				app.Tap (tab);
				Assert.Null (app.Device.Pull ("DittyFeedView"));
				var pull = (Android.Support.V4.Widget.SwipeRefreshLayout) app.Device.Find ("DittyFeedPullToRefreshView");
				app.Await (() => !pull.Refreshing);
				var list = ((Android.Support.V7.Widget.RecyclerView) app.Device.Find ("DittyFeedView")).GetAdapter ();
				// FooterView is read by reflection from whatever adapter the list holds, and its
				// first child is the spinner being checked.
				var footer = (View) list.GetType ().GetProperty ("FooterView").GetValue (list);
				Assert.Equal (ViewStates.Gone, ((ViewGroup) footer).GetChildAt (0).Visibility);
			}
		}

		[Fact]
		public void TwoSharesThenTheProfileTabAskForARatingOnceUntilTwoMore ()
		{
			// Two shares alone do not show the prompt. It appears on the first return to the main
			// screen on the profile tab, does not appear on the next return, and appears again
			// after two more shares.
			const string prompt = "\"How do you like Ditty?\" shown";
			using var app = SignedInComposing (out _);
			ComposeAndShare (app);
			CaptionAnd (app, "one", "ssbPrivate");
			app.Tap ("floating_button");
			ComposeAndShare (app);
			CaptionAnd (app, "two", "ssbPrivate");
			Assert.DoesNotContain (prompt, app.Screen);

			// the main screen come back to on the profile tab (from settings) asks, the next time not
			Assert.Null (app.Device.ShowPage ("tabLayout", 2));
			app.Tap ("settings_button");
			app.Device.Back ();
			app.AwaitScreen (prompt);
			// This Back closes the prompt before the second round trip through settings.
			app.Device.Back ();
			app.Tap ("settings_button");
			app.Device.Back ();
			Assert.DoesNotContain (prompt, app.Screen);

			// two more shares (back to the profile tab) ask again
			app.Tap ("floating_button");
			ComposeAndShare (app);
			CaptionAnd (app, "three", "ssbPrivate");
			Assert.DoesNotContain (prompt, app.Screen);
			app.Tap ("floating_button");
			ComposeAndShare (app);
			CaptionAnd (app, "four", "ssbPrivate");
			app.AwaitScreen (prompt);
		}

		[Fact]
		public void FailedUploadShowsTheFailureAndRetryInTheCell ()
		{
			using var app = SignedInComposing (out _);
			ComposeAndShare (app);
			// With the server disposed, posting fails. UploadFailed is polled because the failure
			// arrives asynchronously, and afterwards the cell must keep its caption, hide the
			// uploading overlay and show Retry.
			app.Server.Dispose ();
			CaptionAnd (app, "lost in the post", "ssbPost");
			app.Await (() => Ditty.Common.Locator.ShareService.UploadFailed ());
			app.Await (() => app.Screen.Contains ("RetryUploadButtonView #ButtonRetryUpload shown"));
			Assert.Contains ("#UploadingOverlay hidden", app.Screen);
			Assert.Contains ("\"Retry\" shown", app.Screen);
			Assert.Contains ("#TextViewCommentDescription \"lost in the post\" shown", app.Screen);
		}
	}
}
