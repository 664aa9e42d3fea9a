/*
 * Backs the followers list with a snapshot list, UsersList, copied from a FollowersViewModel's
 * observable collection. It renders one row per user plus a trailing footer that shows a loading
 * spinner. Each CollectionChanged event re-copies the collection, sorted by display name while
 * searching, and notifies the list. The view model's FollowLoadingComplete callback records
 * whether more pages exist and drives the footer spinner. GetView requests the next page when the
 * user nears the end, and isDownloadingList blocks another request until that callback arrives. A
 * name filter replaces UsersList with the matching users.
 */
using Android.Content;
using Android.OS;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.Model;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using FFImageLoading;
using Android.App;
using Android.Graphics;
using Android.Util;
using Ditty.Common.Enums;

namespace Ditty_Droid
{
    public class FollowersListAdapter : BaseAdapter, IFilterable
    {
        private const int TYPE_CELL = 0;
        private const int TYPE_FOOTER = 1;

        Activity mContext;
        FollowersViewModel mListModel;

        private DittyFeedFooterView footerView;
        private DittySearchView _searchView;

        private bool _listComplete;

        private List<Binding> bindings = new List<Binding>();

        public FollowersListAdapter(Activity context)
        {
            mContext = context;

	        // The account is read once, at construction, from the profile view model; the adapter
	        // keeps using that account afterward.
	        mListModel = new FollowersViewModel(ViewModelUserFeedProfile.DisplayedAccount); 
			mListModel.FollowLoadingComplete += LoadMoreComplete;

			// Every change to the view model's collection replaces UsersList with a fresh copy of
			// the whole collection and redraws.
			mListModel.UserList.CollectionChanged += (sender, e) =>
			{
                if (SearchView != null && SearchView.IsSearching)
                {
					// While searching, rows are ordered by DisplayName; otherwise they keep the
					// view model's order.
					UsersList = mListModel.UserList.OrderBy(s => s.DisplayName).ToList<UserModel>();
                }
                else
                {
					UsersList = mListModel.UserList.ToList<UserModel>();
                }

				NotifyDataSetChanged ();
            };

			Filter = new FollowersListFilter(this);
        }

		private DittyFeedViewModel ViewModelDittyFeed
		{
			get
			{
				return App.Locator.DittyFeed;
			}
		}

		private UserProfileFeedViewModel ViewModelUserFeedProfile
		{
			get
			{
				return App.Locator.UserProfile;
			}
		}

        public DittySearchView SearchView
        {
            get
            {
                return _searchView;
            }
            set
            {
                _searchView = value; 
            }
        }

		public bool ListComplete
		{
			get { return _listComplete; }
			set { _listComplete = value; }
		}

		private List<UserModel> _usersList = new List<UserModel>();
		public List<UserModel> UsersList
		{
			get { return _usersList; }
			set { _usersList = value; }
		}

		public Filter Filter { get; private set; }

		~FollowersListAdapter()
		{
			mListModel.FollowLoadingComplete -= LoadMoreComplete;

			foreach (var binding in bindings)
			{
				binding.Detach();
			}
			bindings.Clear();
        }

        public void Refresh()
        {
            // Clearing the flag lets the footer spinner show and paging trigger again until the
            // view model reports the end.
            ListComplete = false;
            mListModel.Refresh();
        }

        /// <summary>
        /// The view model calls this when a page finishes; complete = true means no more pages, so
        /// the footer spinner stops and GetView stops requesting more.
        /// </summary>
        void LoadMoreComplete(bool complete)
		{
			ListComplete = complete;
			if (footerView != null)
			{
				footerView.ToggleSpinner(!complete);
			}
			isDownloadingList = false;
		}
			

        public override int Count
        {
            get
            {
                // One extra slot holds the footer. With 3 users Count is 4: positions 0 to 2 are
                // cells and 3 is the footer. With no users Count is 1, so only the footer shows.
                if (UsersList.Count > 0)
                {

                    return UsersList.Count + 1;
                }


                return 1;
            }

        }



