/*
 * Runs the main feed screen: a three-page ViewPager, filled by MainFeedPagerAdapter and mirrored
 * by a TabLayout, kept in step with MainFeedViewModel's feed type. OnCreate builds the pager and
 * tabs, then binds three view-model values (logged-in flag, upload status, selected feed type) to
 * properties of this activity whose setters update the UI. Page selection and incoming intents run
 * SwitchFeedTypeCommand; the bound FeedTypeSelected setter maps a feed type back to a page index
 * through FeedTypeChanged. Upload status changes replace a snackbar, and the activity listens to
 * that snackbar's attach and detach to raise and restore the floating action button. Lifecycle
 * overrides call the view models' wrapper methods and stop or hide the active video cell.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DAL;
using Java.Util;
using JimBobBennett.MvvmLight.AppCompat;
using GalaSoft.MvvmLight.Helpers;
using Ditty.ViewModel;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using System.Linq.Expressions;
using System.Timers;
using Android.Support.V4.View;


namespace Ditty_Droid
{
    /// <summary>
    /// Portrait only, with the keyboard hidden. SingleTop means a launch while this activity is
    /// already on top goes to OnNewIntent instead of creating a second instance.
    /// </summary>
    [Activity(Label = "@string/my_profile_home_title", Theme = "@style/AppTheme",
        ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.StateAlwaysHidden,
        LaunchMode = LaunchMode.SingleTop)]
    public class MainFeedActivity : DittyActivity, ViewPager.IOnPageChangeListener, View.IOnAttachStateChangeListener
    {
        /// <summary>
        /// Supplies the three tab pages; created in OnCreate before the tabs are set up.
        /// </summary>
        private MainFeedPagerAdapter pagerAdapter;
        /// <summary>
        /// The snackbar now showing upload status, or null when there is none; SetUploadingStatus
        /// dismisses and disposes it before making a new one.
        /// </summary>
        private Snackbar mSnackbar;
        /// <summary>
        /// Count badge drawn over the third tab; created on the first window focus, once the
        /// TabLayout has a measured size.
        /// </summary>
        private ActivityCountView mActivityCountView;
        /// <summary>
        /// Holds every binding made in OnCreate so DetatchBindings can detach them in OnDestroy.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();

        #region ViewModels

        /// <summary>
        /// Read from the locator once, when the activity is constructed, unlike the properties
        /// below, which read App.Locator on each access.
        /// </summary>
        private PermissionsOnBoardingViewModel PermissionsViewModel = Locator.PermissionsOnBoardingViewModel;

        /// <summary>
        /// The view-model properties cache nothing here; each access asks App.Locator again.
        /// </summary>
        private MainFeedViewModel ViewModelMainFeed
        {
            get { return App.Locator.MainFeed; }
        }

        private DittyFeedViewModel ViewModelDittyFeed
        {
            get { return App.Locator.DittyFeed; }
        }

        private FindFriendsViewModel ViewModelFindFriends
        {
            get { return App.Locator.FindFriends; }
        }

        private UserProfileFeedViewModel ViewModelUserProfileFeed
        {
            get { return App.Locator.UserProfile; }
        }

        private ActivityFeedViewModel ViewModelActivityFeed
        {
            get { return App.Locator.ActivityFeed; }
        }

        private ShareViewModel ViewModelShare
        {
            get { return App.Locator.Share; }
        }

        #endregion

        #region Widgets

        /// <summary>
        /// Each widget property looks its view up on first access and caches it in the backing
        /// field further down. Reading one before SetContentView in OnCreate returns null, and the
        /// null is not cached, so the lookup runs again on the next access.
        /// </summary>
        private DittyFab FloatingActionButton
        {
            get { return _dittyFab ?? (_dittyFab = FindViewById<DittyFab>(Resource.Id.floating_button)); }
        }

        private AppCompatImageButton SettingsButton
        {
            get { return _settingsButton ?? (_settingsButton = FindViewById<AppCompatImageButton>(Resource.Id.settings_button)); }
        }

        private AppCompatImageView DittyImage
        {
            get { return _dittyImage ?? (_dittyImage = FindViewById<AppCompatImageView>(Resource.Id.ditty_image)); }
        }

        private AppCompatImageButton FindFriendsButton
        {
            get { return _findFriendsButton ?? (_findFriendsButton = FindViewById<AppCompatImageButton>(Resource.Id.find_friends_button)); }
        }

        private ViewPager Pager
        {
            get { return _pager ?? (_pager = FindViewById<ViewPager>(Resource.Id.pager)); }
        }

        private TabLayout TabLayout
        {
            get { return _tabLayout ?? (_tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout)); }
        }

        private CoordinatorLayout CoordinatorLayout
        {
            get { return _coordinatorLayout ?? (_coordinatorLayout = FindViewById<CoordinatorLayout>(Resource.Id.main_content)); }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Target of the binding from MainFeedViewModel.IsLoggedIn; every assignment reapplies the
        /// logged-in UI through SetUserLoggedIn.
        /// </summary>
        public bool IsLoggedIn
        {
            get { return _isLoggedIn; }
            set
            {
                _isLoggedIn = value;
                SetUserLoggedIn(_isLoggedIn);
            }
        }

        /// <summary>
        /// Target of the binding from DittyFeedViewModel.UploadStatus; every assignment rebuilds
        /// the snackbar, even when the value is unchanged.
        /// </summary>
        public UploadStatus UploadStatus
        {
            get { return _uploadStatus; }
            set
            {
                _uploadStatus = value;
                SetUploadingStatus(value);
            }
        }

        /// <summary>
        /// Target of the binding from MainFeedViewModel.FeedTypeSelected; every assignment moves
        /// the pager to the page that matches the type.
        /// </summary>
        public FeedType FeedTypeSelected
        {
            get { return _feedTypeSelected; }
            set
            {
                _feedTypeSelected = value;
                FeedTypeChanged();
            }
        }

        #endregion

        #region Life Cycle

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be in place before any widget property or ActivityToolbar is read
            // below.
            SetContentView(Resource.Layout.activity_main_feed);
            SetSupportActionBar(ActivityToolbar);

            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
            }

            // Instantiate a ViewPager and a PagerAdapter.
            pagerAdapter = new MainFeedPagerAdapter(SupportFragmentManager);
            Pager.Adapter = pagerAdapter;
            Pager.AddOnPageChangeListener(this);

            // Keeps up to two pages on each side of the current one alive; with three tabs, no
            // page is torn down when switching.
            Pager.OffscreenPageLimit = 2;
            // SetupWithViewPager creates the tabs from the adapter, so SetIconsToTab has to come
            // after it. SetIconsToTab also needs the adapter to yield at least three pages, or
            // GetTabAt returns null.
            TabLayout.SetupWithViewPager(Pager);
            TabLayout.SetSelectedTabIndicatorColor(new Color(ContextCompat.GetColor(this, Resource.Color.white)));
            SetIconsToTab();

            if (ViewModelMainFeed.StoredFeedType == FeedType.Private)
            {
                Pager.SetCurrentItem(0, true);
            }

            // Each binding runs from the view-model source to one of the properties above, so
            // their setters run when the source changes.
            bindings.Add(this.SetBinding(
                () => ViewModelMainFeed.IsLoggedIn,
                () => IsLoggedIn));

            bindings.Add(this.SetBinding(
                () => ViewModelDittyFeed.UploadStatus,
                () => UploadStatus));


            bindings.Add(this.SetBinding(
                () => ViewModelMainFeed.FeedTypeSelected,
                () => FeedTypeSelected));

            // These handlers only record analytics; the buttons' real actions come from the
            // commands attached to the same Click events below.
            SettingsButton.Click += (sender, e) => Locator.AnalyticsService.TrackButtonPress("Main Feed View", "Settings", false);
            FindFriendsButton.Click += (sender, e) => Locator.AnalyticsService.TrackButtonPress("Main Feed View", "Find Friends", false);

            #region Commands

            FloatingActionButton.SetCommand("Click", ViewModelDittyFeed.CreateNewDittyCommand);
            FindFriendsButton.SetCommand("Click", ViewModelMainFeed.FindFriendsButtonCommand);
            SettingsButton.SetCommand("Click", ViewModelMainFeed.SettingsButtonCommand);


            #endregion
            // After CreateWrapper, the Find Friends state is applied straight from the session, so
            // the button matches the current login state.
            ViewModelMainFeed.CreateWrapper();
            SetUserLoggedIn(SessionManager.Instance.IsLoggedIn);
        }
        #endregion


        #region xamarin methods go here

        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);

            // Runs once, on the first focus change after layout, when TabLayout.Width and Height
            // are known. Example: for a 1080 px wide tab bar where 10 dp converts to 30 px, xPos =
            // 719.28 + 179.82 + 30 = 929.1. That is the middle of the third tab plus 10 dp. yPos
            // is the bar's middle minus 10 dp.
            if(mActivityCountView == null)
            {
                var layoutParams = new ViewGroup.LayoutParams(AndroidUtils.ConvertDpToPixels(18), AndroidUtils.ConvertDpToPixels(18));
                var xPos = (TabLayout.Width * 0.666f) + (TabLayout.Width * 0.333f * 0.5f) + AndroidUtils.ConvertDpToPixels(10);
                var yPos = TabLayout.GetY() + (TabLayout.Height * 0.5f) - AndroidUtils.ConvertDpToPixels(10);
                mActivityCountView = new ActivityCountView(this);
                AddContentView(mActivityCountView, layoutParams);
                mActivityCountView.SetX(xPos);
                mActivityCountView.SetY(yPos);
            }
        }

        #endregion


        private DittyFab _dittyFab;
        private AppCompatImageButton _settingsButton;
        private AppCompatImageView _dittyImage;
        private AppCompatImageButton _findFriendsButton;
        private ViewPager _pager;
        private TabLayout _tabLayout;
        private CoordinatorLayout _coordinatorLayout;
        private bool _isLoggedIn;
        private UploadStatus _uploadStatus;
        private FeedType _feedTypeSelected;

        /// <summary>
        /// These starting icons show page 0 as selected, the same set that case 0 of OnPageSelected
        /// applies.
        /// </summary>
        private void SetIconsToTab()
        {
            TabLayout.GetTabAt(0).SetIcon(Resource.Drawable.nav_underlined_left);
            TabLayout.GetTabAt(1).SetIcon(Resource.Drawable.nav_middle_border);
            TabLayout.GetTabAt(2).SetIcon(Resource.Drawable.nav_right_border);
        }

        /// <summary>
        /// Precondition: when loggedIn is true, SessionManager.Instance.UserSession must be
        /// non-null, because its AccountId loads the profile. Logging out only dims Find Friends to
        /// 0.2 alpha; the button's enabled state is not touched here.
        /// </summary>
        private void SetUserLoggedIn(bool loggedIn)
        {
            if (loggedIn)
            {
                ViewModelUserProfileFeed.SetUserProfile(SessionManager.Instance.UserSession.AccountId);
                FindFriendsButton.Alpha = 1f;
            }
            else
            {
                FindFriendsButton.Alpha = 0.2f;
            }
        }

        /// <summary>
        /// Required by IOnPageChangeListener; no scroll handling is done.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        private void SetDittysToastVisible(int scrollOffset)
        {
        }

        /// <summary>
        /// Required by IOnPageChangeListener; no state handling is done.
        /// </summary>
        public void OnPageScrollStateChanged(int state)
        {
        }

        // This method will be invoked when a new page becomes selected.
        public void OnPageSelected(int position)
        {
            // Stops any video that is playing before the page changes.
            if (DittyFeedVideoCell.CurrentActiveCell != null)
            {
                DittyFeedVideoCell.CurrentActiveCell.StopVideo();
            }

            // Each case sets all three tab icons so only the selected tab shows its selected
            // variant. If the command changes FeedTypeSelected, the bound setter maps it back to
            // this same page. Page 1 re-runs StoredFeedType, so the middle tab returns to
            // whichever of Public, Private or Likes was stored.
            switch (position)
            {
                case 0:
                    DittyImage.Visibility = ViewStates.Visible;
                    ToolbarTitleTextView.Text = string.Empty;
                    AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
                    TabLayout.GetTabAt(0).SetIcon(Resource.Drawable.nav_underlined_left);
                    TabLayout.GetTabAt(1).SetIcon(Resource.Drawable.nav_middle_border);
                    TabLayout.GetTabAt(2).SetIcon(Resource.Drawable.nav_right_border);
                    ViewModelMainFeed.SwitchFeedTypeCommand.Execute(FeedType.Main);
                    break;
                case 1:
                    DittyImage.Visibility = ViewStates.Gone;
                    ToolbarTitleTextView.Text = Resources.GetString(Resource.String.ditty_declare);
                    AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
                    TabLayout.GetTabAt(0).SetIcon(Resource.Drawable.nav_underlined_middle);
                    TabLayout.GetTabAt(1).SetIcon(Resource.Drawable.nav_middle_no_border);
                    TabLayout.GetTabAt(2).SetIcon(Resource.Drawable.nav_right_border);
                    SetUserLoggedIn(SessionManager.Instance.IsLoggedIn);
                    ViewModelMainFeed.SwitchFeedTypeCommand.Execute(ViewModelMainFeed.StoredFeedType);
                    break;
                case 2:
                    DittyImage.Visibility = ViewStates.Gone;
                    ToolbarTitleTextView.Text = Resources.GetString(Resource.String.activity_feed_title);
                    TabLayout.GetTabAt(0).SetIcon(Resource.Drawable.nav_underlined_middle);
                    TabLayout.GetTabAt(1).SetIcon(Resource.Drawable.nav_middle_border);
                    TabLayout.GetTabAt(2).SetIcon(Resource.Drawable.nav_right_no_border);
                    // Opening the activity tab clears the notification count and then reloads the
                    // activity list in refresh mode.
                    ViewModelActivityFeed.ResetNotificationCount();
                    ViewModelActivityFeed.GetActivity(refreshMode: true);
                    SetUserLoggedIn(SessionManager.Instance.IsLoggedIn);
                    ViewModelMainFeed.SwitchFeedTypeCommand.Execute(FeedType.Activity);
                    break;
            }

        }

        /// <summary>
        /// The home/up button runs FindFriends' NavigateBackCommand and then still falls through to
        /// the base handling.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    ViewModelFindFriends.NavigateBackCommand.Execute(null);
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Back sends the whole task to the background instead of finishing, so this activity and
        /// its bindings stay alive.
        /// </summary>
        public override void OnBackPressed()
        {
            MoveTaskToBack(true);
        }

        /// <summary>
        /// Enters the wrapper on three view models; the main feed's entry is matched by
        /// LeaveWrapper in OnStop.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            ViewModelMainFeed.EnterWrapper();
            ViewModelUserProfileFeed.EnterWrapper();
            ViewModelActivityFeed.EnterWrapper();
        }

        protected override void OnStop()
        {
            ViewModelMainFeed.LeaveWrapper();
            base.OnStop();
        }

        /// <summary>
        /// Marks the active video cell invisible and stops it, then cancels the video cache
        /// manager's current download. OnResume marks the cell visible again but leaves it stopped.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            if (DittyFeedVideoCell.CurrentActiveCell != null)
            {
                DittyFeedVideoCell.CurrentActiveCell.CellVisible = false;
                DittyFeedVideoCell.CurrentActiveCell.StopVideo();
            }
            DittyVideoCacheManager.CancelCurrentDownload();
        }


        /// <summary>
        /// Detaching here keeps the view models from pushing values into the properties of a
        /// destroyed activity.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            DetatchBindings();
        }

        /// <summary>
        /// With SingleTop, repeat launches arrive here. "screen" must equal "mainFeed" exactly
        /// (ordinal, case-sensitive). "parameter" picks the feed type; a null or unknown value
        /// matches no case and changes nothing. Example: parameter "likes" runs the command with
        /// Likes; if that reaches FeedTypeSelected, FeedTypeChanged selects page 1.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            if (intent.Extras == null)
                return;

            var screen = intent.Extras.GetString("screen");
            var parameter = intent.Extras.GetString("parameter");

            if (string.Compare(screen, "mainFeed",
                    StringComparison.Ordinal) == 0)
            {
                switch (parameter)
                {
                    case "main":
                        ViewModelMainFeed.SwitchFeedTypeCommand.Execute(FeedType.Main);
                        break;
                    case "public":
                        ViewModelMainFeed.SwitchFeedTypeCommand.Execute(FeedType.Public);
                        break;
                    case "private":
                        ViewModelMainFeed.SwitchFeedTypeCommand.Execute(FeedType.Private);
                        break;
                    case "likes":
                        ViewModelMainFeed.SwitchFeedTypeCommand.Execute(FeedType.Likes);
                        break;
                    case "activity":
                        ViewModelMainFeed.SwitchFeedTypeCommand.Execute(FeedType.Activity);
                        break;
                }
            }
        }


        /// <summary>
        /// Detaches each binding, then empties the list, so a second call does nothing.
        /// </summary>
        private void DetatchBindings()
        {
            foreach (var binding in bindings)
            {
                binding.Detach();
            }

            bindings.Clear();
        }

        protected override void OnResume()
        {
            base.OnResume();
            ViewModelMainFeed.ResumeWrapper();
           
            // When logged in, the profile page is pointed at the session's account. The
            // permissions check runs only while no "permissionsOnboarding" document exists in the
            // local store.
            if (SessionManager.Instance.IsLoggedIn)
            {
                ViewModelUserProfileFeed.DisplayedAccount = SessionManager.Instance.UserSession.AccountId;

                if (!Ditty.DataAccess.Instance.CbManager.DocExist("permissionsOnboarding", true))
                {
                    PermissionsViewModel.CheckPermissionsAndSetPermissionCardWhenNeeded();
                }
            }

            // Re-syncs the pager with the current FeedTypeSelected before the page-based checks
            // below, so they read the resynced index.
            FeedTypeChanged();

            // The active cell is made visible again but stopped, so no video resumes playing by
            // itself on return.
            if (DittyFeedVideoCell.CurrentActiveCell != null)
            {
                DittyFeedVideoCell.CurrentActiveCell.CellVisible = true;
                DittyFeedVideoCell.CurrentActiveCell.StopVideo();
            }

            if (Pager.CurrentItem == 0)
            {
                ToolbarTitleTextView.Text = string.Empty;
            }

            if (Pager.CurrentItem == 1)
            {
                // The rating prompt is dispatched through the UI-thread helper, and only when the
                // middle page is showing.
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(Locator.RatingPrompt.Run);
            }

            Locator.AnalyticsService.TrackViewAppeared("Activity Feed");
            Locator.AnalyticsService.EnterState("MainFeed");
            DittyVideo.LikedSource = "Main Feed";
        }

        /// <summary>
        /// Maps Main to page 0, Public, Private and Likes to page 1, and Activity to page 2; any
        /// other value leaves the pager alone. Moving to a different page fires OnPageSelected,
        /// which runs SwitchFeedTypeCommand again. For page 1 that command uses StoredFeedType.
        /// </summary>
        private void FeedTypeChanged()
        {
            switch (FeedTypeSelected)
            {
                case FeedType.Main:
                    Pager.CurrentItem = 0;
                    break;
                case FeedType.Public:
                    Pager.CurrentItem = 1;
                    break;
                case FeedType.Private:
                    Pager.CurrentItem = 1;
                    break;
                case FeedType.Likes:
                    Pager.CurrentItem = 1;
                    break;
                case FeedType.Activity:
                    Pager.CurrentItem = 2;
                    break;
            }
        }

        protected override void OnRestart() {
            base.OnRestart();
        }

        /// <summary>
        /// Dismisses and disposes any existing snackbar first, so at most one is shown; a status
        /// outside the four cases leaves none.
        /// </summary>
        private void SetUploadingStatus(UploadStatus status)
        {
            #region
            if(mSnackbar != null)
            {
                mSnackbar.Dismiss();
                mSnackbar.Dispose();
                mSnackbar = null;
            }
            #endregion

            switch (status)
            {
                // Uploading and Finishing use LengthIndefinite, so their snackbars stay until the
                // next status change replaces them. Success and Failed use LengthLong.
                case UploadStatus.Uploading:
                    #region
                    mSnackbar = Snackbar.Make(CoordinatorLayout, Resources.GetString(Resource.String.snackbar_upload), Snackbar.LengthIndefinite);
                    mSnackbar.View.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.snackbar_upload)));
                    // Looks up the message TextView through the design support library's own
                    // snackbar_text id, so its font, color, alpha and size can be restyled.
                    var mSnackbarMessage = mSnackbar.View.FindViewById<TextView>(Android.Support.Design.Resource.Id.snackbar_text);
                    AndroidUtils.SetFont(mSnackbarMessage, "Regular");
                    mSnackbarMessage.SetTextColor(new Color(ContextCompat.GetColor(this, Resource.Color.snackbar_upload_message)));
                    mSnackbarMessage.Alpha = 0.82f;
                    mSnackbarMessage.SetTextSize(ComplexUnitType.Sp, 14);
                    // Fixes the snackbar at 56 dp tall, whatever its message length.
                    mSnackbar.View.LayoutParameters.Height = AndroidUtils.ConvertDpToPixels(56);
                    // Registers this activity for attach and detach, which moves the floating
                    // button while the snackbar is on screen.
                    mSnackbar.View.AddOnAttachStateChangeListener(this);
                    mSnackbar.Show();
                    #endregion
                    break;
                case UploadStatus.Finishing:
                    #region
                    mSnackbar = Snackbar.Make(CoordinatorLayout, Resources.GetString(Resource.String.snackbar_upload_finishing), Snackbar.LengthIndefinite);
                    mSnackbar.View.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.snackbar_upload)));
                    mSnackbarMessage = mSnackbar.View.FindViewById<TextView>(Android.Support.Design.Resource.Id.snackbar_text);
                    AndroidUtils.SetFont(mSnackbarMessage, "Regular");
                    mSnackbarMessage.SetTextColor(new Color(ContextCompat.GetColor(this, Resource.Color.snackbar_upload_message)));
                    mSnackbarMessage.Alpha = 0.82f;
                    mSnackbarMessage.SetTextSize(ComplexUnitType.Sp, 14);
                    mSnackbar.View.LayoutParameters.Height = AndroidUtils.ConvertDpToPixels(56);
                    mSnackbar.View.AddOnAttachStateChangeListener(this);
                    mSnackbar.Show();
                    #endregion
                    break;
                case UploadStatus.Success:
                    #region
                    mSnackbar = Snackbar.Make(CoordinatorLayout, Resources.GetString(Resource.String.snackbar_upload_success), Snackbar.LengthLong);
                    mSnackbar.View.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.snackbar_upload_success)));
                    mSnackbarMessage = mSnackbar.View.FindViewById<TextView>(Android.Support.Design.Resource.Id.snackbar_text);
                    AndroidUtils.SetFont(mSnackbarMessage, "Regular");
                    mSnackbarMessage.SetTextColor(new Color(ContextCompat.GetColor(this, Resource.Color.snackbar_upload_message)));
                    mSnackbarMessage.Alpha = 0.82f;
                    mSnackbarMessage.SetTextSize(ComplexUnitType.Sp, 14);
                    mSnackbar.View.LayoutParameters.Height = AndroidUtils.ConvertDpToPixels(56);
                    mSnackbar.View.AddOnAttachStateChangeListener(this);
                    mSnackbar.Show();
                    #endregion
                    break;
                case UploadStatus.Failed:
                    #region
                    // Failed uses its own background and message colors and full message alpha;
                    // the other three cases use 0.82.
                    mSnackbar = Snackbar.Make(CoordinatorLayout, Resources.GetString(Resource.String.snackbar_upload_failed), Snackbar.LengthLong);
                    mSnackbar.View.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.snackbar_upload_failed)));
                    mSnackbarMessage = mSnackbar.View.FindViewById<TextView>(Android.Support.Design.Resource.Id.snackbar_text);
                    AndroidUtils.SetFont(mSnackbarMessage, "Regular");
                    mSnackbarMessage.SetTextColor(new Color(ContextCompat.GetColor(this, Resource.Color.snackbar_upload_failed_message)));
                    mSnackbarMessage.Alpha = 1f;
                    mSnackbarMessage.SetTextSize(ComplexUnitType.Sp, 14);
                    mSnackbar.View.LayoutParameters.Height = AndroidUtils.ConvertDpToPixels(56);
                    mSnackbar.View.AddOnAttachStateChangeListener(this);
                    mSnackbar.Show();
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Only snackbar views register this listener, so attaching means a snackbar appeared; the
        /// floating button moves up 44 dp to stay clear of it.
        /// </summary>
        public void OnViewAttachedToWindow(View attachedView)
        {
            FloatingActionButton.TranslationY = AndroidUtils.ConvertDpToPixels(-44);
        }

        /// <summary>
        /// The snackbar left the window, so the floating button returns to its resting position.
        /// </summary>
        public void OnViewDetachedFromWindow(View detachedView)
        {
            FloatingActionButton.TranslationY = 0;
        }
    }
}
