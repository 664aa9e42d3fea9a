/*
 * Shows the main feed list in an Android fragment and keeps it in sync with the shared view models
 * from App.Locator. OnCreateView inflates the layout and sets the starting visibility of the child
 * views. OnActivityCreated then wires the adapter, the layout manager, the scroll listener,
 * pull-to-refresh and the new-items toast button, and binds four view-model properties to this
 * fragment's properties, whose setters drive the UI. A background updater polls CheckForNewDittys;
 * it is created once and is stopped and started with pause and resume. OnDestroyView unsubscribes
 * the list-model events and detaches the bindings.
 */
namespace Ditty.Droid
{
	using System;
	using System.Collections.Generic;
	using Android.Animation;
	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Support.V4.App;
	using Android.Support.V4.View.Animation;
	using Android.Support.V4.Widget;
	using Android.Support.V7.Widget;
    using Android.Views;
    using Android.Views.Animations;
    using Common.Enums;
    using Common.ControlViewModel;
    using Java.Lang;
    using ViewModel;
    using GalaSoft.MvvmLight.Helpers;
    using System.Threading.Tasks;
    using GalaSoft.MvvmLight.Messaging;
    using Ditty_Droid;
    
    /// <summary>
    /// Implements IOnRefreshListener so the pull-to-refresh view can call OnRefresh on this
    /// fragment.
    /// </summary>
    public class MainFeedFragment : Android.Support.V4.App.Fragment, SwipeRefreshLayout.IOnRefreshListener
	{
        DittyMainFeedAdapter adapter;
        LinearLayoutManager layoutManager;
        /// <summary>
        /// Stays null until OnActivityCreated builds it, which is why OnPause and OnResume reach it
        /// through null-conditional calls.
        /// </summary>
        DittyBackgroundUpdater dittyBackgroundUpdater;

        ViewGroup mRootView;
        Dialog mExportingDialog;
        /// <summary>
        /// Holds every binding made in SetBindings so that DetatchBindings can detach them when the
        /// view is destroyed.
        /// </summary>
        readonly List<Binding> bindings = new List<Binding>();
        RecyclerView listView;
        ProfileFeedSignInUpsellView signInUpsellView;
        FetchingDittyLoadingView fetchingDittysView;
        DittyFeedPullToRefreshView pullToRefresh;
        EmptyFeedFeatureView emptyFeedFeatureView;
        NewDittysToast _newDittysToast;

        private DittyFeedViewModel ViewModelDittyFeed => App.Locator.DittyFeed;
        private MainFeedViewModel ViewModelMainFeed => App.Locator.MainFeed;
        private ShareViewModel ViewModelShare => App.Locator.Share;

        bool _shareExport;
        bool _showDittyLoadingView;
        UploadStatus _uploadStatus;
        bool _newDittysAvailable;

        #region Controls

        /// <summary>
        /// Each control is looked up under mRootView on first access and then cached; OnCreateView
        /// clears these caches so a newly inflated root is never mixed with views from an older
        /// one.
        /// </summary>
        public RecyclerView DittyFeedView => listView ?? (listView = mRootView.FindViewById<RecyclerView>(Resource.Id.dittyFeedView));
        public ProfileFeedSignInUpsellView SignInUpsellView => signInUpsellView ?? (signInUpsellView = mRootView.FindViewById<ProfileFeedSignInUpsellView>(Ditty_Droid.Resource.Id.signInUpsellView));
        public FetchingDittyLoadingView FetchingDittysView => fetchingDittysView ?? (fetchingDittysView = mRootView.FindViewById<FetchingDittyLoadingView>(Resource.Id.fetchingDittysListView));
        public DittyFeedPullToRefreshView PullToRefresh => pullToRefresh ?? (pullToRefresh = mRootView.FindViewById<DittyFeedPullToRefreshView>(Resource.Id.dittyFeedPullToRefresh));
        public EmptyFeedFeatureView EmptyFeedView => emptyFeedFeatureView ?? (emptyFeedFeatureView = mRootView.FindViewById<EmptyFeedFeatureView>(Resource.Id.emptyFeedFeatureView));
        public NewDittysToast NewDittysToast => _newDittysToast ?? (_newDittysToast = mRootView.FindViewById<NewDittysToast>(Resource.Id.newDittysToast));

        #endregion

        #region Binding Properties

        /// <summary>
        /// The setter opens or closes the exporting dialog on every assignment, even when the value
        /// has not changed; the FeedSharing binding is what assigns it.
        /// </summary>
        public bool ShareExport
        {
            get { return _shareExport; }
            set
            {
                _shareExport = value;
                ToggleExportingDialog(value);
            }
        }

