/*
 * Shows a profile feed in one RecyclerView, switching it among three adapters (public posts,
 * private, liked) as the main feed view model's selected feed type changes. OnActivityCreated
 * finds views, creates the adapters and subscribes to list-model and session events. OnResume
 * rebuilds one-way MVVM Light bindings, so view-model changes arrive through this fragment's
 * property setters, and each setter causes a UI change: an adapter swap, the loading overlay, the
 * exporting dialog or a scroll. Pull-to-refresh refreshes the list model of the current feed, and
 * that model's loading-complete event stops the spinner.
 */
using Android.OS;
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;
using System.Collections.Generic;
using Ditty.ViewModel;
using static Android.Support.V7.Widget.RecyclerView;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Animation;
using Android.Views.Animations;
using AndroidResource = Ditty_Droid.Resource;
using Ditty.DAL;
using JWT;
using Refractored.Controls;
using FFImageLoading.Views;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.ServiceAccessLayer;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
    /// <summary>
    /// Implementing IOnRefreshListener lets PullToRefresh call OnRefresh on this instance once it
    /// is registered in OnActivityCreated.
    /// </summary>
    public class MyProfileFragment : Android.Support.V4.App.Fragment, SwipeRefreshLayout.IOnRefreshListener
    {
        /// <summary>
        /// The three adapters are created in OnActivityCreated and kept for the fragment's
        /// lifetime; FeedChanged attaches only one of them to DittyFeedView at a time.
        /// </summary>
        private DittyFeedPostsAdapter mDittyFeedPostsAdapter;
        private DittyFeedPrivateAdapter mDittyFeedPrivateAdapter;
        private DittyFeedLikedAdapter mDittyFeedLikedAdapter;

        private RecyclerView.LayoutManager mDittyFeedLayoutManager;
        /// <summary>
        /// Holds every binding made by SetBindings so DetatchBindings can detach them all; without
        /// it, each resume would stack another set of live bindings.
        /// </summary>
        private List<GalaSoft.MvvmLight.Helpers.Binding> mBindings = new List<GalaSoft.MvvmLight.Helpers.Binding>();

        /// <summary>
        /// A new dialog is built each time ShareExport turns true, and it is disposed when
        /// ShareExport turns false.
        /// </summary>
        private Dialog mExportingDialog;
        /// <summary>
        /// Inflated in OnCreateView; every lazy view getter below searches from it, so none of them
        /// can be used before OnCreateView has run.
        /// </summary>
        public ViewGroup mRootView;

        /// <summary>
        /// Filled on first access by the matching property getter and reused afterwards.
        /// </summary>
        private FetchingDittyLoadingView dittyLoadingView;
        private RecyclerView dittyFeedView;
        private DittyFeedPullToRefreshView pullToRefresh;
        private EmptyFeedFeatureView emptyFeedFeatureView;
        private NewDittysToast _newDittysToast;

        private ProfileFeedSignInUpsellView signInUpsellView;

        FeedType _feedSelected;
        bool _shareExport;
        bool _showDittyLoadingView;
        bool _togglePublicPostScroll;

        #region Properties

        /// <summary>
        /// The view models are read from App.Locator on every access, so this fragment always uses
        /// the locator's current instances.
        /// </summary>
        DittyFeedViewModel ViewModelDittyFeed
        {
            get { return App.Locator.DittyFeed; }
        }

        MainFeedViewModel ViewModelMainFeed
        {
            get { return App.Locator.MainFeed; }
        }

        private ShareViewModel ViewModelShare
        {
            get { return App.Locator.Share; }
        }

        /// <summary>
        /// Lazy lookup: FindViewById runs only on the first access, and its result is cached in the
        /// backing field.
        /// </summary>
        public FetchingDittyLoadingView DittyLoadingView
        {
            get
            {
                if (dittyLoadingView == null)
                    dittyLoadingView = mRootView.FindViewById<FetchingDittyLoadingView>(Resource.Id.DittyLoadingView);
                return dittyLoadingView;
            }
        }

        public RecyclerView DittyFeedView
        {
            get
            {
                if (dittyFeedView == null)
                    dittyFeedView = mRootView.FindViewById<RecyclerView>(Resource.Id.DittyFeedView);
                return dittyFeedView;
            }
        }

        public ProfileFeedSignInUpsellView SignInUpsellView
        {
            get
            {
                if (signInUpsellView == null)
                    signInUpsellView = mRootView.FindViewById<ProfileFeedSignInUpsellView>(Resource.Id.MyProfileSignInUpsellView);
                return signInUpsellView;
            }
        }

        public DittyFeedPullToRefreshView PullToRefresh
        {
            get
            {
                if (pullToRefresh == null)
                    pullToRefresh = mRootView.FindViewById<DittyFeedPullToRefreshView>(Resource.Id.DittyFeedPullToRefreshView);
                return pullToRefresh;
            }
        }

        public EmptyFeedFeatureView EmptyFeedView
        {
            get
            {
                if (emptyFeedFeatureView == null)
                    emptyFeedFeatureView = mRootView.FindViewById<EmptyFeedFeatureView>(Resource.Id.EmptyFeedFeatureView);
                return emptyFeedFeatureView;
            }
        }

        public NewDittysToast NewDittysToast
        {
            get
            {
                if (_newDittysToast == null)
                    _newDittysToast = mRootView.FindViewById<NewDittysToast>(Resource.Id.MyProfileNewDittysToast);
                return _newDittysToast;
            }
        }

        /// <summary>
        /// The setter calls FeedChanged on every assignment, even when the value is unchanged. The
        /// FeedTypeSelected binding assigns it.
        /// </summary>
        public FeedType FeedSelected
        {
            get { return _feedSelected; }
            set
            {
                _feedSelected = value;
                FeedChanged(value);
            }
        } 

        public bool ShareExport
        {
            get { return _shareExport; }
            // Setting true replaces any open exporting dialog with a new one, and setting false
            // dismisses it.
            set { _shareExport = value; ToggleExportingDialog(value); }
        }

        public bool ShowDittyLoadingView
        {
            get { return _showDittyLoadingView; }
            set
            {
                _showDittyLoadingView = value;
                ToggleDittyLoadingView(_showDittyLoadingView);
            }
        }

        /// <summary>
        /// Works as a trigger. The field is reset right after the call, and
        /// OnTogglePublicPostScroll returns at its first await, so the field reads false outside
        /// the setter. Each assignment of true therefore starts a scroll, and an assignment of
        /// false does nothing.
        /// </summary>
        public bool TogglePublicPostScroll
        {
            get { return _togglePublicPostScroll; }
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
        #endregion

        #region Views Loading Overrides

        /// <summary>
        /// attachToRoot is false because the fragment manager adds the returned view to the
        /// container itself.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this Fragment
            mRootView = (ViewGroup)inflater.Inflate(Resource.Layout.MyProfileFragment_Layout, container, false);
            
            return mRootView;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            ViewModelDittyFeed.CreateWrapper();

            PullToRefresh.Enabled = true;
            PullToRefresh.SetOnRefreshListener(this);

            NewDittysToast.Visibility = ViewStates.Gone;

            mDittyFeedPostsAdapter = new DittyFeedPostsAdapter(this.Activity);
            mDittyFeedPrivateAdapter = new DittyFeedPrivateAdapter(this.Activity);
            mDittyFeedLikedAdapter = new DittyFeedLikedAdapter(this.Activity);

            // Each handler is removed before it is added, so it stays subscribed once even if this
            // method runs again on the same instance.
            ViewModelMainFeed.UserPublicListModel.DittysLoadingComplete -= DittysLoadingComplete;
            ViewModelMainFeed.UserPrivateListModel.DittysLoadingComplete -= DittysLoadingComplete;
            ViewModelMainFeed.UserLikedDittysListModel.DittysLoadingComplete -= DittysLoadingComplete;
            ViewModelMainFeed.UserPublicListModel.DittysLoadingComplete += DittysLoadingComplete;
            ViewModelMainFeed.UserPrivateListModel.DittysLoadingComplete += DittysLoadingComplete;
            ViewModelMainFeed.UserLikedDittysListModel.DittysLoadingComplete += DittysLoadingComplete;

            mDittyFeedLayoutManager = new LinearLayoutManager(this.Activity);
            // The public posts adapter is attached first. This matches FeedType.Public, which the
            // FeedTypeSelected binding uses as its fallback.
            DittyFeedView.SetAdapter(mDittyFeedPostsAdapter);
            DittyFeedView.SetLayoutManager(mDittyFeedLayoutManager);

            ProfileFeedScrollListener scrollList = new ProfileFeedScrollListener();
            DittyFeedView.AddOnScrollListener(scrollList);

            // SessionManager is a singleton that outlives this fragment, so the same
            // remove-then-add idiom is used here, and OnDestroy removes the handlers again.
            SessionManager.Instance.UserSignedIn -= UserSignedIn;
            SessionManager.Instance.UserSignedOut -= UserSignedOut;
            SessionManager.Instance.UserSignedIn += UserSignedIn;
            SessionManager.Instance.UserSignedOut += UserSignedOut;
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnResume()
        {
            base.OnResume();

            // Detaching before setting means that each resume leaves exactly one set of bindings.
            // The work runs on the UI thread because the setters the bindings call change views.
            this.Activity.RunOnUiThread(() =>
            {
                DetatchBindings();
                SetBindings();
            });
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // Unsubscribing from the long-lived list models and session stops them from calling
            // into this fragment after it is destroyed.
            ViewModelMainFeed.UserPublicListModel.DittysLoadingComplete -= DittysLoadingComplete;
            ViewModelMainFeed.UserPrivateListModel.DittysLoadingComplete -= DittysLoadingComplete;
            ViewModelMainFeed.UserLikedDittysListModel.DittysLoadingComplete -= DittysLoadingComplete;
            SessionManager.Instance.UserSignedIn -= UserSignedIn;
            SessionManager.Instance.UserSignedOut -= UserSignedOut;

            // Activity can be null by this point, and in that case the bindings are left as they
            // are.
            if(this.Activity != null)
            {
                this.Activity.RunOnUiThread(() =>
                {
                    DetatchBindings();
                });
            }
        }

        #endregion

        #region Binded Properties
        private void SetBindings()
        {
            // Each binding copies a view-model value into a property of this fragment, and that
            // property's setter makes the UI change.
            mBindings.Add(this.SetBinding(() => ViewModelMainFeed.TogglePublicPostScroll, () => TogglePublicPostScroll, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            // FeedType.Public is passed as both the fallback and the target-null value, so the
            // Public feed is selected when the source can't be resolved or is null.
            mBindings.Add(this.SetBinding(() => ViewModelMainFeed.FeedTypeSelected, () => FeedSelected, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay, FeedType.Public, FeedType.Public));
            mBindings.Add(this.SetBinding(() => ViewModelDittyFeed.ShowDittyLoadingView, () => ShowDittyLoadingView, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            mBindings.Add(this.SetBinding(() => ViewModelShare.FeedSharing, () => ShareExport, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            // The converter turns IsLoggedIn into a visibility, so the sign-in upsell appears only
            // when the user is logged out.
            mBindings.Add(this.SetBinding(() => ViewModelMainFeed.IsLoggedIn, () => SignInUpsellView.Visibility, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay).ConvertSourceToTarget(ConvertLoggedInToSignInUpsellView));
        }

        /// <summary>
        /// Invisible keeps the upsell's layout space, unlike Gone. For example, true gives
        /// Invisible and false gives Visible.
        /// </summary>
        private ViewStates ConvertLoggedInToSignInUpsellView(bool isLoggedIn)
        {
            return isLoggedIn ? ViewStates.Invisible : ViewStates.Visible;
        }

        /// <summary>
        /// Detach stops each binding from pushing updates, and Clear empties the list so
        /// SetBindings can fill it again.
        /// </summary>
        private void DetatchBindings()
        {
            foreach (var binding in mBindings)
            {
                binding.Detach();
            }
            mBindings.Clear();
        }


        #endregion

        #region Fetch Users Feeds
        /// <summary>
        /// The public videos are built and awaited. The private build is then started without
        /// waiting, and ListUpdated is invoked only if someone has set it.
        /// </summary>
        private async void LoadFeeds()
        {
           await ViewModelDittyFeed.BuildPublicDittyVideos();
            ViewModelDittyFeed.BuildPrivateDittyVideos();

            if (ViewModelDittyFeed.ListUpdated != null)
                ViewModelDittyFeed.ListUpdated();

        }
        #endregion
        #region Views Logic

        private void ToggleDittyLoadingView(bool toggled)
        {
            // Invisible rather than Gone, so hiding the overlay doesn't shift the layout around
            // it.
            DittyLoadingView.Visibility = toggled ? ViewStates.Visible : ViewStates.Invisible;
        }

        private void ToggleExportingDialog(bool show)
        {
            // Any dialog already open is hidden and disposed before a new one is made, so at most
            // one exporting dialog exists at a time.
            if (show)
            {
                if (mExportingDialog != null)
                {
                    mExportingDialog.Hide();
                    mExportingDialog.Dispose();
                    mExportingDialog = null;
                }
                mExportingDialog = new Dialog(this.Activity, Android.Resource.Style.ThemeTranslucentNoTitleBar);
                mExportingDialog.SetContentView(Resource.Layout.ExportingVideoPopup);
                mExportingDialog.Window.SetBackgroundDrawableResource(Resource.Drawable.ExitDialogBackground);
                // Not cancelable, so the back button can't dismiss it; only ShareExport becoming
                // false closes it.
                mExportingDialog.SetCancelable(false);
                mExportingDialog.Show();
            }
            else if (mExportingDialog != null)
            {
                mExportingDialog.Dismiss();
                mExportingDialog.Dispose();
                mExportingDialog = null;
            }
        }

        private void FeedChanged(FeedType feedType)
        {
            DittyUserItem user = new DittyUserItem();

            // When a session exists, the signed-in account's user item has its counts refreshed
            // before the view is switched.
            if (SessionManager.Instance.UserSession != null)
            {
                user = DittyDataDictionary.GetUserItem(SessionManager.Instance.UserSession.AccountId);
                //refresh counts of the list first
                user.SetCountData();
            }
           
            // Adapter and visibility changes are posted to the UI thread because views may only be
            // changed there.
            this.Activity.RunOnUiThread(() =>
            {
                switch (feedType)
                {
                    case FeedType.Private:
                        DittyFeedView.SetAdapter(mDittyFeedPrivateAdapter);
                        // The empty-feed view is shown when the chosen list has no items. For
                        // example, DittyListPrivate.Count of 0 gives Visible, and 3 gives
                        // Invisible.
                        EmptyFeedView.Visibility = ViewModelDittyFeed.DittyListPrivate.Count <= 0 ? ViewStates.Visible : ViewStates.Invisible;
                        break;
                    case FeedType.Public:
                       DittyFeedView.SetAdapter(mDittyFeedPostsAdapter);
                        EmptyFeedView.Visibility = ViewModelDittyFeed.DittyListPublic.Count <= 0 ? ViewStates.Visible : ViewStates.Invisible;
                        break;
                    case FeedType.Likes:
                        DittyFeedView.SetAdapter(mDittyFeedLikedAdapter);
                        EmptyFeedView.Visibility = ViewModelMainFeed.UserLikedDittysListModel.DittyVideoList.Count <= 0 ? ViewStates.Visible : ViewStates.Invisible;
                        break;
                }
                
                // Switching feeds stops the video of the cell marked as currently active, so it
                // doesn't keep playing while another feed is shown.
                if (DittyFeedVideoCell.CurrentActiveCell != null)
                {
                    DittyFeedVideoCell.CurrentActiveCell.StopVideo();
                }

            });
        }

        private async void OnTogglePublicPostScroll()
        {
            // The 300 ms wait runs before ChildCount is read and the scroll is made. The method is
            // async void, so the setter that calls it continues at once.
            await Task.Delay(300);

            System.Console.WriteLine("----------------------start");
            System.Console.WriteLine("----------------------" + DittyFeedView.ChildCount);
            System.Console.WriteLine("----------------------end");

            // The fragment may have lost its activity during the delay, and in that case no scroll
            // is posted.
            if (this.Activity == null)
                return;

            this.Activity.RunOnUiThread(ScrollToLastChild);
        }

        /// <summary>
        /// Sets DisplayedAccount to the session's account id on the header of each adapter that has
        /// one.
        /// </summary>
        private void UserSignedIn()
        {
            if (mDittyFeedPostsAdapter.HeaderView != null)
            {
                mDittyFeedPostsAdapter.HeaderView.DisplayedAccount = SessionManager.Instance.UserSession.AccountId;
            }

            if (mDittyFeedPrivateAdapter.HeaderView != null)
            {
                mDittyFeedPrivateAdapter.HeaderView.DisplayedAccount = SessionManager.Instance.UserSession.AccountId;
            }

            if (mDittyFeedLikedAdapter.HeaderView != null)
            {
                mDittyFeedLikedAdapter.HeaderView.DisplayedAccount = SessionManager.Instance.UserSession.AccountId;
            }
        }

        /// <summary>
        /// Clears the account id and the view of each adapter header that exists.
        /// </summary>
        private void UserSignedOut()
        {
            if (mDittyFeedPostsAdapter.HeaderView != null)
            {
                mDittyFeedPostsAdapter.HeaderView.DisplayedAccount = string.Empty;
                mDittyFeedPostsAdapter.HeaderView.ClearView();
            }

            if (mDittyFeedPrivateAdapter.HeaderView != null)
            {
                mDittyFeedPrivateAdapter.HeaderView.DisplayedAccount = string.Empty;
                mDittyFeedPrivateAdapter.HeaderView.ClearView();
            }

            if (mDittyFeedLikedAdapter.HeaderView != null)
            {
                mDittyFeedLikedAdapter.HeaderView.DisplayedAccount = string.Empty;
                mDittyFeedLikedAdapter.HeaderView.ClearView();
            }
        }
        #endregion

        #region Pull To Refresh
        public void OnRefresh()
        {
            RefreshFeed();
        }

        /// <summary>
        /// Only the list model of the selected feed is refreshed, and each call passes false.
        /// </summary>
        public void RefreshFeed()
        {
            switch (FeedSelected)
            {
                case FeedType.Public:
                    ViewModelMainFeed.UserPublicListModel.RefreshList(false);
                    break;
                case FeedType.Private:
                    ViewModelMainFeed.UserPrivateListModel.RefreshList(false);
                    break;
                case FeedType.Likes:
                    ViewModelMainFeed.UserLikedDittysListModel.RefreshList(false);
                    break;
            }
        }

        /// <summary>
        /// Any of the three list models can raise this event, whichever feed is selected. The
        /// spinner is turned off 500 ms later.
        /// </summary>
        private async void DittysLoadingComplete(bool moreDittysAvailable)
        {
            await Task.Delay(500);

            PullToRefresh.Refreshing = false;
        }
        /// <summary>
        /// ChildCount counts only the row views currently attached, not all adapter items. The list
        /// scrolls by the last attached child's Y offset; for example, children at y 0, 400 and 900
        /// give a scroll of 900 pixels, which brings that child to the top. Nothing happens when
        /// there are fewer than two children.
        /// </summary>
        private void ScrollToLastChild()
		{
			if (DittyFeedView.ChildCount > 1)
			{
				View v = DittyFeedView.GetChildAt(DittyFeedView.ChildCount - 1);
				int y = (int)v.GetY();
				DittyFeedView.SmoothScrollBy(0, y);
			}
		}
        #endregion
    }
}
