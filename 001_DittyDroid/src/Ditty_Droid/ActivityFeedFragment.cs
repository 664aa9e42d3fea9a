/*
 * Shows the activity feed in a RecyclerView with pull-to-refresh, a sign-in upsell and an
 * empty-feed view. OnCreateView inflates the layout and drops cached child views.
 * OnActivityCreated then enters the activity-feed view model, sets up the adapter and layout
 * manager, registers for refresh events and binds view visibility to view model state. A pull
 * calls OnRefresh, which asks the adapter to reload; the spinner stops when the view model reports
 * that refreshing has ended.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Helpers;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.ViewModel;
using SupportFragment = Android.Support.V4.App.Fragment;
using Android.Graphics;
using Newtonsoft.Json;
using Android.Runtime;
using Java.Lang;
using Android.Support.V4.Content.Res;

namespace Ditty_Droid
{
    public class ActivityFeedFragment : SupportFragment, SwipeRefreshLayout.IOnRefreshListener
    {
        /// <summary>
        /// Bindings are kept here so DetatchBindings can detach them all together.
        /// </summary>
        readonly List<GalaSoft.MvvmLight.Helpers.Binding> bindings = new List<GalaSoft.MvvmLight.Helpers.Binding>();
        ActivityFeedAdapter activitiesAdapter;
        LinearLayoutManager layoutManager;
        RecyclerView _activitiesListView;
        ProfileFeedSignInUpsellView signInUpsellView;
        EmptyFeedFeatureView emptyFeedFeatureView;
        DittyFeedPullToRefreshView pullToRefresh;

        /// <summary>
        /// Each access reads the shared App.Locator rather than holding its own copy.
        /// </summary>
        MainFeedViewModel ViewModelMainFeed { get { return App.Locator.MainFeed; } }
        DittyFeedViewModel ViewModelDittyFeed { get { return App.Locator.DittyFeed; } }
        ActivityFeedViewModel ViewModelActivityFeed { get { return App.Locator.ActivityFeed; } }


        public View RootView
        {
            get;
            set;
        }


        public RecyclerView ActivitiesListView
        {
            get
            {
                // The view is looked up from RootView on first access and then cached, so
                // OnCreateView must have run first or RootView is null.
                return _activitiesListView ?? (_activitiesListView = RootView.FindViewById<RecyclerView>(Resource.Id.ActivitiesListView));
            }
        }

        public ProfileFeedSignInUpsellView SignInUpsellView
        {
            get
            {
                return signInUpsellView ?? (signInUpsellView = RootView.FindViewById<ProfileFeedSignInUpsellView>(Resource.Id.EmptyFeedSignInUpserView));
            }
        }

        public EmptyFeedFeatureView EmptyFeedView
        {
            get { return emptyFeedFeatureView ?? (emptyFeedFeatureView = RootView.FindViewById<EmptyFeedFeatureView>(Resource.Id.EmptyFeedFeatureView)); }
        }


        public DittyFeedPullToRefreshView PullToRefresh
        {
            get { return pullToRefresh ?? (pullToRefresh = RootView.FindViewById<DittyFeedPullToRefreshView>(Resource.Id.DittyFeedPullToRefresh)); }
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            RootView = inflater.Inflate(Resource.Layout.profile_activity_feed, container, false);
            // A fragment's view can be recreated, so cached children are cleared to keep the
            // getters from returning views of the old layout.
            _activitiesListView = null; signInUpsellView = null; emptyFeedFeatureView = null; pullToRefresh = null;
            return RootView;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            ViewModelActivityFeed.EnterWrapper();
       
            activitiesAdapter = new ActivityFeedAdapter(Activity);
            layoutManager = new LinearLayoutManager(Activity);
            ActivitiesListView.SetLayoutManager(layoutManager);
            ActivitiesListView.SetAdapter(activitiesAdapter);

            PullToRefresh.SetOnRefreshListener(this);
            ViewModelActivityFeed.ActivityListRefreshing += ViewModelActivityFeed_ActivityListRefreshing;

            // Bindings are set last because they read SignInUpsellView and EmptyFeedView, which
            // need the inflated RootView.
            SetBindings();
        }

        public void SetBindings()
        {
            bindings.Add(this.SetBinding(() => ViewModelMainFeed.IsLoggedIn,
                () => SignInUpsellView.Visibility, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay)
                     .ConvertSourceToTarget(ConvertLoggedInToSignInUpsellView));

            bindings.Add(this.SetBinding(() => ViewModelActivityFeed.ActivityListCount,
                () => EmptyFeedView.Visibility, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay)
                         .ConvertSourceToTarget(ConvertEmptyFeedVisibility));
        }


        /// <summary>
        /// Clearing after detaching lets a later SetBindings call start from an empty list instead
        /// of adding to old bindings.
        /// </summary>
        public void DetatchBindings()
        {
            foreach (var binding in bindings)
            {
                binding.Detach();
            }

            bindings.Clear();
        }

        ViewStates ConvertLoggedInToSignInUpsellView(bool isLoggedIn)
        {
            // Invisible hides the upsell but keeps its layout space; for example, true gives
            // Invisible and false gives Visible.
            return isLoggedIn ? ViewStates.Invisible : ViewStates.Visible;
        }

        ViewStates ConvertEmptyFeedVisibility(int count)
        {
            // A count of 0 shows the empty-feed view, while a count of 3 hides it.
            return count > 0 ? ViewStates.Invisible : ViewStates.Visible;
        }

        public void RefreshFeed()
        {
            activitiesAdapter.RefreshActivityFeed();
        }

        void ViewModelActivityFeed_ActivityListRefreshing(bool refreshing)
        {
            // Only the end of a refresh is handled, since the pull gesture itself starts the
            // spinner.
            if (!refreshing)
            {
                PullToRefresh.Refreshing = false;
            }
        }

        /// <summary>
        /// SwipeRefreshLayout calls this when the user pulls down, because this fragment was
        /// registered as its listener.
        /// </summary>
        public void OnRefresh()
        {
            RefreshFeed();
        }
    }
}
