/*
 * Displays a scrolling feed of video posts with one profile header row first and one footer row
 * last. Adapter positions are offset by one from the main feed's video list: the header takes
 * position 0 and the footer takes the final slot. The constructor subscribes to the feed model's
 * collection changes and to its loading-complete event, so inserts, removals and footer spinner
 * updates come from the view model. The adapter also tracks when video cells attach to and detach
 * from the window, marking them visible and stopping playback when they leave.
 */
using System;
using System.Collections.Specialized;

using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;

using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.UI;
using Com.Google.Android.Exoplayer2.Util;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Trackselection;
using Com.Google.Android.Exoplayer2.Upstream;

using Ditty.Common;
using Ditty.ViewModel;

using RecyclerViewClicks;

using Android.Support.V7.Widget;

namespace Ditty_Droid
{
    public class DittyFeedPostsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// View type codes returned by GetItemViewType and switched on when creating and binding
        /// holders.
        /// </summary>
        const int TYPE_HEADER = 0;
        const int TYPE_CELL = 1;
        const int TYPE_FOOTER = 2;

        readonly Context context;

        /// <summary>
        /// Hold the most recently created header and footer views, so later events such as
        /// DittysLoadingComplete can reach them.
        /// </summary>
        MyProfileUserInfo _headerView;
        DittyFeedFooterView _footerView;

        public DittyFeedPostsAdapter(Context context)
        {
            this.context = context;

            ViewModelMainFeed.UserPublicListModel.DittysLoadingComplete += DittysLoadingComplete;
            ViewModelMainFeed.UserPublicListModel.DittyVideoList.CollectionChanged += ListModified;
        }

        DittyFeedViewModel ViewModelDittyFeed => App.Locator.DittyFeed;
        MainFeedViewModel ViewModelMainFeed => App.Locator.MainFeed;

        public MyProfileUserInfo HeaderView
        {
            get => _headerView;
            private set
            {
                _headerView = value;
            }

        }
        public DittyFeedFooterView FooterView
        {
            get => _footerView;
            private set
            {
                _footerView = value;
            }
        }

        /// <summary>
        /// The footer may not have been created yet, in which case the update is skipped.
        /// </summary>
        void DittysLoadingComplete(bool moreDittysAvailable)
        {
            if (FooterView != null)
                FooterView.ToggleSpinner(moreDittysAvailable);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder vh;

            switch (viewType)
            {
                case TYPE_HEADER:
                    HeaderView = new MyProfileUserInfo(context);
                    vh = new MyProfileUserInfoViewHolder(HeaderView);
                    break;
                case TYPE_FOOTER:
                    // A new footer starts with its spinner off until the loading-complete event
                    // reports that more items are available.
                    FooterView = new DittyFeedFooterView(context);
                    FooterView.ToggleSpinner(false);
                    vh = new DittyFeedFooterViewHolder(FooterView);
                    break;
                default:
                    DittyFeedVideoCell dittyCellView = new DittyFeedVideoCell(context);
                    vh = new DittyFeedViewHolder(dittyCellView);
                    break;
            };

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case TYPE_HEADER:
                    MyProfileUserInfoViewHolder myProfileViewHolder = holder as MyProfileUserInfoViewHolder;
                    if (myProfileViewHolder != null)
                    {
                    }

                    break;
                case TYPE_FOOTER:
                    DittyFeedFooterViewHolder footerViewHolder = holder as DittyFeedFooterViewHolder;
                    if (footerViewHolder != null)
                    {
                    }
                    break;
                default:

                    // Adapter position p maps to list index p - 1 because of the header row; with
                    // three videos, positions 1 to 3 read indexes 0 to 2.
                    DittyFeedViewHolder dittyVideoHolder = holder as DittyFeedViewHolder;
                    if (dittyVideoHolder != null)
                    {
                        // check to see if the item is the empty data item.  if so don't render or do anything
                        if (ViewModelMainFeed.UserPublicListModel.DittyVideoList.Count == position - 1)
                            return;

                        DittyVideo currentItem =
                             ViewModelMainFeed.UserPublicListModel.DittyVideoList[position - 1];

                        // Counts are refreshed each time a cell is bound, before the model is
                        // handed to the holder.
                        currentItem.SetAllCounts();

                        dittyVideoHolder.SetVideoModel(currentItem);
                    }
                    break;
            }
        }

        void ConfigureDittyCellViewHolder(DittyFeedViewHolder viewHolder, int position)
        {
        }

        /// <summary>
        /// The footer check compares against ItemCount, so it moves as the list grows; with an
        /// empty list, position 0 is the header and position 1 is the footer.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position == 0)
            {
                return TYPE_HEADER;
            }
            else if (position == ItemCount - 1)
            {
                return TYPE_FOOTER;
            }
            else
            {
                return TYPE_CELL;
            }
        }

        /// <summary>
        /// Two rows are always added for the header and footer, so three videos give five items. A
        /// null list still yields those two rows.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                if (ViewModelMainFeed.UserPublicListModel.DittyVideoList != null)
                {
                    return ViewModelMainFeed.UserPublicListModel.DittyVideoList.Count + (2);
                }
                else
                {
                    return 2;
                }
            }
        }

        /// <summary>
        /// Removals are checked before additions, and only the starting index is reported, shifted
        /// by one past the header. A change with neither old nor new items, such as a reset,
        /// redraws everything.
        /// </summary>
        void ListModified(
            object sender,
            NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null && e.OldItems.Count > 0)
                NotifyItemRemoved(e.OldStartingIndex + 1);
            else if (e.NewItems != null && e.NewItems.Count > 0)
                NotifyItemInserted(e.NewStartingIndex + 1);
            else
                NotifyDataSetChanged();
        }

        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {
            base.OnViewAttachedToWindow(holder);

            if (holder is DittyFeedViewHolder)
            {
                (holder as DittyFeedViewHolder).CellView.CellVisible = true;
            }
        }
        /// <summary>
        /// Scrolling a video cell off screen clears its visible flag and stops its playback, so
        /// detached cells do not keep playing.
        /// </summary>
        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            base.OnViewDetachedFromWindow(holder);

            if (holder is DittyFeedViewHolder)
            {
                DittyFeedViewHolder dittyHolder = ((DittyFeedViewHolder)holder);
                dittyHolder.CellView.CellVisible = false;
                
                dittyHolder.StopVideo();
            }
        }
    }
}
