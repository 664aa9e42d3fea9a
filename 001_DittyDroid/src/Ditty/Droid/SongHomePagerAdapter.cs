/*
 * Backs the song home tab pager with three fragments (explore, hottest, my songs) and their
 * localized titles. The page count comes from the tab list of the shared view model found through
 * App.Locator. Count and GetItem are separate, so that list needs exactly three entries for each
 * position to map to a fragment.
 */
using Android.Support.V4.App;
using Ditty.ViewModel;
using Java.Lang;
using Application = Android.App.Application;

namespace Ditty.Droid
{
    public class SongHomePagerAdapter : FragmentStatePagerAdapter
    {
        public SongHomeViewModel SongHomeVM => App.Locator.SongHome;

        public SongHomePagerAdapter(FragmentManager fm) : base(fm)
        {
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    return new SongHomeExploreFragment();
                case 1:
                    return new SongHomeHottestFragment();
                case 2:
                    return new SongHomeMySongsFragment();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Read from the view model on each call, so the pager sees changes to the tab list once it
        /// is notified.
        /// </summary>
        public override int Count => SongHomeVM.tabControlViewModels.Count;

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            switch (position)
            {
                case 0:
                    return new Java.Lang.String(Application.Context.Resources.GetString(Resource.String.label_explore));
                case 1:
                    return new Java.Lang.String(Application.Context.Resources.GetString(Resource.String.label_hottest));
                // Every position other than 0 or 1 falls here, so a title is never null even where
                // GetItem has no page.
                default:
                    return new Java.Lang.String(Application.Context.Resources.GetString(Resource.String.label_my_songs));
            }
        }
    }
}
