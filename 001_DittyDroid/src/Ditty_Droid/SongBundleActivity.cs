/*
 * Shows the songs of one bundle in a list, with a bottom sheet that offers the bundle for
 * purchase. Song rows come from the table view model's collection and are refreshed by a debounced
 * CollectionChanged handler. Picking a row stores the choice on the view model and navigates back
 * to the composition. The purchase button works in two steps: the first tap reveals the buy state,
 * and the next tap runs the buy command. OnStart enters the table view model's wrapper, and OnStop
 * cancels the page's cancellation source.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.Droid;
using Ditty.Common.ControlViewModel;
using Ditty.Common.Enums;
using Ditty.Model;
using Ditty.ViewModel;
using FFImageLoading;
using FFImageLoading.Views;
using GalaSoft.MvvmLight.Helpers;
using JimBobBennett.MvvmLight.AppCompat;
using Microsoft.Practices.ServiceLocation;

namespace Ditty_Droid
{
    [Activity(Label = "@string/page_title_shop", Theme = "@style/AppTheme.Dark", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SongBundleActivity : DittyActivity, AdapterView.IOnItemClickListener
    {
        #region View Related Instance Variables
        private FrameLayout _bottomSheetFrame;
        private BundleBottomSheet _bottomSheet;
        private Android.Support.Design.Widget.CoordinatorLayout _coordinatorLayout;
        private System.Threading.CancellationTokenSource cancellationSource;
        private ListView _listView;
        #endregion
        private List<Binding> bindings = new List<Binding>();
        static BundleSongTableViewModel TableVm => App.Locator.BundleTable;
        static SongBundleViewModel PageVm => App.Locator.SongBundle;
        public IEvvitecNavigationService Nav => ServiceLocator.Current.GetInstance<IEvvitecNavigationService>();

        #region View Objects

        /// <summary>
        /// Each view is found on first access and then cached. The bottom-sheet properties search
        /// inside CoordinatorLayout, so none of these may be read before SetContentView runs.
        /// </summary>
        ListView SongListView => _listView ?? (_listView = FindViewById<ListView>(Resource.Id.listView1));
        Android.Support.Design.Widget.CoordinatorLayout CoordinatorLayout => _coordinatorLayout ?? (_coordinatorLayout = FindViewById<Android.Support.Design.Widget.CoordinatorLayout>(Resource.Id.coordinatorLayout));
        FrameLayout BottomSheetFrame => _bottomSheetFrame ?? (_bottomSheetFrame = CoordinatorLayout.FindViewById<FrameLayout>(Resource.Id.design_bottom_sheet));
        BundleBottomSheet BottomSheet => _bottomSheet ?? (_bottomSheet = CoordinatorLayout.FindViewById<BundleBottomSheet>(Resource.Id.designBottomSheet));
        #endregion

        #region the Adapter
        SongListAdapter SongsAdapter { get; set; }
        #endregion


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStatusBarColor(Resource.Color.buttonRed);

            SetContentView(Resource.Layout.Common_ActivitySongBundle);

            SetSupportActionBar(ActivityToolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
            }

            // Created once in OnCreate and cancelled in OnStop.
            cancellationSource = new System.Threading.CancellationTokenSource();

            SongsAdapter = new SongListAdapter(this, false);


            // While collapsed, the sheet peeks 300 pixels above the bottom edge; PeekHeight takes
            // pixels, not dp.
            BottomSheetBehavior behavior = BottomSheetBehavior.From(BottomSheetFrame);
            behavior.PeekHeight = 300;

            // The adapter shares the view model's collection, and OnDestroy unsubscribes through
            // the same reference.
            SongsAdapter.Songs = TableVm.SongModels;


            SongsAdapter.Songs.CollectionChanged += OnSongsChanged;

            // A 60dp empty footer adds scroll space after the last song.
            var _params = new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, AndroidUtils.ConvertDpToPixels(60));

            var paddingView = new View(this);
            paddingView.LayoutParameters = _params;

            SongListView.Adapter = SongsAdapter;
            SongListView.OnItemClickListener = this;
            SongListView.AddFooterView(paddingView);

            // The sheet starts in the price state, showing the bundle's price and description.
            BottomSheet.PurchaseButton.Price = PageVm.MyBundle.GetPrice();
            BottomSheet.PurchaseButton.MyState = PurchaseButtonState.Price;
            BottomSheet.SheetTextView.Text = PageVm.MyBundle.description;
            // A tap in the price state switches the button to its buy state, and a tap in the buy
            // state runs BuyBundleCommand. Any other state does nothing here.
            BottomSheet.PurchaseButton.Click += (sender, e) =>
            {

                switch (BottomSheet.PurchaseButton.MyState)
                {
                    case PurchaseButtonState.Price:
                        BottomSheet.PurchaseButton.MyState = PurchaseButtonState.Buy;
                        break;

                    case PurchaseButtonState.Buy:
                        { 
                            PageVm.BuyBundleCommand.Execute(null);  
                            break;
                        }
                }
            };

            // MvvmLight's SetCommand also binds BuyBundleCommand to the button's Click event.
            BottomSheet.PurchaseButton.SetCommand("Click", PageVm.BuyBundleCommand);

            Typeface button_text_font = DittyFonts.GetFont("Medium");
            BottomSheet.PurchaseButton.Typeface = (button_text_font);
        }


        protected override void OnResume()
        {
            base.OnResume();
            // Every resume logs the page view and enters the Shopping analytics state.
            Ditty.Common.Locator.AnalyticsService.TrackViewAppeared("Song Bundle Page");
            Ditty.Common.Locator.AnalyticsService.EnterState("Shopping", null);

        }
              
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // Positions at or past the song count belong to the footer padding view, which is not
            // a song, so they are ignored.
            if (position < TableVm.SongModels.Count)
            {
                TableVm.ChosenSong = TableVm.SongModels[position];
                TableVm.NavigateBackToCompositionCommand.Execute(null);
       

            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            // The wrapper is entered again on each start.
            TableVm.EnterWrapper();
        }
        protected override void OnStop()
        {
            base.OnStop();
            // This cancels the source created in OnCreate. OnStart does not recreate it, so it
            // stays cancelled for the rest of this activity instance.
            cancellationSource.Cancel();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menuSongsShowShop, menu);
            return true;
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home goes back through the table view model, and the menu's shop item opens the
            // shop; the base handler runs in both cases.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                TableVm.NavigateBackCommand.Execute(null);
            }
            else if (item.ItemId == Resource.Id.show_shop)
            {
                TableVm.ShowShop.Execute(null);
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // Fills the toolbar title from PageVm.Title once the window is attached, and applies
            // the font again.
            if (ToolbarTitleTextView != null)
            {
                ToolbarTitleTextView.Text = PageVm.Title;
                AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
            }
        }



        protected override void OnDestroy()
        {
            SongsAdapter.Songs.CollectionChanged -= OnSongsChanged;
            base.OnDestroy();
            
        }

        private volatile int num;

        // this is here because it's possible for the changed event to get fired twice
        // this will cause an exception, so we fire the changed event intentionally after
        // a delay - thus protecting from the exception
        public async void OnSongsChanged(object sender, System.EventArgs e)
        {
            // Only the last of several overlapping 200 ms waits brings the count back to zero; for
            // example, three changes within 200 ms produce a single refresh, 200 ms after the
            // third.
            num++;
            await System.Threading.Tasks.Task.Delay(200);
            num--;
            if (num == 0)
            {  // now fire the changed event
                (JimBobBennett.MvvmLight.AppCompat.AppCompatActivityBase.CurrentActivity as Activity).RunOnUiThread(() =>
                {
                    SongsAdapter.NotifyDataSetChanged();
                }
                );
            }

        }


    }
}
