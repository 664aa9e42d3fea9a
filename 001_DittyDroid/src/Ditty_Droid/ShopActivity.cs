/*
 * Shows the shop as a list of song bundles under an informational header, or shows an
 * all-songs-purchased panel when the bundle list is empty. The adapter reads the view model's
 * bundle collection directly. A debounced handler on that collection's CollectionChanged event
 * refreshes the adapter. The handler is subscribed in OnCreate and removed in OnDestroy.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Ditty.ViewModel;
using Microsoft.Practices.ServiceLocation;
using Ditty.Common;
using Ditty.Model;
using JimBobBennett.MvvmLight.AppCompat;


namespace Ditty_Droid
{
    [Activity(Label = "@string/page_title_shop", Theme = "@style/AppTheme.Dark", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ShopActivity : DittyActivity
    {
        #region View Related Instance Variables
        private ListView _listView;
        private RelativeLayout _layoutAllSongsPurchased;
        #endregion

        #region View Objects
        private ShopAdapter ShopAdapter { get; set; }


        // Reference to all the views on the page.
        // All the View instance here are readonly after creation;
        ListView ShopListView => _listView ?? (_listView = FindViewById<ListView>(Resource.Id.listView1));
        /// <summary>
        /// Like ShopListView, this view is found on first access and then cached, so neither
        /// property may be read before SetContentView runs.
        /// </summary>
        RelativeLayout LayoutAllSongsPurchased => _layoutAllSongsPurchased ?? (_layoutAllSongsPurchased = FindViewById<RelativeLayout>(Resource.Id.layoutAllSongsPurchased));

        #endregion
        static ShopViewModel ViewModelShop => App.Locator.Shop;
        public IEvvitecNavigationService NavigationService => ServiceLocator.Current.GetInstance<IEvvitecNavigationService>();

        //=======================================================
        // Android Methods
        //=======================================================
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStatusBarColor(Resource.Color.buttonRed);

            SetContentView(Resource.Layout.Common_ActivityShop);

            SetSupportActionBar(ActivityToolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
            }

           
          


            ShopAdapter = new ShopAdapter(this);

            // The adapter holds the view model's collection reference itself, which is why
            // OnDestroy unsubscribes through ShopAdapter.SongBundles.
            ShopAdapter.SongBundles = ViewModelShop.BundleModels;

            ShopAdapter.SongBundles.CollectionChanged += OnSongBundlesChanged;

            var notesLayout = new RelativeLayout(this);
            LayoutInflater.Inflate(Resource.Layout.Common_AppInfoView, notesLayout);
            TextView notesTextView = notesLayout.FindViewById<TextView>(Resource.Id.textView1);
            notesTextView.Text = Resources.GetString(Resource.String.shop_message);

            ShopListView.Adapter = ShopAdapter;
            // The header holding the shop message sits above the bundle rows.
            ShopListView.AddHeaderView(notesLayout);

            // The empty check below runs after CreateWrapper, so it sees whatever CreateWrapper
            // leaves in BundleModels; when the list is empty, the header is hidden along with the
            // list.
            ViewModelShop.CreateWrapper();

            if(ViewModelShop.BundleModels.Count <= 0)
            {
                LayoutAllSongsPurchased.Visibility = ViewStates.Visible;
                ShopListView.Visibility = ViewStates.Gone;
                notesLayout.Visibility = ViewStates.Gone;
            }
           


        }


        protected override void OnResume()
        {
            base.OnResume();
        }


        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The Home button goes back through the view model's command, and the base handler
            // still runs afterwards.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                ViewModelShop.NavigateBackCommand.Execute(null);


            }
            return base.OnOptionsItemSelected(item);
        }


        private volatile int num;

        // this is here because it's possible for the changed event to get fired twice
        // this will cause an exception, so we fire the changed event intentionally after
        // a delay - thus protecting from the exception
        public async void OnSongBundlesChanged(object sender, System.EventArgs e)
        {
            // Debounce: each event raises the pending count and waits 200 ms, and only the call
            // whose wait ends last sees zero and refreshes. For example, events at 0 ms and 50 ms
            // decrement at 200 ms (count 1, no refresh) and at 250 ms (count 0, one refresh).
            num++;
            await System.Threading.Tasks.Task.Delay(200);
            num--;
            if (num == 0)
            {
                (JimBobBennett.MvvmLight.AppCompat.AppCompatActivityBase.CurrentActivity as Activity).RunOnUiThread(() =>
                {
                    // The refresh is posted through RunOnUiThread on the activity that the
                    // MvvmLight AppCompat base currently tracks.
                    ShopAdapter.NotifyDataSetChanged();
                }
                );
               
              
            }

        }

        protected override void OnDestroy()
        {
            // This must match the collection subscribed in OnCreate so the handler stops firing
            // once the page is destroyed.
            ShopAdapter.SongBundles.CollectionChanged -= OnSongBundlesChanged;      
            base.OnDestroy();
        }


    }
}
