using Ditty.Common.Enums;
using Ditty.ViewModel;
using Microsoft.Practices.ServiceLocation;
using Xunit;

namespace DittyDroid.Tests
{
	// The start's other ways in: onboarding's pages up to "Let's go", and the deep-link extras
	// (screen, parameter) that a tapped notification or link hands to the launcher activity.
	public class DeepLinkTests
	{
		// A user who has seen onboarding (Skip), on the composition screen.
		static AppOnDevice OnboardedApp ()
		{
			var app = new AppOnDevice ();
			app.PassOnboarding ();
			Assert.Equal ("CompositionActivity", app.TopActivity);
			return app;
		}

		// Opens the app's launcher with these extras, as a tapped notification does.
		static void OpenLink (AppOnDevice app, string screen, string parameter) =>
			app.Device.StartLauncher (("screen", screen), ("parameter", parameter));

		// Back, then the activity that shows.
		static string Back (AppOnDevice app)
		{
			app.Device.Back ();
			return app.TopActivity;
		}

		[Fact]
		public void SongLinksOpenSongHomeAndTheirListOverComposition ()
		{
			using var app = OnboardedApp ();

			OpenLink (app, "songHome", null);
			Assert.Equal ("SongHomeActivity", app.TopActivity);
			// The link opens song home over composition rather than in its place.
			Assert.Equal ("CompositionActivity", Back (app));

			OpenLink (app, "category", "Love");
			Assert.Equal ("SongCategoryActivity", app.TopActivity);
			Assert.Contains ("\"LOVE\"", app.Screen);
			// A category link puts song home under its list.
			Assert.Equal ("SongHomeActivity", Back (app));
			Assert.Equal ("CompositionActivity", Back (app));

			OpenLink (app, "bundle", "bundle_rock");
			Assert.Equal ("SongBundleActivity", app.TopActivity);
			Assert.Contains ("\"Rock Pack\"", app.Screen);
			Assert.Equal ("SongHomeActivity", Back (app));
			Assert.Equal ("CompositionActivity", Back (app));

			// a category or bundle the content database lacks: composition only
			OpenLink (app, "category", "Polka");
			Assert.Equal ("CompositionActivity", app.TopActivity);
			OpenLink (app, "bundle", "bundle_polka");
			Assert.Equal ("CompositionActivity", app.TopActivity);
			// The launcher stays under composition.
			Assert.Equal ("SplashActivity", Back (app));
		}

		[Fact]
		public void CompositionLinkChoosesItsSongAndOtherLinksOpenTheFeedTheyName ()
		{
			using var app = OnboardedApp ();

			OpenLink (app, "composition", "song_country_road");
			Assert.Equal ("CompositionActivity", app.TopActivity);
			Assert.Contains ("song_title \"Country Road\" shown", app.Screen);

			// Taken once, before the links, and read after each of them.
			var feed = ServiceLocator.Current.GetInstance<MainFeedViewModel> ();
			OpenLink (app, "mainFeed", "likes");
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			// the profile page shows (its page selection then brings back the stored Public type)
			Assert.Contains ("MyProfileUserInfo shown", app.Screen);

			// The parameter alone chooses the feed: a screen name it does not know still opens the
			// Activity feed.
			OpenLink (app, "anything", "activity");
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			Assert.Equal (FeedType.Activity, feed.FeedTypeSelected);

			// No extras open the main feed.
			OpenLink (app, null, null);
			Assert.Equal ("MainFeedActivity", app.TopActivity);
			Assert.Equal (FeedType.Main, feed.FeedTypeSelected);
		}
	}
}
