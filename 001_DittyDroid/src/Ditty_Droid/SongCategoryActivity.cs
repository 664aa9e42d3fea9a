/*
 * Shows one category's songs in a list that shares its collection with a table view model, and a
 * tap records the chosen song and runs the command to go back to the composition. Two bindings to
 * the page view model drive a bottom sheet that shows an upsell bundle, and both routes go through
 * ToggleUpsellSheet. Bursts of collection changes are merged into a single adapter refresh.
 * OnStart and OnStop pair EnterWrapper with LeaveWrapper on the page view model.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Helpers;
using Ditty;
using Ditty.Common;
using Ditty.Droid;
using Ditty.Common.ControlViewModel;
using Ditty.ViewModel;
using JimBobBennett.MvvmLight.AppCompat;
using Microsoft.Practices.ServiceLocation;
using Android.Support.Design.Widget;

namespace Ditty_Droid
{
	[Activity( Label = "@string/page_title_song_category", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class SongCategoryActivity : DittyActivity, AdapterView.IOnItemClickListener
	{
	    CoordinatorLayout _coordinatorLayout;
        ListView _listView;

        CancellationTokenSource cancellationSource;
        FrameLayout _bottomSheetFrame;
        SongListBottomSheet _bottomSheet;
	    Song upsellSong;
        BottomSheetBehavior behavior;
        private bool enableUpsellSheet;
	    /// <summary>
	    /// Counts OnSongsChanged calls whose 200 ms delay is still pending, and the list is
	    /// refreshed only when it falls back to zero.
	    /// </summary>
	    private volatile int num = 0;
	    private List<Binding> bindings = new List<Binding>();

        /// <summary>
        /// A non-null song asks for the sheet to auto-show, while null leaves the sheet as it is.
        /// </summary>
        public Song UpsellSong
	    {
	        get { return upsellSong; }
	        set
	        {
	            upsellSong = value;

                if (upsellSong != null)
                    ToggleUpsellSheet(true);
	        }
	    }

        /// <summary>
        /// Passing false means disabling hides the sheet, and enabling changes nothing until an
        /// upsell song arrives.
        /// </summary>
        public bool EnableUpsellSheet
	    {
            get { return enableUpsellSheet; }
	        set
	        {
	            enableUpsellSheet = value;
                ToggleUpsellSheet(false);
	        }
	    }

        private static CategorySongTableViewModel TableVm => App.Locator.CategoryTable;
	    private static SongListViewModel PageVm => App.Locator.SongList;

	    public IEvvitecNavigationService Nav => ServiceLocator.Current.GetInstance<IEvvitecNavigationService>();

	    /// <summary>
	    /// Each of these lookups runs FindViewById once and then reuses the cached view, so it only
	    /// works after SetContentView in OnCreate.
	    /// </summary>
	    private ListView SongListView => _listView ?? (_listView = FindViewById<ListView>(Resource.Id.SongListView));

        private CoordinatorLayout CoordinatorLayout => _coordinatorLayout ?? (_coordinatorLayout = FindViewById<CoordinatorLayout>(Resource.Id.CoordinatorLayout));
        private FrameLayout BottomSheetFrame => _bottomSheetFrame ?? (_bottomSheetFrame = CoordinatorLayout.FindViewById<FrameLayout>(Resource.Id.BottomSheetFrame));
        private SongListBottomSheet BottomSheet => _bottomSheet ?? (_bottomSheet = CoordinatorLayout.FindViewById<SongListBottomSheet>(Resource.Id.SongListBottomSheet));
        SongListAdapter SongsAdapter { get; set; }
		
		protected override void OnCreate( Bundle savedInstanceState )
		{
			base.OnCreate( savedInstanceState );

            SetStatusBarColor(Resource.Color.primary_dark);

            this.SetContentView( Resource.Layout.SongCategoryActivity );

			SetSupportActionBar( ActivityToolbar );
			SupportActionBar.SetDisplayHomeAsUpEnabled( true );
			SupportActionBar.SetDisplayShowHomeEnabled( true );

            cancellationSource = new CancellationTokenSource();

            SongsAdapter = new SongListAdapter(this, true);

            // The bindings below call ToggleUpsellSheet, which sets behavior.State, so behavior
            // must exist before they are created.
            behavior = BottomSheetBehavior.From(BottomSheetFrame);
            behavior.PeekHeight = AndroidUtils.ConvertDpToPixels(96);
            behavior.State = BottomSheetBehavior.StateHidden;

            // Create local binding to VM Properties
            bindings.Add(this.SetBinding(() => PageVm.EnableUpsellSheet, () => EnableUpsellSheet).WhenSourceChanges(() => { App.OnSerialMainThread(() => ToggleUpsellSheet(false)); }));
            // Both bindings are kept in the list so they stay referenced while the activity lives,
            // and each source change repeats the toggle on the main thread.
            bindings.Add(this.SetBinding(() => PageVm.UpsellSong, () => UpsellSong).WhenSourceChanges(() => { App.OnSerialMainThread(() => ToggleUpsellSheet(true)); }));
		    // The adapter uses the view model's own collection, so changes made there reach the
		    // list through OnSongsChanged.
		    SongsAdapter.Songs = TableVm.SongModels;
		    SongsAdapter.Songs.CollectionChanged += OnSongsChanged;

		    // A 60 dp empty footer view is added after the last row.
		    var lp = new AbsListView.LayoutParams(LinearLayout.LayoutParams.MatchParent, AndroidUtils.ConvertDpToPixels(60)); //height of Bottom Padding
		    var padding = new View(this) { LayoutParameters = lp };

            SongListView.Adapter = SongsAdapter;
		    SongListView.OnItemClickListener = this;
            SongListView.AddFooterView(padding);
        }

		public override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
            if (ToolbarTitleTextView != null)
            {
                ToolbarTitleTextView.Text = PageVm.Title.ToUpper();
                AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
            }
        }

	    public void OnItemClick( AdapterView parent, View view, int position, long id )
		{
		    // The footer takes the position just past the songs, so with 10 songs a tap at
		    // position 10 is ignored.
		    if (position < TableVm.SongModels.Count)
		    {
                TableVm.ChosenSong = TableVm.SongModels[position];
                TableVm.NavigateBackToCompositionCommand.Execute(null);
            }
		}

        /// <summary>
        /// When the sheet is disabled it is always hidden. When it is enabled it expands only if
        /// AutoShow is true and a bundle exists, and otherwise its state is left alone.
        /// </summary>
        public void ToggleUpsellSheet(bool AutoShow)
        {
            if (EnableUpsellSheet)
            {
                // Only auto-show if upsell has a song
                if (AutoShow)
                {
                    if (PageVm.UpsellBundle != null)
                    {
                        // Show the song
                        BottomSheet.SetSheetBundle(PageVm.UpsellBundle);

                        // Open up the song
                        behavior.State = BottomSheetBehavior.StateExpanded;
                    }
                }
            }
            else
                behavior.State = BottomSheetBehavior.StateHidden;
        }

        public override bool OnCreateOptionsMenu( IMenu menu )
		{
			MenuInflater.Inflate( Resource.Menu.menu_song_category, menu );
			return true;
		}

		public override bool OnOptionsItemSelected( IMenuItem item )
		{
		    // The Home id is the action bar's up arrow. The base method still runs for every item,
		    // and its result is returned.
		    if (item.ItemId == global::Android.Resource.Id.Home)
		    {
		        PageVm.NavigateBackCommand.Execute(null);
		    }
		    else if (item.ItemId == global::Ditty_Droid.Resource.Id.shop)
		    {
		        PageVm.ShowShop.Execute(null);
		    }

		    return base.OnOptionsItemSelected( item );
		}

        protected override void OnStart()
        {
			base.OnStart();

		    // Paired with LeaveWrapper in OnStop.
		    PageVm.EnterWrapper();
		}

        protected override void OnStop()
        {
			PageVm.LeaveWrapper();
            // Cancels the token source created in OnCreate.
            cancellationSource.Cancel();

            base.OnStop();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnDestroy()
        {
			// Unsubscribes so the shared collection no longer holds a reference to this activity
			// through the handler.
			SongsAdapter.Songs.CollectionChanged -= OnSongsChanged;

            base.OnDestroy();

        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnRestart()
        {
			base.OnRestart();
        }

	    /// <summary>
	    /// Changes at 0, 50 and 100 ms push num to 3. The delays end at 200, 250 and 300 ms, and
	    /// only the last one brings num to 0, so a single NotifyDataSetChanged runs on the current
	    /// activity's UI thread.
	    /// </summary>
	    public async void OnSongsChanged(object sender, EventArgs e)
	    {
	        ++num;
	        await Task.Delay(200);
            --num;

            if (num == 0)
                JimBobBennett.MvvmLight.AppCompat.AppCompatActivityBase.CurrentActivity.RunOnUiThread(() => SongsAdapter.NotifyDataSetChanged());
	    }
	}
}
