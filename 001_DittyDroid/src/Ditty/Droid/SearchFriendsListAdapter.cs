/*
 * Shows user search results in a RecyclerView, drawn from an observable collection that each
 * subclass supplies. The adapter binds rows from UsersList, a copied snapshot of that collection.
 * The snapshot is refreshed whenever the collection changes or the adapter is attached, and the
 * view is then told to redraw on the UI thread. Binding the last row asks the subclass to load
 * more unless a download is already running.
 */
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using System.Linq;
using System.Collections.Generic;

using System;
using Ditty.Common;
using Android.Support.V4.Widget;
using Android.Widget;
using Android.Graphics;
using Refractored.Controls;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Media;
using Android.Support.V4.App;
using Java.Lang;
using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Command;
using Android.Content.Res;

namespace Ditty.Droid
{
	/// <summary>
	/// GetSearchList is called from this base constructor, so overrides must not rely on subclass
	/// fields set in subclass constructors. It should also return the same instance each time, so
	/// that removing the handler later detaches it from the collection it was added to.
	/// </summary>
	public abstract class ASearchUserListAdapter : RecyclerView.Adapter
	{

		readonly Activity mContext;
        /// <summary>
        /// Holds only the most recently created cell and is overwritten on each OnCreateViewHolder.
        /// </summary>
        FollowingListCell FriendView;

        protected abstract MoonlightGames.Net.Collections.ObservableCollectionRanged<UserModel> GetSearchList();
        protected abstract bool IsListDownloading();
        protected abstract void LoadMore();
        protected abstract bool ForMentions();

        public List<UserModel> UsersList { get; private set; }

        public ASearchUserListAdapter(Activity context)
		{
			mContext = context;
            // Copying the list keeps the rows RecyclerView sees fixed until NotifyDataSetChanged
            // is called.
            this.UsersList = this.GetSearchList().ToList();
            this.GetSearchList().CollectionChanged += SearchList_CollectionChanged;
        }

        ~ASearchUserListAdapter()
        {
            this.GetSearchList().CollectionChanged -= SearchList_CollectionChanged;
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            // Removing the handler first stops repeated attaches from registering it twice;
            // removing an unregistered handler does nothing.
            this.GetSearchList().CollectionChanged -= SearchList_CollectionChanged;
            this.GetSearchList().CollectionChanged += SearchList_CollectionChanged;
            // Changes made while detached raised no event, so the snapshot is rebuilt here.
            this.UsersList = this.GetSearchList().ToList();
            NotifyDataSetChanged();
        }

        public override void OnDetachedFromRecyclerView(RecyclerView recyclerView)
        {
            this.GetSearchList().CollectionChanged -= SearchList_CollectionChanged;
            base.OnDetachedFromRecyclerView(recyclerView);
        }

        void SearchList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.UsersList = this.GetSearchList().ToList();

            // NotifyDataSetChanged must run on the UI thread, so the helper dispatches it there.
            JimBobBennett.MvvmLight.AppCompat.AppCompatDispatcherHelper.CheckBeginInvokeOnUI(NotifyDataSetChanged);
        }

        public override int ItemCount
        {
            get
            {
                if (UsersList == null) return 0;
                return UsersList.Count;
            }
        }

        /// <summary>
        /// Ids are just positions, so they do not follow a user when the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// For example, with 20 users, binding position 19 while no download runs calls LoadMore.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // load more when user has reached the end of list
            if (position == this.GetSearchList().Count - 1 && this.IsListDownloading() == false)
                ReachedBottomOfList();
            
            // Every cell property is reset on each bind because cells are reused for other
            // positions.
            var viewholder = holder as SearchFriendsViewHolder;
            viewholder.CellView.ForMentions = this.ForMentions();
            viewholder.CellView.ListType = UsersListType.Search;
            viewholder.CellView.UserAccountInfo = UsersList[position];

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
            FriendView = new FollowingListCell(mContext);
            FriendView.ForMentions = this.ForMentions();
            var friendViewHolder = new SearchFriendsViewHolder(FriendView);
            return friendViewHolder;
		}

        private void ReachedBottomOfList()
        {
            this.LoadMore();
        }
	}




    /// <summary>
    /// Supplies the mention-search view model from App.Locator and marks its cells as mention
    /// cells.
    /// </summary>
    public class SearchMentionListAdapter : ASearchUserListAdapter
    {
        SearchMentionViewModel SearchMentionVM { get { return App.Locator.SearchMention; } }
        protected override bool ForMentions() { return true; }

        public SearchMentionListAdapter(Activity context) : base(context) { }
        protected override MoonlightGames.Net.Collections.ObservableCollectionRanged<UserModel> GetSearchList() { return this.SearchMentionVM.SearchList; }
        protected override bool IsListDownloading() { return this.SearchMentionVM.IsDownloading; }
        /// <summary>
        /// Being async void, LoadMore returns before loading finishes; any items added to
        /// SearchList reach the adapter through CollectionChanged.
        /// </summary>
        protected override async void LoadMore() {await this.SearchMentionVM.LoadMore();}
    }
}
