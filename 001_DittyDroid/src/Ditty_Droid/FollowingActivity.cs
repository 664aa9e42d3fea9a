using System;
using System.Linq;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Database;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Helpers;

using Ditty.Common;
using Ditty.ViewModel;
using Ditty.Model;
using Ditty.ServiceAccessLayer;

using FFImageLoading;
using FFImageLoading.Views;
using FFImageLoading.Work;
using FFImageLoading.Transformations;

using Refractored.Controls;
using System.Threading.Tasks;

namespace Ditty_Droid
{
	/// <summary>
	/// Portrait-only screen that lists the accounts followed by the displayed profile, with
	/// pull-to-refresh and an empty-state label that is kept in sync with the adapter's list.
	/// </summary>
	[Activity (Label = "@string/page_title_following", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]			
	public class FollowingActivity : DittyActivity, SwipeRefreshLayout.IOnRefreshListener
	{
		/// <summary>
		/// Created in OnCreate and shared with EmptyStateObserver and FinishedRefreshing, which
		/// both read its UsersList to decide whether the empty label is shown.
		/// </summary>
		FollowingListAdapter followingListAdapter;

		#region ViewModel

		private FollowingViewModel ViewModelFollowing
		{
			get { return App.Locator.Following; }
		}

		#endregion

		#region Views

		DittySearchView mSearchView;

		private AppCompatImageButton _backButton;
		private AppCompatImageButton BackButton
		{
			// Each view property looks up its view on first access and caches it, so the first
			// call must come after SetContentView has inflated the layout.
			get { return _backButton ?? (_backButton = FindViewById <AppCompatImageButton>(Resource.Id.backButton)); }
		}

		private ListView _followingListView;
		private ListView FollowingListView
		{
			get { return _followingListView ?? (_followingListView = FindViewById<ListView>(Resource.Id.followingListView)); }
		}

		private DittyFeedPullToRefreshView _pullToRefresh;
		private DittyFeedPullToRefreshView PullToRefresh
		{
			get { return _pullToRefresh ?? (_pullToRefresh = FindViewById<DittyFeedPullToRefreshView>(Resource.Id.pullToRefresh)); }
		}

		private DittyTextView _emptyFollowingTV;
		private DittyTextView EmptyFollowingTV
		{
			get { return _emptyFollowingTV ?? (_emptyFollowingTV = FindViewById<DittyTextView>(Resource.Id.emptyFollowingTV)); }
		}

		#endregion

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetStatusBarColor(Resource.Color.ditty_red);

			SetContentView (Resource.Layout.activity_following);

			SetSupportActionBar(ActivityToolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetDisplayShowHomeEnabled(true);

			if (ToolbarTitleTextView != null)
			{
				AndroidUtils.SetFont(ToolbarTitleTextView, @"Regular");
			}

			// The adapter builds its own view model in its constructor, so the first page is
			// requested as soon as the activity is created.
			followingListAdapter = new FollowingListAdapter (this);
			FollowingListView.Adapter = followingListAdapter;
			// Every NotifyDataSetChanged on the adapter now also refreshes the empty-state label,
			// so the label follows filter results and page loads without a separate timer.
			followingListAdapter.RegisterDataSetObserver (new EmptyStateObserver (this));

			PullToRefresh.SetOnRefreshListener (this);

			RegisterBackButtonClick();

			// Gives the first load one second before the spinner is hidden and the empty label is
			// set from the current count.
			FinishedRefreshing (1000);
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			return true;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Handle item selection
			switch (item.ItemId)
			{
				// The toolbar's up arrow acts as the back key; the item is still handed to the
				// base class afterwards.
				case Android.Resource.Id.Home:
					OnBackPressed();
					break;
			}

			return base.OnOptionsItemSelected (item);
		}

		protected override void OnStop ()
		{	
			base.OnStop ();
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();

			// Runs after the base call so the slide-out-left animation replaces the default exit
			// transition.
			OverridePendingTransition (Resource.Animation.do_nothing, Resource.Animation.slide_out_left);
		}

		private void RegisterBackButtonClick()
		{
			// The lookup returns null when the layout has no backButton, in which case no handler
			// is attached.
			if (BackButton != null)
			{
				BackButton.Click += (sender, e) => {
					this.OnBackPressed();
				};
			}
		}

		public void OnRefresh ()
		{
			RefreshList ();
		}

		private void RefreshList ()
		{
			followingListAdapter.Refresh ();
			// The refresh request is not awaited; the spinner is hidden after a fixed 500 ms
			// whether or not new data has arrived.
			FinishedRefreshing (500);
		}

		private async void FinishedRefreshing (int millisecondsDelay = 500)
		{
			// Resumes on the UI thread's context after the delay, which is why the views below can
			// be touched directly.
			await Task.Delay (millisecondsDelay);

			this.PullToRefresh.Refreshing = false;

			// Invisible rather than Gone, so the label keeps its space in the layout.
			if (followingListAdapter.UsersList.Count > 0) {
				EmptyFollowingTV.Visibility = ViewStates.Invisible;
			} 
			else {
				EmptyFollowingTV.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// Keeps the empty-state label in step with every change the adapter reports.
		/// </summary>
		private class EmptyStateObserver : DataSetObserver
		{
			private readonly FollowingActivity _activity;

			public EmptyStateObserver(FollowingActivity activity)
			{
				_activity = activity;
			}

			public override void OnChanged ()
			{
				base.OnChanged ();
				_activity.EmptyFollowingTV.Visibility = _activity.followingListAdapter.UsersList.Count > 0
					? ViewStates.Invisible : ViewStates.Visible;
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
				// Collapsing the search field runs the filter with an empty constraint, which
				// matches every name and restores the full list.
				_adapter.Filter.InvokeFilter(string.Empty);
				return true;
			}

			public bool OnMenuItemActionExpand(IMenuItem item)
			{
				return true;
			}
		}
	}

	/// <summary>
	/// Adapts the following list to a ListView, adding one footer row after the users and asking
	/// for the next page when the user scrolls near the end of a long list; it also filters by
	/// display name.
	/// </summary>
	public class FollowingListAdapter : BaseAdapter, IFilterable 
	{		
		/// <summary>
		/// View type ids returned by GetItemViewType; GetView switches on the literal values 0 and
		/// 1, so these must stay in step.
		/// </summary>
		static readonly int TYPE_CELL = 0;
		static readonly int TYPE_FOOTER = 1;

		private Activity mContext;
		private FollowingViewModel mListModel;
		/// <summary>
		/// Guards against asking for a further page while one is still downloading; cleared in
		/// LoadMoreComplete.
		/// </summary>
		private bool isDownloadingList;
		/// <summary>
		/// Kept so LoadMoreComplete can switch the footer spinner off once the last page has
		/// arrived.
		/// </summary>
		private DittyFeedFooterView footerView;

		#region ViewModel

		private DittyFeedViewModel ViewModelDittyFeed
		{
			get { return App.Locator.DittyFeed; }
		}

		private UserProfileFeedViewModel ViewModelUserFeedProfile
		{
			get { return App.Locator.UserProfile; }
		}

		List<Binding> bindings = new List<Binding>();

		#endregion

		#region FollowingListAdapter

		public FollowingListAdapter(Activity context)
		{
			mContext = context;
			// Each adapter gets its own view model for the account whose profile is currently
			// displayed.
			mListModel = new FollowingViewModel (ViewModelUserFeedProfile.DisplayedAccount);
			mListModel.FollowLoadingComplete += LoadMoreComplete;

			// Each change to the model's collection replaces UsersList with a fresh copy, sorted
			// by display name while a search is active and in model order otherwise, and then
			// redraws the list.
			mListModel.UserList.CollectionChanged += (s, e) => {
				if(SearchView != null && SearchView.IsSearching)
				{
					UsersList = mListModel.UserList.OrderBy(user => user.DisplayName).ToList();
				}
				else
				{
					UsersList = mListModel.UserList.ToList();
				}
				NotifyDataSetChanged();
			};

			Filter = new FollowingListFilter (this);
				
		}
		DittySearchView _searchView;
		public DittySearchView SearchView
		{
			get { return _searchView; }
			set { _searchView = value;}
		}

		bool _listComplete;
		public bool ListComplete
		{
			get { return _listComplete; }
			set { _listComplete = value; }
		}

		List<UserModel> _usersList = new List<UserModel>();
		public List<UserModel> UsersList
		{
			get { return _usersList; }
			set { _usersList = value; }
		}

		/// <summary>
		/// Runs on finalization: it unsubscribes from the view model and detaches any stored
		/// bindings.
		/// </summary>
		~FollowingListAdapter()
		{
			mListModel.FollowLoadingComplete -= LoadMoreComplete;
			foreach (var binding in bindings)
			{
				binding.Detach();
			}
			bindings.Clear();
		}

		public void Refresh ()
		{
			// Reset first so that paging near the end of the list can start again on the refreshed
			// data.
			ListComplete = false;
			mListModel.Refresh ();
		}

		private void LoadMoreComplete(bool complete)
		{
			// complete is true once the last page has arrived, so the spinner is shown only while
			// more pages may follow.
			ListComplete = complete;
			if (footerView != null) footerView.ToggleSpinner(!complete);

			isDownloadingList = false;
		}
		/// <summary>
		/// One row more than there are users for the footer; with 3 users Count is 4 and the footer
		/// sits at position 3, while an empty list still shows the footer alone at position 0.
		/// </summary>
		public override int Count
		{
			get { 
				if(UsersList.Count > 0)
				{
					return UsersList.Count + 1;
				}
				else
				{
					return 1;
				}
			}
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return null;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override int GetItemViewType (int position)
		{
			// The last row is always the footer, including position 0 when the list is empty.
			if (position == Count - 1) 
			{				
				return TYPE_FOOTER;
			} 
			return TYPE_CELL;
		}

		/// <summary>
		/// Two types let the ListView recycle cells and the footer separately, so convertView
		/// always matches the type of its position.
		/// </summary>
		public override int ViewTypeCount {
			get { return 2; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			FollowingViewHolder viewHolder = null;

			if (convertView == null)
			{									
				switch (GetItemViewType (position)) {

				case 0:

					// New cells are built in code and filled with the user at this position; the
					// holder is stored in Tag only so the recycle branch can read it back.
					convertView = new FollowingListCell (mContext);
					viewHolder = new FollowingViewHolder ();
					var followingListCell = convertView as FollowingListCell;
					if (followingListCell != null) followingListCell.UserAccountInfo = this.UsersList [position];
					convertView.Tag = viewHolder;

					break;
				case 1:
					convertView = new DittyFeedFooterView (mContext);
					// The footer returns at once, so the paging check below is skipped when the
					// footer view is first created.
					footerView = convertView as DittyFeedFooterView;

					convertView.Tag = null;

					return convertView;

				}


			}
			else
			{				
				switch(GetItemViewType (position))
				{
				case 0:
					viewHolder = (FollowingViewHolder)convertView.Tag;
					var followingListCell = convertView as FollowingListCell;
					convertView.Tag = viewHolder;

					// Setting UserAccountInfo rebinds the recycled cell to the user at this
					// position.
					if (followingListCell != null) followingListCell.UserAccountInfo = this.UsersList [position];


					break;
				case 1:

					// A recycled footer only refreshes its spinner state.
					if (footerView != null) footerView.ToggleSpinner(!ListComplete);

					break;

				default:																					
					break;
				}
			}


			// Paging only starts for lists of at least 50 rows, and only for the last ten; with 60
			// users Count is 61, so positions 51 to 60 request the next page.
			if (Count >= 50) {
				if (position >= (Count - 10)) {
					if (!isDownloadingList && !ListComplete) {
						// No further page is requested until the model already holds at least one
						// user.
						if (mListModel.UserList.Count > 0) {
							mListModel.LoadMoreFollowings ();
							isDownloadingList = true;
						}
					}
				}
			}

			return convertView;
		}


		#endregion

		#region ViewHolder

		private class FollowingViewHolder
			: Java.Lang.Object
		{
			public FollowingViewHolder ()
				: base ()
			{
			}

			FollowingListCell cellView;
			public FollowingListCell CellView {
				get { return cellView; }
				set { cellView = value; }
			}
		}

		#endregion

		public Filter Filter { get; private set; }

		class FollowingListFilter : Filter {

			readonly FollowingListAdapter mAadapter;

			public FollowingListFilter(FollowingListAdapter adapter) {
				mAadapter = adapter;
			}

			/// <summary>
			/// Runs on the filter's worker thread and returns the users whose display name contains
			/// the constraint, ignoring case; for example "an" matches "Dana".
			/// </summary>
			protected override FilterResults PerformFiltering (Java.Lang.ICharSequence constraint) {
				var returnObj = new FilterResults ();
				var results = new List<UserModel> ();

				if (mAadapter.mListModel.UserList == null)
				{
					mAadapter.mListModel.UserList = mAadapter.UsersList.Cast <GenericObservableCollection<UserModel>>().ToList().FirstOrDefault();
				}

				// A null constraint returns empty results with no Values, so PublishResults keeps
				// the current list and only redraws.
				if (constraint == null) return returnObj;

				if (mAadapter.mListModel.UserList != null && mAadapter.mListModel.UserList.Any()) {
					//Compare constraint to all names lowercased. 
					//It they are contained they are added to results.
					if (mAadapter.mListModel.UserList.Count > 0) {
						try {
							results.AddRange (
								mAadapter.mListModel.UserList.Where (
									user => user.DisplayName.ToLower().Contains (constraint.ToString ().ToLower ())));
						}
						catch (Exception e) {
							// Any exception while matching, for example a user without a display
							// name, yields an empty result instead of passing the error on.
							results = new List<UserModel>();
						}
					}
				}

				// Nasty piece of .NET to Java wrapping, be careful with this!
				returnObj.Values = FromArray (results.Select (r => r.ToJavaObject<UserModel>()).ToArray ());
				returnObj.Count = results.Count;

				constraint.Dispose ();

				return returnObj;
			}


			/// <summary>
			/// Runs on the UI thread: it replaces UsersList with the unwrapped matches and redraws,
			/// which also triggers the activity's empty-state observer.
			/// </summary>
			protected override void PublishResults (Java.Lang.ICharSequence constraint, FilterResults results) {
				if (results.Values != null)
				using (var values = results.Values)
					mAadapter.UsersList = values.ToArray<Java.Lang.Object>()
						.Select(r => r.ToNetObject<UserModel>()).ToList();

				mAadapter.NotifyDataSetChanged();

				// Don't do this and see GREF counts rising
				if (constraint != null)
					constraint.Dispose ();
				results.Dispose ();
			}
		}
	}

	/// <summary>
	/// One row of the following list, bound to the shared user item for an account so that its
	/// name, username and picture follow that item's changes.
	/// </summary>
	public class FollowingListCell
		: FrameLayout
	{
		Context context;

		#region ViewModel

		private DittyFeedViewModel ViewModelDittyFeed
		{
			get { return App.Locator.DittyFeed; }
		}

		/// <summary>
		/// Bindings belong to the user currently shown and are detached in Clear before the cell is
		/// reused for another user.
		/// </summary>
		List<Binding> bindings = new List<Binding>();

		/// <summary>
		/// The pending picture download, kept so it can be cancelled when the cell switches to
		/// another picture.
		/// </summary>
		IScheduledWork imageDownloadTask;
		private Drawable defaultProfileImage;

		System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

		#endregion

		public FollowingListCell(Context context) : base(context) {
			this.context = context;
			Initialize();
		}

		public FollowingListCell(Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) {
			this.context = context;
			Initialize();
		}

		public FollowingListCell(Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
			this.context = context;
			Initialize ();
		}

		private Button leftArea;
		public Button LeftArea
		{
			get { return leftArea ?? (leftArea = FindViewById <Button>(Resource.Id.leftArea)); }
		}

		private TextView displayNameView;
		public TextView DisplayNameView
		{
			get { return displayNameView ?? (displayNameView = FindViewById<TextView>(Resource.Id.fullNameTextView)); }
		}

		private TextView usernameView;
		public TextView UsernameView
		{
			get { return usernameView ?? (usernameView = FindViewById<TextView>(Resource.Id.usernameTextView)); }
		}

		private FollowButton followButton;
		public FollowButton FollowButton
		{
			get { return followButton ?? (followButton = FindViewById<FollowButton>(Resource.Id.followButton)); }
		}

		private ImageViewAsync thumbnail;
		public ImageViewAsync ThumbnailView
		{
			get { return thumbnail ?? (thumbnail = FindViewById <ImageViewAsync>(Resource.Id.profileImage)); }
		}

		UserModel followingInfo;
		public UserModel UserAccountInfo
		{
			get { return followingInfo; }
			set { followingInfo = value;
				SetFollowerInfo(value);
			}
		}

		DittyUserItem userItem;
		public DittyUserItem UserItem 
		{
			get { return userItem; }
			set { userItem = value; }
		}

		string displayName;
		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value; 
				SetDisplayName (value);
			}
		}

		string username;
		public string Username
		{
			get { return username; }
			set { username = value;
				SetUsername (value);
			}
		}

		string profileImageUrl;
		public string ProfileImageUrl
		{
			get { return profileImageUrl; }
			set { profileImageUrl = value;
				SetProfileImage (value);
			}
		}

		private void Initialize()
		{
			// Inflates the row layout into this frame; the lazy view properties depend on it.
			View.Inflate(context, Resource.Layout.following_list_cell, this);

			LeftArea.Click += LeftArea_Clicked;

			defaultProfileImage = Android.Support.V4.Content.ContextCompat.GetDrawable(this.Context, Resource.Drawable.default_profile);
		}

		private void SetFollowerInfo(UserModel follower)
		{													
			// Detaches the previous user's bindings first, so a recycled cell stops receiving
			// updates from the user it showed before.
			Clear ();

			// Gets the user item for this account id, so every row for the same account shares one
			// item.
			UserItem = DittyDataDictionary.GetUserItem (follower.AccountId);
			UserItem.SetCellData ();

			FollowButton.UserId = follower.AccountId;
			FollowButton.PageName = "Following List";

			// Each binding copies a user item property into the matching cell property, whose
			// setter then writes the value into its view.
			bindings.Add(this.SetBinding(() =>
				this.UserItem.DisplayName, () => this.DisplayName));
			bindings.Add(this.SetBinding(() =>
				this.UserItem.Username, () => this.Username));
			bindings.Add(this.SetBinding(() =>
				this.UserItem.ProfileImageUrl, () => this.ProfileImageUrl));
		}

		private void SetDisplayName(string name)
		{
			DisplayNameView.Text = name;
		}

		private void SetUsername(string name)
		{			
			// Prefixes the username with an at sign, so "jane" is shown as "@jane".
			UsernameView.Text = string.Format("@{0}", name);
		}			

		private void SetProfileImage (string url)
		{			
			// Cancels any earlier download so a slow load for a previous picture cannot land in a
			// reused cell.
			if (imageDownloadTask != null)
			{				
				imageDownloadTask.Cancel();
				imageDownloadTask = null;
			}

			ThumbnailView.SetImageDrawable(defaultProfileImage);

			// A null or empty URL leaves the default picture in place.
			if (!string.IsNullOrEmpty (url)) {

				stopwatch.Restart ();

				// Loads the picture with a seven-day cache lifetime, cropped to a circle, without
				// a fade, and with a bundled placeholder shown while loading and on error.
				imageDownloadTask = ImageService.Instance.LoadUrl (url, TimeSpan.FromDays(7))               				
					.FadeAnimation(false, false, 0)
					.LoadingPlaceholder ("default_profile_photo", ImageSource.ApplicationBundle)
					.Transform (new CircleTransformation ())
					.ErrorPlaceholder ("default_profile_photo", ImageSource.ApplicationBundle)
					.Error (obj => {

					})
					.Finish(obj =>  {

					})
					.Into (ThumbnailView);
			
			}		
		}

		private void Clear()
		{
			foreach (var binding in bindings)
			{
				binding.Detach();
			}
			bindings.Clear();

			DisplayNameView.Text = string.Empty;
			UsernameView.Text = string.Empty;
			// Clearing the image leaves the thumbnail blank until SetProfileImage puts in the
			// default picture or a downloaded one.
			ThumbnailView.SetImageDrawable(null);
		}			

		void LeftArea_Clicked (object sender, EventArgs e)
		{			
			// Opens the member profile for the account currently bound to this cell.
			ViewModelDittyFeed.OpenDittyMemberProfileCommand.Execute(UserAccountInfo.AccountId);
		}
	}
}
