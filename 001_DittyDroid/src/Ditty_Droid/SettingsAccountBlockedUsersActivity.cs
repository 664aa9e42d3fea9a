/*
 * Lists the users the current account has blocked through BlockedUsersListAdapter and supports
 * pull to refresh. OnCreate sets the layout before the lazily found views are used, wires the
 * adapter and refresh listener, and schedules a first FinishedRefreshing. OnResume reloads the
 * adapter each time the screen returns. Each refresh reloads the adapter, then after a fixed delay
 * stops the spinner and shows either the list or the empty-state label.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Ditty.ViewModel;
using Android.Widget;
using System.Threading.Tasks;
using Android.Support.V7.Widget;
using Ditty.Common;
using Android.Support.V4.Widget;
using Android.Content.PM;

namespace Ditty_Droid
{
    [Activity(Label = "@string/page_title_blocked_users", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsAccountBlockedUsersActivity : DittyActivity, SwipeRefreshLayout.IOnRefreshListener
    {
        BlockedUsersListAdapter blockedUsersListAdapter;

        UserProfileFeedViewModel ViewModelUserProfile { get { return App.Locator.UserProfile; } }

        AppCompatImageButton backButton;
        AppCompatImageButton BackButton { get { return backButton ?? (backButton = FindViewById<AppCompatImageButton>(Resource.Id.toolbarBackButton)); } }

        ListView blockedUsersListView;
        ListView BlockedUsersListView { get { return blockedUsersListView ?? (blockedUsersListView = FindViewById<ListView>(Resource.Id.blockedUsersListview)); } }

        DittyFeedPullToRefreshView pullToRefresh;
        DittyFeedPullToRefreshView PullToRefresh { get { return pullToRefresh ?? (pullToRefresh = FindViewById<DittyFeedPullToRefreshView>(Resource.Id.blockedUsersSwipeRefresh)); } }

        DittyTextView emptyBlockedUserTV;
        DittyTextView EmptyBlockedUserTV { get { return emptyBlockedUserTV ?? (emptyBlockedUserTV = FindViewById<DittyTextView>(Resource.Id.emptyBlockedUser)); } }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStatusBarColor(Resource.Color.appThemeColor);
            // Must run before any of the FindViewById-backed properties above, which would
            // otherwise find nothing.
            SetContentView(Resource.Layout.view_settings_account_blocked_users);

            blockedUsersListAdapter = new BlockedUsersListAdapter (this);
            BlockedUsersListView.Adapter = blockedUsersListAdapter;
            PullToRefresh.SetOnRefreshListener (this);

            RegisterBackButtonClick();

            // Waits one second instead of the default half second before first choosing between
            // the list and the empty label.
            FinishedRefreshing(1000);


            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            blockedUsersListAdapter.RefreshList();
        }


        protected override void OnStop()
        {
            base.OnStop();

        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Plays the reverse enter and leave animations as the activity closes.
            this.OverridePendingTransition(Resource.Animation.animation_enter_reverse, Resource.Animation.animation_leave_reverse);
        }

        void RegisterBackButtonClick()
        {
            if (BackButton != null)
            {
                // Sends the toolbar back button through OnBackPressed so it gets the same reverse
                // transition.
                BackButton.Click += (sender, e) => { OnBackPressed(); };
            }
        }

        #region SwipeRefreshLayout.IOnRefreshListener

        public void OnRefresh()
        {
            RefreshList();
        }

        void RefreshList()
        {
            blockedUsersListAdapter.RefreshList();
            FinishedRefreshing();
        }

        /// <summary>
        /// Callers do not wait for this async void method, and the delay is fixed rather than tied
        /// to when the adapter's reload finishes.
        /// </summary>
        async void FinishedRefreshing(int millisecondsDelay = 500)
        {
            await Task.Delay(millisecondsDelay);
            PullToRefresh.Refreshing = false;

            // The list counts as non-empty only when its item count reaches the adapter's view
            // type count; with 2 view types and 1 item, the empty label is shown and the list
            // hidden.
            if(blockedUsersListAdapter.Count >= blockedUsersListAdapter.ViewTypeCount) {
                EmptyBlockedUserTV.Visibility = ViewStates.Invisible;
                PullToRefresh.Visibility = ViewStates.Visible;
            } else {
                PullToRefresh.Visibility = ViewStates.Invisible;
                EmptyBlockedUserTV.Visibility = ViewStates.Visible;
            }
        }

        #endregion

    }
}
