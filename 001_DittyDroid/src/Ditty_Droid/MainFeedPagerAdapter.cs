/*
 * Builds the three pages behind the main tab bar: home feed, own profile and activity feed. Each
 * page creation is also reported to analytics as a tab-bar button press.
 */
using Android.Support.V4.App;
using Ditty.DAL;
using Ditty.Common.ControlViewModel;
using Ditty.Common.Enums;
using Ditty.ViewModel;
using Ditty.Common;
using Ditty.Droid;

namespace Ditty_Droid
{
    public class MainFeedPagerAdapter : FragmentStatePagerAdapter
    {
        public MainFeedPagerAdapter(FragmentManager fm) : base(fm)
        {
        }

        public override int Count
        {
            get { return 3; }
        }

        /// <summary>
        /// Logging happens whenever the pager creates the fragment, which is not necessarily when
        /// the user taps the tab.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    Locator.AnalyticsService.TrackButtonPress("Tab Bar", "Home", true);
                    return new MainFeedFragment();
                case 1:
                    Locator.AnalyticsService.TrackButtonPress("Tab Bar", "Profile", true);
                    return new MyProfileFragment();
                case 2:
                    Locator.AnalyticsService.TrackButtonPress("Tab Bar", "Activity", true);
                    return new ActivityFeedFragment();
                // Positions outside 0 to 2 yield null; Count keeps the pager within range.
                default:
                    return null;
            }
        }
    }
}
