/*
 * Fills a RecyclerView from the main feed view model's UserLikedDittysListModel, with a
 * MyProfileUserInfo header at position 0 and a footer at the last position. The constructor
 * subscribes to two events. The loading-complete event toggles the footer spinner, and the list's
 * CollectionChanged becomes adapter notifications shifted by one for the header. Attaching the
 * footer to the window asks the list model for more videos. Cells are flagged visible or not as
 * they attach and detach, and a detached cell's video is stopped.
 */
using System;
using Android.Views;
using Android.Content;
using System.Collections.Specialized;
using Android.Support.V7.Widget;

namespace Ditty_Droid
{
    public class DittyFeedLikedAdapter : RecyclerView.Adapter
    {
        private readonly Context context;

        /// <summary>
        /// View type ids. GetItemViewType returns them, and both OnCreateViewHolder and
        /// OnBindViewHolder switch on them.
        /// </summary>
        private const int TYPE_HEADER= 0;
        private const int TYPE_CELL = 1;
        private const int TYPE_FOOTER = 2;

        /// <summary>
        /// The header and footer created most recently. The footer is needed later to toggle its
        /// spinner when loading finishes.
        /// </summary>
        private MyProfileUserInfo _headerView;
        private DittyFeedFooterView _footerView;

        public DittyFeedLikedAdapter(Context context)
        {
            this.context = context;

            ViewModelMainFeed.UserLikedDittysListModel.DittysLoadingComplete += DittysLoadingComplete;
            ViewModelMainFeed.UserLikedDittysListModel.DittyVideoList.CollectionChanged += ListModified;
        }

        private Ditty.ViewModel.DittyFeedViewModel ViewModelDittyFeed
        {
            get { return App.Locator.DittyFeed; }
        }

        private Ditty.ViewModel.MainFeedViewModel ViewModelMainFeed
        {
            get { return App.Locator.MainFeed; }
        }

        public MyProfileUserInfo HeaderView
        {
            get { return _headerView; }
            private set { _headerView = value; }
        }

        public DittyFeedFooterView FooterView
        {
            get { return _footerView; }
            private set { _footerView = value; }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder holder;

            switch (viewType)
            {
                case TYPE_HEADER:
                    HeaderView = new MyProfileUserInfo(context);
                    holder = new MyProfileUserInfoViewHolder(HeaderView);
                    break;

                case TYPE_FOOTER:
                    // The spinner starts off; DittysLoadingComplete turns it on when the list
                    // model reports that more videos exist.
                    FooterView = new DittyFeedFooterView(context);
                    FooterView.ToggleSpinner(false);
                    holder = new DittyFeedFooterViewHolder(FooterView);
                    break;

                default:
                    // CanNavigateToUser is copied from the list model once, when the cell is
                    // created.
                    var videoCell = new DittyFeedVideoCell(context)
                    {
                        CanNavigateToUser = ViewModelMainFeed.UserLikedDittysListModel.CanNavigateToUser
                    };
                    holder = new DittyFeedViewHolder(videoCell);
                    break;
            }

            return holder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case TYPE_HEADER:
                    var viewHolder1 = holder as MyProfileUserInfoViewHolder;
                    if (viewHolder1 != null)
                    {
                    }
                    break;

                case TYPE_FOOTER:
                    var viewHolder2 = holder as DittyFeedFooterViewHolder;
                    if (viewHolder2 != null)
                    {
                    }
                    break;

                default:
                    var viewHolder3 = holder as DittyFeedViewHolder;
                    if (viewHolder3 != null)
                    {
                        // Adapter position p maps to list index p - 1 because of the header. For
                        // example, with 3 videos, positions 1 to 3 read indexes 0 to 2. A position
                        // equal to Count + 1 is the footer slot and is skipped.
                        if (ViewModelMainFeed.UserLikedDittysListModel.DittyVideoList.Count == position - 1)
                            return;

                        var videoModel = ViewModelMainFeed.UserLikedDittysListModel.DittyVideoList[position - 1];
                        videoModel.SetAllCounts();
                        viewHolder3.SetVideoModel(videoModel);
                    }
                    break;
            }
        }

        public override int GetItemViewType(int position)
        {
            // The header is checked first. With an empty list (ItemCount 2), position 0 is the
            // header and position 1 is the footer.
            if (position == 0)
            {
                return TYPE_HEADER;
            }
            if (position == ItemCount - 1)
            {
                return TYPE_FOOTER;
            }

            return TYPE_CELL;
        }

        public override int ItemCount
        {
            // A null list still counts 2, so the header and footer still show. With 5 videos the
            // count is 7.
            get
            {
                // Take into account the we have 2 views, one for the HeaderView and one for the FooterView
                if (ViewModelMainFeed.UserLikedDittysListModel.DittyVideoList != null)
                    return ViewModelMainFeed.UserLikedDittysListModel.DittyVideoList.Count + 2;
                else
                    return 2;
            }
        }

        private void DittysLoadingComplete(bool moreDittysAvailable)
        {
            if (FooterView != null)
            {
                // If no footer has been created yet, the moreDittysAvailable flag is simply
                // dropped.
                FooterView.ToggleSpinner(moreDittysAvailable);
            }
        }

        /// <summary>
        /// Removals are checked before additions. Each one notifies a single adapter position at
        /// the starting index plus one; for example, an item removed at list index 2 is reported as
        /// position 3. Any other change, such as a reset with no old or new items, reloads the
        /// whole list.
        /// </summary>
        private void ListModified(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Handle Remove notifications
            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                // We're using e.OldStartingIndex + 1 in order to skip past the header
                NotifyItemRemoved(e.OldStartingIndex + 1);

                return;
            }

            // Handle Add notifications
            if ((e.NewItems != null) && (e.NewItems.Count > 0))
            {
                // We're using e.NewStartingIndex + 1 in order to skip past the header
                NotifyItemInserted(e.NewStartingIndex + 1);
                return;
            }

            // Fall through case, just reload the list
            NotifyDataSetChanged();
        }

        public override void OnViewAttachedToWindow(Java.Lang.Object holder) {
            base.OnViewAttachedToWindow(holder);

            var viewHolder3 = holder as DittyFeedViewHolder;
            if (viewHolder3 != null)
            {
                // CellVisible is set true here and false on detach, so it tracks whether the cell
                // is in the window.
                viewHolder3.CellView.CellVisible = true;
            }

            var viewHolder2 = holder as DittyFeedFooterViewHolder;
            if (viewHolder2 != null) {
                // Scrolling the footer into view triggers paging. Each attach of the footer asks
                // for more videos.
                ViewModelMainFeed.UserLikedDittysListModel.LoadMoreVideos();
            }
        }

        public override void OnViewDetachedFromWindow (Java.Lang.Object holder)
        {
            base.OnViewDetachedFromWindow(holder);

            var viewHolder3 = holder as DittyFeedViewHolder;
            if (viewHolder3 != null)
            {
                viewHolder3.CellView.CellVisible = false;
                // Leaving the window also stops the cell's video.
                viewHolder3.StopVideo();
            }
        }
    }
}
