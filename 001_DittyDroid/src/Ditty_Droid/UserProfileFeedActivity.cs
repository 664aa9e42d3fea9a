/*
 * Shows another user's profile feed in a RecyclerView backed by ProfileFeedAdapter, with
 * pull-to-refresh and an empty-feed view. OnCreate wires the views and adapter events, then adds
 * one-way bindings from the view models into this activity's properties. Those property setters
 * drive the work: an account id builds the user item and a per-account list model, the block flag
 * clears or reloads videos, sharing shows an exporting dialog, and a scroll pulse moves the last
 * post up. Every binding goes into one list that OnDestroy detaches.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Ditty.Common.ControlViewModel;
using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.ServiceAccessLayer;
using Ditty.ViewModel;
using FFImageLoading.Views;
using GalaSoft.MvvmLight.Helpers;
using Java.Lang;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using System.Linq.Expressions;
using Ditty.Common;
using System.Threading.Tasks;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
    [Activity(Label = "@string/page_title_user_profile", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class UserProfileFeedActivity : DittyActivity, global::Android.Support.V4.Widget.SwipeRefreshLayout.IOnRefreshListener
    {
        /// <summary>
        /// Owns its own DittyListModel, which feeds the visible list; it is a different object from
        /// the DittyListModel property below.
        /// </summary>
        private ProfileFeedAdapter profileFeedAdapter;
        private RecyclerView.LayoutManager dittyFeedLayoutManager;
        private DittyUserItem _userItem;
        private string _displayedAccount;
        private bool _togglePublicPostScroll;
        private bool _shareExport;
        private bool initialized;
        private string _username;
        private Dialog exportingDialog;

        /// <summary>
        /// These accessors read App.Locator on every access instead of caching the view model.
        /// </summary>
        UserProfileFeedViewModel ViewModelUserProfileFeed
        {
            get
            {
                return App.Locator.UserProfile;
            }
        }

        MainFeedViewModel ViewModelMainFeed
        {
            get
            {
                return App.Locator.MainFeed;
            }
        }

        DittyFeedViewModel ViewModelDittyFeed
        {
            get
            {
                return App.Locator.DittyFeed;
            }
        }

        ShareViewModel ViewModelShare
        {
            get
            {
                return App.Locator.Share;
            }
        }
        /// <summary>
        /// Each view property finds its view once and caches it; a lookup before SetContentView
        /// gets null, which is not cached, so it is retried on the next access.
        /// </summary>
        AppCompatTextView _textViewTitle;
        public AppCompatTextView TextViewTitle
        {
            get
            {
                return _textViewTitle ?? (_textViewTitle = FindViewById<AppCompatTextView>(Resource.Id.textViewTitle));
            }
        }


        AppCompatImageButton backButton;
        public AppCompatImageButton BackButton
        {
            get
            {
                return backButton ?? (backButton = FindViewById<AppCompatImageButton>(Resource.Id.backButton));
            }
        }


        AppCompatImageButton profileDots;
        public AppCompatImageButton ProfileDots
        {
            get
            {
                return profileDots ?? (profileDots = FindViewById<AppCompatImageButton>(Resource.Id.profileDots));
            }
        }


        RecyclerView dittyFeedView;
        public RecyclerView DittyFeedView
        {
            get
            {
                return dittyFeedView ?? (dittyFeedView = FindViewById<RecyclerView>(Resource.Id.listViewItems));
            }
        }


        DittyFeedPullToRefreshView pullToRefresh;
        public DittyFeedPullToRefreshView PullToRefresh
        {
            get
            {
                return pullToRefresh ?? (pullToRefresh = FindViewById<DittyFeedPullToRefreshView>(Resource.Id.listView1));
            }
        }

        EmptyFeedFeatureView emptyFeedFeatureView;
        public EmptyFeedFeatureView EmptyFeedView
        {
            get
            {
                return emptyFeedFeatureView ?? (emptyFeedFeatureView = FindViewById<EmptyFeedFeatureView>(Resource.Id.emptyFeed));
            }
        }

        /// <summary>
        /// Bound from ViewModelShare.FeedSharing: true shows the exporting dialog, false dismisses
        /// it.
        /// </summary>
        public bool ShareExport
        {
            get
            {
                return _shareExport;
            }
            set
            {
                _shareExport = value;
                ToggleExportingDialog(value);
            }
        }

        /// <summary>
        /// Acts as a pulse: only a change to true triggers the scroll, and the flag drops back to
        /// false at once. For example, true, then true again, fires twice; false is ignored.
        /// </summary>
        public bool TogglePublicPostScroll
        {
            get
            {
                return _togglePublicPostScroll;
            }
            set
            {
                if (_togglePublicPostScroll != value && value == true)
                {
                    _togglePublicPostScroll = true;
                    OnTogglePublicPostScroll();
                    _togglePublicPostScroll = false;
                }
            }
        }

        /// <summary>
        /// Bound from ViewModelUserProfileFeed.DisplayedAccount; each new account id rebuilds the
        /// list model and user item.
        /// </summary>
        public string DisplayedAccount
        {
            get
            {
                return _displayedAccount;
            }
            set
            {
                _displayedAccount = value;
                SetUserItem(value);
            }
        }

        /// <summary>
        /// Every assignment appends another title binding through BindUserItem; all of them are
        /// detached together in OnDestroy.
        /// </summary>
        public DittyUserItem UserItem
        {
            get
            {
                return _userItem;
            }
            set
            {
                _userItem = value;
                BindUserItem();
            }
        }
        private bool _userBlocked;

        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
                SetUsername(value);
            }
        }

        /// <summary>
        /// Null until DisplayedAccount is first set; UserBlockedSet checks for that.
        /// </summary>
        public DittyVideoListModel DittyListModel { get; private set; }

        /// <summary>
        /// Bound from UserItem.IsBlocked; the setter clears or reloads the feed.
        /// </summary>
        public bool UserBlocked
        {
            get
            {
                return _userBlocked;
            }
            set
            {
                _userBlocked = value;
                UserBlockedSet(value);
            }
        }

        /// <summary>
        /// SetContentView must run before any view property is used. The adapter must exist before
        /// its list model's events are subscribed. SetBindings comes last because the bound setters
        /// touch the views, adapter and list model.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStatusBarColor(Resource.Color.toolbar_background);
            SetContentView(Resource.Layout.UserProfileFeedActivity);

            RegisterBackButtonClick();

            var scrollListener = new ProfileFeedScrollListener();
            DittyFeedView.AddOnScrollListener(scrollListener);

            profileFeedAdapter = new ProfileFeedAdapter(this);
            dittyFeedLayoutManager = new LinearLayoutManager(this);
            ViewModelUserProfileFeed.EnterWrapper();

            DittyFeedView.SetAdapter(profileFeedAdapter);
            DittyFeedView.SetLayoutManager(dittyFeedLayoutManager);
            EmptyFeedView.Visibility = ViewStates.Gone;

            profileFeedAdapter.DittyListModel.ListIsRefreshing += DittyListModel_ListIsRefreshing;
            profileFeedAdapter.DittyListModel.DittysLoadingComplete += DittyListModel_DittysLoadingComplete;
            PullToRefresh.SetOnRefreshListener(this);

            ViewModelUserProfileFeed.EnterWrapper();
            // Switches the shared main-feed view model to the other-user feed type.
            ViewModelMainFeed.SwitchFeedTypeCommand.Execute(FeedType.OtherUser);

            // The options command is attached to the dots button only for a logged-in session.
            if (SessionManager.Instance.IsLoggedIn)
            {
                ProfileMoreDotsClicked();
            }

            SetBindings();

        }

        /// <summary>
        /// Handler for the per-account list model created in SetUserItem.
        /// </summary>
        void DittysLoadingComplete(bool moreVideosWereAvailable)
        {
            if (!initialized)
            {
                initialized = true;
            }
        }

        /// <summary>
        /// Creates a fresh list model per account and subscribes its completion handler. Assigning
        /// UserItem runs BindUserItem before the cell and count data are filled in.
        /// </summary>
        private void SetUserItem(string accountId)
        {
            DittyListModel = new DittyVideoListModel(FeedType.OtherUser);
            DittyListModel.DittysLoadingComplete += DittysLoadingComplete;     
            UserItem = DittyDataDictionary.GetUserItem(accountId);
            UserItem.SetCellData();
            UserItem.SetCountData();           
        }

        private void BindUserItem()
        {
            bindings.Add(this.SetBinding(
                    () => UserItem.Username,
                    () => TextViewTitle.Text,
                    BindingMode.OneWay)
                .ConvertSourceToTarget(SetUsername));



        }

        /// <summary>
        /// Does nothing while no account has been set. Blocking clears the per-account list now and
        /// the adapter's list two seconds later. Unblocking waits two seconds on a background task,
        /// then loads more videos on the UI thread.
        /// </summary>
        private void UserBlockedSet(bool blocked)
        {
            if (DittyListModel != null)
            {
                if (blocked)
                {
                    DittyListModel.DittyVideoList.Clear();
                    DittysLoadingComplete(false);
                    clearAdapterData();  
                }
                else
                {
                    Task.Run(async () =>
                    {
                        await Task.Delay(2000);
                        RunOnUiThread(LoadMoreVideos);
                    });
                }
            }
        }

        /// <summary>
        /// After two seconds, empties the adapter's list and invokes its completion delegate with
        /// false. That reaches DittyListModel_DittysLoadingComplete, which finds a count of 0 and
        /// shows the empty-feed view.
        /// </summary>
        async void clearAdapterData()
        {
            await Task.Delay(2000);
            profileFeedAdapter.DittyListModel.DittyVideoList.Clear();
            profileFeedAdapter.DittyListModel.DittysLoadingComplete(false);
        }

        private string SetUsername(string username)
        {
            if (string.IsNullOrEmpty(username))
            {
                return this.Resources.GetString(Resource.String.page_title_user_profile);
            }
            else
            {
                return "@" + username;
            }
        }


        /// <summary>
        /// All four bindings are one-way from view model to activity, so nothing set here writes
        /// back to the view models.
        /// </summary>
        private void SetBindings()
        {
            bindings.Add(this.SetBinding(
                () => ViewModelMainFeed.TogglePublicPostScroll,
                () => TogglePublicPostScroll,
                BindingMode.OneWay));

            bindings.Add(this.SetBinding(
                () => ViewModelShare.FeedSharing,
                () => ShareExport,
                BindingMode.OneWay));

            bindings.Add(this.SetBinding(
                () => ViewModelUserProfileFeed.DisplayedAccount,
                () => DisplayedAccount,
                BindingMode.OneWay));

            bindings.Add(this.SetBinding(
                () => UserItem.IsBlocked,
                () => UserBlocked,
                BindingMode.OneWay));

        }


        /// <summary>
        /// Holds every binding made by SetBindings and BindUserItem so they can be detached
        /// together.
        /// </summary>
        readonly List<Binding> bindings = new List<Binding>();
        private void DetatchBindings()
        {
            foreach (var b in bindings)
            {
                b.Detach();
            }
            bindings.Clear();
        }

        protected override void OnResume()
        {
            base.OnResume();

            Locator.AnalyticsService.TrackViewAppeared("Ditty Profile Page");
            DittyVideo.LikedSource = "Profile Feed";
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Stops the currently active video cell and cancels any in-flight video cache download
        /// while the activity is not in front.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            if (DittyFeedVideoCell.CurrentActiveCell != null)
            {
                DittyFeedVideoCell.CurrentActiveCell.CellVisible = true;
                DittyFeedVideoCell.CurrentActiveCell.StopVideo();
            }
            DittyVideoCacheManager.CancelCurrentDownload();
        }

        /// <summary>
        /// Detaching is posted to the UI thread after base.OnDestroy.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            this.RunOnUiThread(() =>
            {
                DetatchBindings();
            });
        }

        protected override void OnStart()
        {
            base.OnStart();
            Locator.AnalyticsService.EnterState("ViewingUser");
        }


        /// <summary>
        /// Replaces the default back transition with a slide-out animation.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.nothing, Resource.Animation.back_slide_out);
        }

        void RegisterBackButtonClick()
        {
            if (BackButton != null)
            {
                BackButton.Click += (sender, e) =>
                {
                    OnBackPressed();
                };
            }
        }

        void ProfileMoreDotsClicked()
        {
            if (ProfileDots != null)
            {
                ProfileDots.SetCommand("Click", ViewModelUserProfileFeed.OptionButtonClickedCommand);
            }
        }


        /// <summary>
        /// Showing always replaces any existing dialog first, so only one exists at a time. The
        /// dialog is not cancelable, so only a later false from FeedSharing dismisses it.
        /// </summary>
        void ToggleExportingDialog(bool show)
        {
            if (show)
            {
                if (exportingDialog != null)
                {
                    exportingDialog.Hide();
                    exportingDialog.Dispose();
                    exportingDialog = null;
                }
                exportingDialog = new Dialog(this, Android.Resource.Style.ThemeTranslucentNoTitleBar);

                exportingDialog.SetContentView(Resource.Layout.ExportingActivity);

                exportingDialog.Window.SetBackgroundDrawableResource(Resource.Color.transparent);
                exportingDialog.SetCancelable(false);

                exportingDialog.Show();
            }
            else
            {
                if (exportingDialog != null)
                {
                    exportingDialog.Dismiss();
                    exportingDialog.Dispose();
                    exportingDialog = null;
                }
            }
        }

        /// <summary>
        /// Scrolling is posted back to the UI thread because it touches the RecyclerView.
        /// </summary>
        async void OnTogglePublicPostScroll()
        {
            await Task.Delay(300); //Need to yield because the viewmodel takes a second to upadte the message
            Console.WriteLine("======================start");
            Console.WriteLine("======================" + DittyFeedView.ChildCount);
            Console.WriteLine("======================end");
            RunOnUiThread(ScrollLastPostToTopOfScreen);
        }

        public void RefreshFeed()
        {
            profileFeedAdapter.DittyListModel.RefreshList();
        }

        /// <summary>
        /// Only marks the activity initialized; the refresh spinner is cleared in the
        /// loading-complete handler.
        /// </summary>
        void DittyListModel_ListIsRefreshing(bool refreshing)
        {
            if (!initialized)
            {
                initialized = true;
            }
        }

        /// <summary>
        /// Runs when the adapter's list model finishes loading, and first stops the pull-to-refresh
        /// spinner. A null or empty list makes the empty-feed view Visible; otherwise it becomes
        /// Invisible, which keeps its layout space, unlike the Gone set in OnCreate.
        /// </summary>
        void DittyListModel_DittysLoadingComplete(bool complete)
        {
            PullToRefresh.Refreshing = false;

            if (EmptyFeedView == null)
            {
                return;
            }

            if (profileFeedAdapter.DittyListModel == null 
                || profileFeedAdapter.DittyListModel.DittyVideoList == null 
                || profileFeedAdapter.DittyListModel.DittyVideoList.Count == 0)
            {
                RunOnUiThread(() =>
                {
                    EmptyFeedView.Visibility = ViewStates.Visible;
                });
            }
            else
            {
                RunOnUiThread(() =>
                {
                    EmptyFeedView.Visibility = ViewStates.Invisible;
                });
            }
        }
        /// <summary>
        /// Called by the swipe-refresh layout on a pull; the spinner stays on until loading
        /// completes.
        /// </summary>
        public void OnRefresh()
        {
            RefreshFeed();
        }


        /// <summary>
        /// ChildCount counts only the rows currently laid out, not the whole list, and at least two
        /// are needed. The last attached row's Y is its offset from the top of the RecyclerView, so
        /// scrolling by it brings that row to the top. For example, a row at Y = 840 scrolls the
        /// list by 840 pixels.
        /// </summary>
        void ScrollLastPostToTopOfScreen()
        {
            if (DittyFeedView.ChildCount > 1)
            {
                var lastItem = DittyFeedView.GetChildAt(DittyFeedView.ChildCount - 1);
                var offset = (int)lastItem.GetY();
                DittyFeedView.SmoothScrollBy(0, offset);
            }
        }

        /// <summary>
        /// Loads the next page on both the per-account list model and the adapter's list model. It
        /// needs DittyListModel to be set, which UserBlockedSet checks before scheduling it.
        /// </summary>
        void LoadMoreVideos()
        {
            DittyListModel.LoadMoreVideos();
            profileFeedAdapter.DittyListModel.LoadMoreVideos();
        }
    }
}
