/*
 * Builds the three song home tab fragments and their tab titles; the page count comes from the
 * view model's tabControlViewModels list and is not fixed in this class.
 */
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using System;
using Java.Lang;
using Android.Support.V4.View;
using Android.Widget;
using Java.Util;
using Ditty.ViewModel;

namespace Ditty_Droid
{
    public class SongHomePagerAdapter : FragmentStatePagerAdapter
    {
        public SongHomePagerAdapter(FragmentManager fm) : base(fm)
        {
           
        }

		public SongHomeViewModel viewModelSongHome => App.Locator.SongHome;
        /// <summary>
        /// A new fragment is created whenever the state adapter requests a position. Positions
        /// beyond 2 return null, so the view model's tab list must not hold more than three
        /// entries.
        /// </summary>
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
            }
            return null;
        }    

        public override int Count
        {
            get
            {
  				// Read from the view model on each call, with no caching in the adapter.
  				return viewModelSongHome.tabControlViewModels.Count;
            }
        }

		/// <summary>
		/// TabLayout.SetupWithViewPager takes tab text from these titles, loaded from the
		/// application context's string resources. Any position other than 0 or 1 reaches the
		/// default case and gets SongListTitleMainMySongs.
		/// </summary>
		public override ICharSequence GetPageTitleFormatted(int position)
        {
            switch (position)
            {
                case 0:
				return new Java.Lang.String(global::Android.App.Application.Context.Resources.GetString(Resource.String.SongListTitleMainExplore));


				case 1:
				return new Java.Lang.String(global::Android.App.Application.Context.Resources.GetString(Resource.String.SongListTitleMainHottest));


				default:
				return new Java.Lang.String(global::Android.App.Application.Context.Resources.GetString(Resource.String.SongListTitleMainMySongs));

            }
			
        }

    }
}
