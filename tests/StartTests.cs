using Xunit;

namespace DittyDroid.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstRunShowsOnboardingThenMainFeedOnceSeen ()
		{
			using var app = new AppOnDevice ();
			Assert.Equal ("OnboardingActivity", app.TopActivity);
			Assert.Contains ("Type anything. Ditty sings it.", app.Screen);

			// Skip shows the last page; "Let's go" there leaves onboarding for composition
			app.Tap ("Onboarding_Button_Skip");
			Assert.Contains ("Terms of Service", app.Screen);
			app.Tap ("buttonLetsGo");
			Assert.Equal ("CompositionActivity", app.TopActivity);
			// composition starts with a free song of the server's content database
			Assert.Matches ("song_title \"(Happy Birthday|Good Morning|Party Time)\" shown", app.Screen);

			// onboarding was seen: the next start goes past it to the main feed
			app.Boot ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
		}
	}
}
