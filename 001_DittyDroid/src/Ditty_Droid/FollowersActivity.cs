/*
 * Shows the followers of the displayed account in a list with pull-to-refresh, an empty-state
 * label and back navigation that slides out to the right. OnCreate sets the layout, builds a
 * FollowersListAdapter for the list view, and registers an observer that updates the empty label
 * on each adapter data change. It also registers the activity as the refresh listener. A pull
 * gesture runs OnRefresh, which asks the adapter to reload and, after a short delay, hides the
 * spinner and re-checks the label. The lazily looked-up views depend on SetContentView having run
 * first.
 */
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using FFImageLoading;
using Ditty.Common;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;
using System;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;
using Android.Support.V4.View;
using Android.Graphics;
using Android.Runtime;
using System.Threading.Tasks;
using Android.Database;

namespace Ditty_Droid
{
	[Activity(Label = "@string/page_title_followers", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class FollowersActivity : DittyActivity, SwipeRefreshLayout.IOnRefreshListener
    {
		FollowersListAdapter followersListAdapter;
        DittySearchView mSearchView;

		private FollowersViewModel ViewModelFollowers
		{
			get
			{
				return App.Locator.Followers;
			}
		}

		AppCompatImageButton _backButton;
		AppCompatImageButton BackButton
		{
			get
			{
				// A null lookup result is not kept, because the ?? assignment stores null and the
				// next access repeats FindViewById; a found view is looked up only once.
				return this._backButton ?? (this._backButton = this.FindViewById<AppCompatImageButton>(Resource.Id.backButton));
			}
		}

		ListView _followersListView;
		ListView FollowersListView
		{
			get
			{
				return this._followersListView ?? (this._followersListView = this.FindViewById<ListView>(Resource.Id.followersListView));
			}
		}

		DittyFeedPullToRefreshView _pullToRefresh;
		DittyFeedPullToRefreshView PullToRefresh
		{
			get
			{
				return this._pullToRefresh ?? (this._pullToRefresh = this.FindViewById<DittyFeedPullToRefreshView>(Resource.Id.pull_to_refresh));
			}
		}

        DittyTextView _emptyFollowerTV;
        DittyTextView EmptyFollowerTV
		{
			get
			{
				return this._emptyFollowerTV ?? (this._emptyFollowerTV = this.FindViewById<DittyTextView>(Resource.Id.emptyFollowerTV));

			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetStatusBarColor(Resource.Color.blue); 
			// Must come before any of the view properties is read, since they search this layout.
			this.SetContentView(Resource.Layout.activity_followers);

             SetSupportActionBar(ActivityToolbar);
             SupportActionBar.SetDisplayHomeAsUpEnabled(true);
             SupportActionBar.SetDisplayShowHomeEnabled(true);

             if(ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
            } 
                followersListAdapter = new FollowersListAdapter(this);
                FollowersListView.Adapter = followersListAdapter;
                // The observer fires on each NotifyDataSetChanged from the adapter, such as after
                // a page loads or a filter publishes, and keeps the empty label in step with
                // UsersList.
                followersListAdapter.RegisterDataSetObserver(new EmptyStateObserver(this));
                PullToRefresh.SetOnRefreshListener(this);
             

			RegisterBackButtonClick ();
            // Runs one second after creation, so the spinner is cleared and the empty label
            // reflects whatever list the adapter holds by then.
            FinishedRefreshing(1000);

		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			return true;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
                case Android.Resource.Id.Home:
				// The up arrow goes through OnBackPressed so it gets the same slide-out animation
				// as the hardware back key.
				OnBackPressed ();
                    break;
			}
			return base.OnOptionsItemSelected(item);
		}

        protected override void OnStop()
        {
			base.OnStop();
        }

		public override void OnBackPressed()
		{
            base.OnBackPressed();
			// Called after base.OnBackPressed finishes the activity, so this transition replaces
			// the default exit animation.
			this.OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
		}

		private void RegisterBackButtonClick()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Click += (sender, e) =>
				{
                    OnBackPressed();
				};
			}
		}

        public void OnRefresh()
        {
			RefreshList();
        }

		void RefreshList()
		{
			followersListAdapter.Refresh();
			FinishedRefreshing(500);
		}

        /// <summary>
        /// Waits the given delay on the UI context and then clears the refresh spinner whether or
        /// not loading has finished. It shows the empty label only when UsersList has no users; for
        /// example, 500 ms after a pull with zero followers, the label becomes visible.
        /// </summary>
        async void FinishedRefreshing(int millisecondsDelay = 500)
        {
            await Task.Delay(millisecondsDelay);
			PullToRefresh.Refreshing = false;
            if (followersListAdapter.UsersList.Count > 0)
            {
                EmptyFollowerTV.Visibility = Android.Views.ViewStates.Invisible;
            }
            else
            {
                EmptyFollowerTV.Visibility = Android.Views.ViewStates.Visible;
            }

        }

		/// <summary>
		/// Reacts to every adapter data change, independent of the timed check in
		/// FinishedRefreshing.
		/// </summary>
		private class EmptyStateObserver : DataSetObserver
		{
			private readonly FollowersActivity _activity;

			public EmptyStateObserver(FollowersActivity activity)
			{
				_activity = activity;
			}

			public override void OnChanged()
			{
				base.OnChanged();
				_activity.EmptyFollowerTV.Visibility = _activity.followersListAdapter.UsersList.Count > 0
					? Android.Views.ViewStates.Invisible : Android.Views.ViewStates.Visible;
			}
		}

		private class SearchViewExpandListener : Java.Lang.Object, MenuItemCompat.IOnActionExpandListener
		{
			private readonly IFilterable _adapter;

			public SearchViewExpandListener(IFilterable adapter)
			{
				_adapter = adapter;
			}

			public bool OnMenuItemActionCollapse(IMenuItem item)
			{
				// Collapsing search filters with an empty string, which every display name
				// contains, so the full list is published again.
				_adapter.Filter.InvokeFilter(string.Empty);
				return true;
			}

			public bool OnMenuItemActionExpand(IMenuItem item)
			{
				return true;
			}
		}
	}
}
