/*
 * Hosts the song home screen: a three-tab ViewPager from SongHomePagerAdapter linked to a
 * TabLayout, and a bottom sheet that offers an upsell bundle. State comes from SongHomeViewModel
 * through MvvmLight bindings. EnableUpsellSheet and UpsellSong flow one way into this activity,
 * whose setters call ToggleUpsellSheet, and the view model's tab index is bound both ways to the
 * pager's CurrentItem. Toolbar items are forwarded to view model commands. The view model's
 * CreateWrapper, EnterWrapper and LeaveWrapper calls follow OnCreate, OnStart, and both OnPause
 * and OnStop.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Ditty.Common;
using Android.Support.V4.App;
using Android.Content.PM;
using Android.Support.V7.Widget;
using Android.Support.V4.View;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Refractored.Controls;
using Android.Gms.Ads;
using Ditty.Common.Enums;
using Android.Graphics;
using GalaSoft.MvvmLight.Helpers;
using Android.Support.Design.Internal;
using Android.Support.V4.Content;
using Android.Content;
using Ditty.ViewModel;


using Object = Java.Lang.Object;

using Newtonsoft.Json.Linq;
using Ditty.Common;
using Android.Support.V7.App;

namespace Ditty_Droid
{    
    [Activity(Label = "@string/page_title_pick_the_music", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]    
    public class SongHomeActivity : DittyActivity, Android.Support.V4.View.ViewPager.IOnPageChangeListener
    {
        Android.Support.V4.View.PagerAdapter pagerAdapter;

        private Android.Support.V4.View.ViewPager _pager;
        private Android.Support.V4.View.ViewPager Pager => _pager ?? (_pager = FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.pager));

        private Android.Support.Design.Widget.TabLayout _tabLayout;
        private Android.Support.Design.Widget.TabLayout TabLayout => _tabLayout ?? (_tabLayout = FindViewById<Android.Support.Design.Widget.TabLayout>(Resource.Id.tabs));

        private Android.Support.Design.Widget.CoordinatorLayout _coordinatorLayout;
        private Android.Support.Design.Widget.CoordinatorLayout CoordinatorLayout => _coordinatorLayout ?? (_coordinatorLayout = FindViewById<Android.Support.Design.Widget.CoordinatorLayout>(Resource.Id.coordinatorLayout));

        private Android.Widget.FrameLayout _bottomSheetFrame;
        /// <summary>
        /// BottomSheetFrame carries the BottomSheetBehavior that controls visibility, while
        /// BottomSheet is the view filled with bundle content; both are searched inside the
        /// coordinator layout.
        /// </summary>
        private Android.Widget.FrameLayout BottomSheetFrame => _bottomSheetFrame ?? (_bottomSheetFrame = CoordinatorLayout.FindViewById<Android.Widget.FrameLayout>(Resource.Id.bottom_sheet));


        private SongListBottomSheet _bottomSheet;
        private SongListBottomSheet BottomSheet => _bottomSheet ?? (_bottomSheet = CoordinatorLayout.FindViewById<SongListBottomSheet>(Resource.Id.BottomSheet));

        public SongHomeViewModel ViewModelSongHome => App.Locator.SongHome;

        private Ditty.Song upsellSong;

        /// <summary>
        /// Set by the one-way binding; a non-null song asks ToggleUpsellSheet to show the sheet,
        /// while null leaves the sheet in its current state.
        /// </summary>
        public Ditty.Song UpsellSong
        {
            get
            {
                return upsellSong;
            }
            set
            {
                upsellSong = value;

                if (upsellSong != null)                
                    ToggleUpsellSheet(true);
                
            }
        }

        BottomSheetBehavior behavior;

        private bool enableUpsellSheet;
        /// <summary>
        /// Set by the one-way binding. Every set calls ToggleUpsellSheet(false), which hides the
        /// sheet whether the new value is true or false, so the sheet can be opened only later
        /// through UpsellSong.
        /// </summary>
        public bool EnableUpsellSheet
        {
            get
            {
                return enableUpsellSheet;
            }
            set
            {
                enableUpsellSheet = value;
                ToggleUpsellSheet(false);
            }
        }
        /// <summary>
        /// Keeps the bindings referenced for the lifetime of the activity.
        /// </summary>
        readonly List<Binding> bindings = new List<Binding>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStatusBarColor(Resource.Color.black_light);
            SetContentView(Resource.Layout.Activity_TabHost);

            SetSupportActionBar(ActivityToolbar);
            // The up arrow enabled here reaches OnOptionsItemSelected as Android's Home item id.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
            }

            pagerAdapter = new SongHomePagerAdapter(this.SupportFragmentManager);
            Pager.Adapter = pagerAdapter;
            Pager.AddOnPageChangeListener(this);
            // Keeps two pages on each side alive, so with three tabs all tab fragments stay
            // created while the user swipes.
            Pager.OffscreenPageLimit = 2;
            TabLayout.SetupWithViewPager(Pager);      

            // The sheet starts hidden, with a 96 dp peek height converted to pixels; only
            // ToggleUpsellSheet opens it.
            behavior = BottomSheetBehavior.From(BottomSheetFrame);
            behavior.PeekHeight = AndroidUtils.ConvertDpToPixels(96);
            behavior.State = BottomSheetBehavior.StateHidden;

            // ToggleUpsellSheet reads EnableUpsellSheet, so an upsell song can open the sheet only
            // while this flag is true.
            bindings.Add(this.SetBinding(
                () => ViewModelSongHome.EnableUpsellSheet, () => this.EnableUpsellSheet,
                BindingMode.OneWay));

             bindings.Add(this.SetBinding(
                 () => ViewModelSongHome.UpsellSong, () => this.UpsellSong,
                 BindingMode.OneWay));

             // Two-way: setting TabSelectedIndex in the view model moves the pager, and pager
             // moves flow back. OnPageSelected also writes the same property directly.
             bindings.Add(this.SetBinding(() => this.ViewModelSongHome.TabSelectedIndex, () => this.Pager.CurrentItem, BindingMode.TwoWay));

             ViewModelSongHome.CreateWrapper();
        }
   

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Called after base so the custom left-in/right-out animation applies to the finish
            // that back triggers.
            OverridePendingTransition(Resource.Animation.trans_left_in, Resource.Animation.trans_right_out);
        }


        public void OnPageScrollStateChanged(int state)
        {

        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {

        }
        public void OnPageSelected(int position)
        {
            ViewModelSongHome.TabSelectedIndex = position;
		
            switch (position)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
            }
        }

        /// <summary>
        /// Opens the sheet only when the feature is enabled, AutoShow is true and the view model
        /// has an UpsellBundle; the bundle is loaded into the sheet before it expands. Every other
        /// combination hides the sheet. For example, enabled with AutoShow true but a null bundle
        /// still hides it.
        /// </summary>
        public void ToggleUpsellSheet(bool AutoShow)
        {
            if (EnableUpsellSheet)
            {
                if (AutoShow && ViewModelSongHome.UpsellBundle != null)
                {
                    BottomSheet.SetSheetBundle(ViewModelSongHome.UpsellBundle);
                    behavior.State = BottomSheetBehavior.StateExpanded;
                }
                else
                {
                    behavior.State = BottomSheetBehavior.StateHidden;
                }

            }
            else
            {
                behavior.State = BottomSheetBehavior.StateHidden;
            }
        }



        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_songhome, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            // Home runs NavigateBackToComposition and the shop item runs ShowShop. Base handling
            // then runs for every item, including these two, and its result is returned.
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                    ViewModelSongHome.NavigateBackToComposition.Execute(null);
                    break;

                case Resource.Id.Menu_SongHome_Shop:
                    ViewModelSongHome.ShowShop.Execute(null);
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnStart()
        {
            base.OnStart();
			ViewModelSongHome.EnterWrapper();
        }

        protected override void OnStop()
        {
            // LeaveWrapper is called before base.OnStop; OnPause calls it too, so a pause followed
            // by a stop calls it twice.
            ViewModelSongHome.LeaveWrapper();
            base.OnStop();
        }

        protected override void OnPause()
        {
            base.OnPause();
            ViewModelSongHome.LeaveWrapper();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Each resume logs the page view and enters the "SongSelection" analytics state.
            Locator.AnalyticsService.TrackViewAppeared("Song Home Page");
            Locator.AnalyticsService.EnterState("SongSelection", null);
        }

        protected override void OnRestart()
        {
            base.OnRestart();
        }
    }
}
