/*
 * Supplies a fixed two-page onboarding pager whose pages differ only in the title drawable handed
 * to OnboardingPageFragment.
 */
using Android.Support.V4.App;

namespace Ditty.Droid
{
    public class OnboardingPagerAdapter : FragmentStatePagerAdapter
    {
        private const int PAGE_COUNT = 2;

        public OnboardingPagerAdapter(FragmentManager fm) : base(fm)
        {
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    return new OnboardingPageFragment(Resource.Drawable.title_dark, -1);
                case 1:
                    return new OnboardingPageFragment(Resource.Drawable.title_light, -1);
                default:
                    // Only positions 0 and 1 exist; Count is 2, so the pager should never ask for
                    // any other page.
                    return null;
            }
        }

        public override int Count => PAGE_COUNT;
    }
}