        public bool ShowDittyLoadingView
        {
            get
            {
                return _showDittyLoadingView;
            }
            set
            {
                _showDittyLoadingView = value;
                ToggleDittyLoadingView(_showDittyLoadingView);
            }
        }

        public UploadStatus UploadStatus
        {
            get { return _uploadStatus; }
            set
            {
                _uploadStatus = value;
                SetUploadingStatus(value);
            }
        }

        public bool NewDittysAvailable
        {
            get { return _newDittysAvailable; }
            set
            {
                _newDittysAvailable = value;
                UpdateDittysToastVisible();
            }
        }

        #endregion 

        #region Standard Android Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            mRootView = (ViewGroup)inflater.Inflate(Resource.Layout.main_feed_fragment, container, false);
            // Clears the cached lookups so that the accessors below resolve against the layout
            // just inflated.
            listView = null; signInUpsellView = null; fetchingDittysView = null; pullToRefresh = null; emptyFeedFeatureView = null; _newDittysToast = null;

            EmptyFeedView.Visibility = ViewStates.Gone;
            // Invisible rather than Gone keeps the toast laid out, so the later SetY and Y
            // animations act on a positioned view.
            NewDittysToast.Visibility = ViewStates.Invisible;

            FetchingDittysView.SetMainText(Resources.GetString(Resource.String.fetching_ditty_list_items));
            FetchingDittysView.Visibility = ViewStates.Visible;
            SignInUpsellView.Visibility = ViewStates.Gone;

            return mRootView;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            adapter = new DittyMainFeedAdapter(Activity);
            layoutManager = new LinearLayoutManager(Activity);

            ViewModelMainFeed.MainFeedListModel.ListIsRefreshing += DittyListModel_ListIsRefreshing;
            ViewModelMainFeed.MainFeedListModel.DittysLoadingComplete += DittyListModel_DittysLoadingComplete;
            DittyFeedView.SetAdapter(adapter);
            DittyFeedView.SetLayoutManager(layoutManager);

            var profileScrollListener = new ProfileFeedScrollListener();

            DittyFeedView.AddOnScrollListener(profileScrollListener);

            PullToRefresh.SetOnRefreshListener(this);
            
            // Clears the new-items flag and scrolls to the top on the UI thread, then waits 750 ms
            // before requesting a refresh of the list.
            NewDittysToast.ButtonView.Click += async (a, b) =>
            {
                Activity.RunOnUiThread(() =>
                {
                    // Through the NewDittysAvailable binding, this reset flows back into this
                    // fragment's property, and its setter animates the toast away.
                    ViewModelMainFeed.MainFeedListModel.NewDittysAvailable = false;
                    DittyFeedView.SmoothScrollToPosition(0);
                });
                await Task.Delay(750);
                ViewModelMainFeed.MainFeedListModel.RefreshList(false);
            };

            SetBindings();
            SetUpNewDittysTimer();
        }

        public override void OnPause()
        {
            base.OnPause();
            dittyBackgroundUpdater?.Stop();
        }

        public override void OnResume()
        {
            base.OnResume();
            dittyBackgroundUpdater?.Start();
        }

        /// <summary>
        /// The list model comes from App.Locator and can outlive this view, so its handlers are
        /// removed here along with the bindings.
        /// </summary>
        public override void OnDestroyView()
        {
            ViewModelMainFeed.MainFeedListModel.ListIsRefreshing -= DittyListModel_ListIsRefreshing;
            ViewModelMainFeed.MainFeedListModel.DittysLoadingComplete -= DittyListModel_DittysLoadingComplete;
            DetatchBindings();
            base.OnDestroyView();
        }
        #endregion

        #region View Model Event Handlers

        /// <summary>
        /// Subscribed and unsubscribed with the other handler but takes no action, so refresh
        /// progress is not reflected here.
        /// </summary>
        void DittyListModel_ListIsRefreshing(bool refreshing)
        {
        }

        void DittyListModel_DittysLoadingComplete(bool complete)
        {
            // Stops the pull-to-refresh spinner whatever value is passed in, so a refresh started
            // from the button, the updater or an upload also clears it.
            PullToRefresh.Refreshing = false;
        }
        #endregion

        public void RefreshFeed()
        {
            ViewModelMainFeed.MainFeedListModel.RefreshList(false);
        }

