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

			app.Tap ("skip");
			app.Boot ();
			Assert.Equal ("MainFeedActivity", app.TopActivity);
		}
	}
}
