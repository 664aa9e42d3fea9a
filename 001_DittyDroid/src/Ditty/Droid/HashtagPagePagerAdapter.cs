/*
 * Serves three search pages (all feed, hashtags, people) from fragments built once, logging an
 * analytics tab event whenever a page is fetched.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Ditty.Common;
using Java.Lang;

namespace Ditty.Droid
{
	public class HashtagPagePagerAdapter : FragmentStatePagerAdapter
	{
		MainSearchViewModel MainSearchVM => App.Locator.MainSearch;

		readonly SearchAllFeedFragment searchAllFeedFragment;
		readonly SearchHashtagFragment searchHashtagFragment;
		readonly SearchPeopleFragment searchPeopleFragment;

		/// <summary>
		/// All three fragments are created here, so every GetItem call for a position returns the
		/// same instance.
		/// </summary>
		public HashtagPagePagerAdapter(FragmentManager fm) : base(fm)
		{
			searchAllFeedFragment = new SearchAllFeedFragment();
			searchHashtagFragment = new SearchHashtagFragment();
			searchPeopleFragment = new SearchPeopleFragment();
		}

		/// <summary>
		/// Matches the three cases in GetItem; a larger count would reach its null return.
		/// </summary>
		public override int Count => 3;

		public override Fragment GetItem(int position)
		{
			// Positions outside 0 to 2 fall through to null.
			switch (position)
			{
				case 0:
					Locator.AnalyticsService.TrackButtonPress("Tab Bar", "ALL", true);
					return searchAllFeedFragment;
				case 1:
					Locator.AnalyticsService.TrackButtonPress("Tab Bar", "#TAGS", true);
					return searchHashtagFragment;
				case 2:
					Locator.AnalyticsService.TrackButtonPress("Tab Bar", "PEOPLE", true);
					return searchPeopleFragment;
			}
			return null;
		}

		/// <summary>
		/// Pages get no title.
		/// </summary>
		public override ICharSequence GetPageTitleFormatted(int position)
		{
			return null;
		}
	}
}
