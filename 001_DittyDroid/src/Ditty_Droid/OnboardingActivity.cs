/*
 * Runs a portrait onboarding carousel: a ViewPager filled by OnboardingPagerAdapter, a dots
 * indicator tied to that pager, and a Skip button that lives inside the first page's fragment
 * view. Page changes flow through the IOnPageChangeListener callbacks. OnPageSelected records the
 * previous and new index in the static LastPage and CurrentPage, and once scrolling goes idle the
 * fragments at those two indices are told they were left and landed on. The same CurrentPage index
 * decides which fragment's video starts in OnResume and stops in OnPause. The view model's
 * CreateWrapper runs at the end of OnCreate and EnterWrapper on each OnStart.
 */
using System;
using Android.App;
using Android.OS;
using Ditty.Common;
using Android.Support.V4.App;
using Android.Content.PM;
using FFImageLoading;
using Android.Graphics;
using Android.Media;
using Android.Content;
using Android.Util;

using Ditty.Common.Enums;
using Ditty.Common;
using Newtonsoft.Json.Linq;
using Uri = Android.Net.Uri;
using PCLStorage;

using Android.Widget;
using Android.Views;
using Ditty.ViewModel;

namespace Ditty_Droid
{        
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]                       
    public class OnboardingActivity : DittyActivity, Android.Support.V4.View.ViewPager.IOnPageChangeListener
    {
        /// <summary>
        /// Static, so the index can be read from other classes without this instance; it is reset
        /// to 0 in OnCreate and afterwards changed only by OnPageSelected.
        /// </summary>
        public static int CurrentPage { get;private set; }
        /// <summary>
        /// Holds the page that was current before the latest selection; OnPageScrollStateChanged
        /// uses it to tell that fragment it was left.
        /// </summary>
        public static int LastPage { get; private set; }
        Android.Support.V4.View.PagerAdapter pagerAdapter;

        private OnboardingViewModel ViewModelOnboarding => App.Locator.Onboarding;

        private DittyButton _buttonSkip;
        /// <summary>
        /// Looked up from the fragment at position 0, because the button belongs to that fragment's
        /// layout and not to the activity's. If that fragment has no View yet, the getter returns
        /// null and searches again on the next access. Setting null clears the cache so the next
        /// get repeats the search.
        /// </summary>
        private DittyButton ButtonSkip
        {
            get
            {
                if (_buttonSkip == null)
                {
                    var pageFragment = (OnboardingPageFragment)pagerAdapter.InstantiateItem(Pager, 0);

                    if (pageFragment.View != null)
                        _buttonSkip = pageFragment.View.FindViewById<DittyButton>(Resource.Id.Onboarding_Button_Skip);
                }    

                return _buttonSkip;
            }

            set
            {
                _buttonSkip = value;
            }
        }


        private ViewPagerDots _viewPagerDots;
        /// <summary>
        /// These lazy lookups cache the first result, so they must not be read before
        /// SetContentView in OnCreate.
        /// </summary>
        private ViewPagerDots ViewPagerDots => _viewPagerDots ?? (_viewPagerDots = FindViewById<ViewPagerDots>(Resource.Id.dotsIndicator));
        private Android.Support.V4.View.ViewPager _pager;
        private Android.Support.V4.View.ViewPager Pager => _pager ?? (_pager = FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.pager));
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStatusBarColor(Resource.Color.black_light);
            SetContentView(Resource.Layout.Activity_Onboarding);
            pagerAdapter = new OnboardingPagerAdapter(this.SupportFragmentManager);
            // Gives the pager a fixed view id; FragmentStatePagerAdapter adds page fragments into
            // the container by that id.
            Pager.Id = 1;

            Pager.Adapter = pagerAdapter;
            Pager.AddOnPageChangeListener(this);          
            // The indicator follows the pager and starts at index 0, which matches the CurrentPage
            // and LastPage values set just below.
            ViewPagerDots.SetPagerView(Pager);
            ViewPagerDots.SetStartingPageIndex(0);
            CurrentPage = 0;
            LastPage = 0;
            Locator.LoginSignUpViewService.SetNavigationKey("MainFeedView");
            // Page 0 is logged here because ViewPager does not call OnPageSelected for the initial
            // page.
            Locator.AnalyticsService.TrackViewAppeared($"Onboarding Page0");
            ViewModelOnboarding.CreateWrapper();
        }

        protected override void OnStart()
        {
            base.OnStart();
            ViewModelOnboarding.EnterWrapper();
        }

        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            RegisterSkipButtonClick();
        }

        void ButtonSkip_Click(object sender, EventArgs e)
        {
            Locator.AnalyticsService.TrackButtonPress("Onboarding Carousel Page", "Skip", true);
            // Jumps straight to the final page, index 2 with the three-page adapter;
            // OnPageSelected then updates the page tracking.
            Pager.CurrentItem = Pager.Adapter.Count - 1;
        }

        void RegisterSkipButtonClick()
        {
            /*
             * This method hooks up the skip button to the right event after the views are established
             * as onWindowFocusChanged events (when the views can have their IDS available)
             */ 
            if (ButtonSkip != null)
            {
                // Unsubscribing first keeps exactly one handler attached, however many times focus
                // changes or page 0 is reselected.
                ButtonSkip.Click -= ButtonSkip_Click;
                ButtonSkip.Click += ButtonSkip_Click;
            }
        }



        /// <summary>
        /// Only the idle state acts. By then OnPageSelected has updated both indices, so the
        /// fragment that was left gets LeftPage and the new one gets LandedOnPage. An idle state
        /// with no new selection (a drag that springs back) repeats the calls for the last recorded
        /// pair. For example, after 0→1 it calls LeftPage on page 0 and LandedOnPage on page 1
        /// again.
        /// </summary>
        public void OnPageScrollStateChanged(int state)
        {
            switch (state)
            {
                case Android.Support.V4.View.ViewPager.ScrollStateDragging:
                    break;

                case Android.Support.V4.View.ViewPager.ScrollStateSettling:
                    break;

                case Android.Support.V4.View.ViewPager.ScrollStateIdle:
                    var lastPage = (OnboardingPageFragment) pagerAdapter.InstantiateItem(Pager, LastPage);
                    var currentPage = (OnboardingPageFragment)pagerAdapter.InstantiateItem(Pager, CurrentPage);
                    lastPage.LeftPage();
                    currentPage.LandedOnPage();
                    break;
            }
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        
        }

        public void OnPageSelected(int position)
        {
            // Logs the page index in the event name; position 2 gives "Onboarding Page2".
            Locator.AnalyticsService.TrackViewAppeared($"Onboarding Page{position}");

            switch (position)
            {
                case 0:
                    // Returning to page 0 attaches the Skip handler again, because the cached
                    // button was cleared when the pager left page 0.
                    RegisterSkipButtonClick();
                    break;

                case 1:
                    
                    break;

                case 2:

                    break;

                case 3:
                    break;
            }

            // Leaving page 0 drops the cached button, so the next access looks it up again in the
            // position-0 fragment, whose view the state adapter may have recreated.
            if (position > 0)
                ButtonSkip = null;

            // The old CurrentPage must be copied before it is overwritten. For example, moving
            // from page 1 to page 2 leaves LastPage 1 and CurrentPage 2.
            LastPage = CurrentPage;
            CurrentPage = position;
        }


        public override void OnBackPressed()
        {
            // Back moves the carousel one page left with animation; only on the first page does it
            // fall through to the default back handling.
            if (Pager.CurrentItem > 0)
            {
                Pager.SetCurrentItem(Pager.CurrentItem-1, true);
            }
            else
                base.OnBackPressed();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // InstantiateItem returns the adapter's fragment for CurrentPage, so the video resumed
            // here belongs to the same page whose video OnPause stops.
            var page = (OnboardingPageFragment)pagerAdapter.InstantiateItem(Pager, CurrentPage);
            if (page != null)
            {
                page.ToggleVideo(true);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            var page = (OnboardingPageFragment)pagerAdapter.InstantiateItem(Pager, CurrentPage);
            if (page != null)
            {
                page.ToggleVideo(false);
            }
        }
    }
}
