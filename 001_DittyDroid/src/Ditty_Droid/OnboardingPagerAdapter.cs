/*
 * Supplies the onboarding pager with three page fragments, each built from its own layout; as a
 * FragmentStatePagerAdapter it keeps only nearby pages as live fragments and saves the state of
 * the rest.
 */
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Java.Lang;
using Android.Support.V4.View;
using Android.Widget;
using Java.Util;

namespace Ditty_Droid
{
    public class OnboardingPagerAdapter : FragmentStatePagerAdapter
    {
        /// <summary>
        /// Must match the cases in GetItem; any position outside 0–2 gets null.
        /// </summary>
        private const int PAGE_COUNT = 3;
        public OnboardingPagerAdapter(FragmentManager fm) : base(fm)
        {
           
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    // The second argument is a drawable id: pages 0 and 2 pass -1, and page 1
                    // passes Onboarding_video_background.
                    return new OnboardingPageFragment(Resource.Layout.Fragment_Onboarding_page1, -1);

                case 1:
                    return new OnboardingPageFragment(Resource.Layout.Fragment_Onboarding_page2, Resource.Drawable.Onboarding_video_background);

                case 2:
                    return new OnboardingPageFragment(Resource.Layout.Fragment_Onboarding_page3, -1);
            }
            return null;
        }

        public override int Count
        {
            get{ return PAGE_COUNT;
            }
        }

    }
}