        public void SetBindings()
        {
            bindings.Add(this.SetBinding(() => ViewModelMainFeed.ShowDittyLoadingView, () => ShowDittyLoadingView, BindingMode.TwoWay));
            bindings.Add(this.SetBinding(() => ViewModelShare.FeedSharing, () => ShareExport, BindingMode.TwoWay));
            // The two trailing UploadStatus.Uploading arguments are the binding's fallback value
            // and target-null value.
            bindings.Add(this.SetBinding(() => ViewModelDittyFeed.UploadStatus, () => UploadStatus, BindingMode.TwoWay, UploadStatus.Uploading, UploadStatus.Uploading));
            bindings.Add(this.SetBinding(() => ViewModelMainFeed.MainFeedListModel.NewDittysAvailable, () => NewDittysAvailable, BindingMode.TwoWay));
        }

        void SetUpNewDittysTimer()
        {
            dittyBackgroundUpdater = new DittyBackgroundUpdater();
            // The list model's CheckForNewDittys method group becomes the Func<Task> that the
            // updater invokes on each tick.
            dittyBackgroundUpdater.RefreshAction = new Func<System.Threading.Tasks.Task>(ViewModelMainFeed.MainFeedListModel.CheckForNewDittys);
            dittyBackgroundUpdater.Start();
        }
        
        /// <summary>
        /// To show, the toast starts 64 dp above its place and slides to y 0 while fading in over
        /// 500 ms. To hide, it slides back up and fades out, then turns invisible and is reset to
        /// -64 dp so the next show starts from the same offset.
        /// </summary>
        void UpdateDittysToastVisible()
        {
            if (NewDittysAvailable)
            {
                NewDittysToast.Visibility = ViewStates.Visible;
                NewDittysToast.SetY(-AndroidUtils.ConvertDpToPixels(64));
                NewDittysToast.Animate()
                    .SetDuration(500)
                    .Y(0)
                    .Alpha(1)
                    .SetInterpolator(new FastOutSlowInInterpolator())
                    .Start();
            }
            else
            {
                NewDittysToast.Animate()
                    .SetDuration(500)
                    .Y(-AndroidUtils.ConvertDpToPixels(64))
                    .Alpha(0)
                    .SetInterpolator(new AccelerateInterpolator(2))
                    .WithEndAction(new Runnable(() =>
                    {
                        NewDittysToast.Visibility = ViewStates.Invisible;
                        NewDittysToast.SetY(-AndroidUtils.ConvertDpToPixels(64));
                    }))
                    .Start();
            }
        }

        /// <summary>
        /// Detaches each binding and empties the list, so a later SetBindings call starts from an
        /// empty list.
        /// </summary>
        public void DetatchBindings()
        {
            foreach (var binding in bindings)
                binding.Detach();

            bindings.Clear();
        }

        void ToggleDittyLoadingView(bool toggled)
        {
            // Uses Invisible rather than Gone, so the loading view keeps its space in the layout
            // when hidden.
            FetchingDittysView.Visibility = toggled ? ViewStates.Visible : ViewStates.Invisible;
        }

        /// <summary>
        /// When showing, any dialog still open is hidden and disposed before a new one is built, so
        /// repeated true values never stack dialogs. When hiding, nothing happens unless a dialog
        /// exists.
        /// </summary>
        void ToggleExportingDialog(bool show)
        {
            if (show)
            {
                if (mExportingDialog != null)
                {
                    mExportingDialog.Hide();
                    mExportingDialog.Dispose();
                    mExportingDialog = null;
                }
                // A translucent, no-title dialog with a black_40 background covers the screen. It
                // is made non-cancelable, so the back key cannot dismiss it and only a false value
                // closes it.
                mExportingDialog = new Dialog(Activity, Android.Resource.Style.ThemeTranslucentNoTitleBar);
                mExportingDialog.SetContentView(Resource.Layout.exporting_ditty_feedback);
                mExportingDialog.Window.SetBackgroundDrawableResource(Resource.Color.black_40);
                mExportingDialog.SetCancelable(false);
                mExportingDialog.Show();
                return;
            }
            if (mExportingDialog == null) return;
            mExportingDialog.Dismiss();
            mExportingDialog.Dispose();
            mExportingDialog = null;
        }

        /// <summary>
        /// Called by the pull-to-refresh view when the user pulls down; the spinner is cleared
        /// later in DittyListModel_DittysLoadingComplete.
        /// </summary>
        public void OnRefresh()
        {
            RefreshFeed();
        }

        /// <summary>
        /// Only Success has an effect: it reloads the feed. Every other status, including values
        /// not listed, falls through without action.
        /// </summary>
        void SetUploadingStatus(UploadStatus status)
        {
            switch (status)
            {
                case UploadStatus.Uploading:
                    break;
                case UploadStatus.Finishing:
                    break;
                case UploadStatus.Success:
                    ViewModelMainFeed.MainFeedListModel.RefreshList(false);
                    break;
                case UploadStatus.Failed:
                    break;
                case UploadStatus.Done:
                    break;
                default:
                    break;
            }
        }
    }
}