        public override Java.Lang.Object GetItem(int position)
        {
            // Rows read their data from UsersList by position in GetView rather than through this
            // method.
            return null; 
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int GetItemViewType(int position)
        {
            // The last position is always the footer; with an empty list that is position 0.
            if (position == Count - 1)
            {
                return TYPE_FOOTER;
            }
            return TYPE_CELL;
        }

        public override int ViewTypeCount
        {
            get { return 2; }
        }

        bool isDownloadingList = false;
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            FollowersViewHolder holder = null;

            if (convertView == null)
            {
                switch (GetItemViewType(position))
                {
                    case TYPE_CELL:
                        {
							convertView = new FollowingListCell(mContext);
							holder = new FollowersViewHolder();
							var cell = convertView as FollowingListCell;
							if (cell != null)
							{
								cell.UserAccountInfo = UsersList[position];
							}
                            convertView.Tag = holder;
                        }
                        break;

                    case TYPE_FOOTER:
                        {
							convertView = new DittyFeedFooterView(mContext);
							// The footer is kept so LoadMoreComplete can toggle its spinner later;
							// a newly created footer returns early without being toggled here.
							footerView = convertView as DittyFeedFooterView;
							convertView.Tag = null;
							return convertView;
						}
                }
            }
            else
            {
                switch (GetItemViewType(position))
                {
                    case TYPE_CELL:
						holder = (FollowersViewHolder)convertView.Tag;
						var cell = convertView as FollowingListCell;
                        convertView.Tag = holder;
						if (cell != null)
						{
							cell.UserAccountInfo = UsersList[position];
						}
                        break;
                    case TYPE_FOOTER:
						if (footerView != null)
						{
							footerView.ToggleSpinner(!ListComplete);
						}
                        break;
                }
            }

			// Paging fires only for lists of at least 50 slots, when the position is within the
			// last ten and no request is pending or complete. For example, 60 users give Count 61,
			// so drawing position 51 or later requests the next page; 40 users give Count 41 and
			// never trigger it.
			if (Count >= 50 && position >= Count - 10 && !isDownloadingList && !ListComplete && mListModel.UserList.Count > 0)
			{

    			mListModel.LoadMoreFollowers();
                isDownloadingList = true;
            }

            return convertView; // Must always return a View
        }

        private class FollowersViewHolder : Java.Lang.Object
        {
            public FollowersViewHolder() { }

			public FollowingListCell CellView { get; set; }
        }

        private class FollowersListFilter : Filter
        {
            private readonly FollowersListAdapter mAadapter;

            public FollowersListFilter(FollowersListAdapter adapter)
            {
                mAadapter = adapter;
            }

            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                var results = new FilterResults();
				var filteredObjects = new List<UserModel>();

				if (mAadapter.mListModel.UserList == null) {
					mAadapter.mListModel.UserList = mAadapter.UsersList.Cast<GenericObservableCollection<UserModel>>().ToList().FirstOrDefault();
				}

				// A null constraint returns results without Values, so PublishResults keeps
				// UsersList unchanged and only notifies.
				if (constraint == null)
                {
                    return results;
                }

				if (mAadapter.mListModel.UserList != null && mAadapter.mListModel.UserList.Any() && mAadapter.mListModel.UserList.Count > 0)
                {
                    try
                    {
						// This is a case-insensitive substring match on DisplayName, so an empty
						// constraint matches everyone. Any exception while matching, such as a
						// null DisplayName, yields an empty result.
						filteredObjects.AddRange(mAadapter.mListModel.UserList.Where(user => user.DisplayName.ToLower().Contains(constraint.ToString().ToLower())));
                    }
                    catch (Exception)
                    {
						filteredObjects = new List<UserModel>{};
                    }
                }

				// Users are wrapped as Java objects to cross the filter's background boundary and
				// are converted back in PublishResults.
				results.Values = Java.Lang.Object.FromArray(filteredObjects.Select(r => r.ToJavaObject<UserModel>()).ToArray());
                results.Count = filteredObjects.Count;

                constraint.Dispose();

                return results;
            }

            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                // Filtered users replace UsersList, which then drives Count and GetView until the
                // next collection change re-copies the full list.
                if (results.Values != null)
                using (var values = results.Values)
					mAadapter.UsersList = values.ToArray<Java.Lang.Object>().Select(r => r.ToNetObject<UserModel>()).ToList();


                // Notification always runs, so the activity's observer updates the empty label
                // even when nothing matched.
                mAadapter.NotifyDataSetChanged();

                if (constraint != null)
                    constraint.Dispose();
                results.Dispose();
            }
        }
    }
}
