/*
 * Drives a RecyclerView that lists the activity feed view model's ActivityList, followed by one
 * extra footer row holding a loading spinner. The constructor subscribes to the view model's
 * events and to the session sign-out event, and Dispose removes the same handlers. The handlers
 * turn view-model changes into item-range notifications on the UI thread. Binding a row near the
 * end of a long list starts a background fetch of older activity, and NoMoreActivity shows or
 * hides the footer spinner.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.DAL.Couchbase;
using Ditty.ServiceAccessLayer;
using Ditty.ViewModel;

namespace Ditty.Droid
{
    public class ActivityFeedAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// View type ids returned by GetItemViewType; the footer is always the last position and
        /// every other position is a cell.
        /// </summary>
        const int TYPE_CELL = 0;
        const int TYPE_FOOTER = 1;

	    public const int FeedImageWidth = 46;

        /// <summary>
        /// Invoked when the view model raises ActivityListComplete; it may be null, so it is called
        /// with ?.
        /// </summary>
        public Action LoadingComplete;

        private ActivityFeedViewModel ActivityFeedVM
        {
            get { return App.Locator.ActivityFeed; }
        }

        private MainPageViewModel MainFeedVM
        {
            get { return App.Locator.MainFeed; }
        }

        private Activity context;

        /// <summary>
        /// Set only when OnCreateViewHolder builds a footer, and replaced each time it builds
        /// another; until then it is null, which is why the NoMoreActivity handler uses ?.
        /// </summary>
        private DittyFeedFooterView footerView;

        private RecyclerView recyclerView;

        public ActivityFeedAdapter(Activity context)
        {
            this.context = context;
            // Each subscription here is removed again in Dispose; a new one must be removed there
            // too, or the view model keeps a reference to this adapter.
            ActivityFeedVM.ActivityListComplete += ActivityListComplete;
            ActivityFeedVM.NewItemsAdded += ActivityFeedVM_NewItemsAdded;
            ActivityFeedVM.OldItemsAdded += ActivityFeedVM_OldItemsAdded;
            ActivityFeedVM.NoMoreActivity += ActivityFeedVM_NoMoreActivity;
            ActivityFeedVM.ActivityList.CollectionChanged += ActivityList_CollectionChanged;

            SessionManager.Instance.UserSignedOut += SessionManager_UserSignedOut;
        }

        private void SessionManager_UserSignedOut()
        {
            context.RunOnUiThread(() =>
            {
                // Clears the list and then does a full refresh on the UI thread, leaving only the
                // footer row.
                ActivityFeedVM.ActivityList.Clear();
                NotifyDataSetChanged();
            });
        }

        public void SetRecyclerView(RecyclerView recycler)
        {
            recyclerView = recycler;
        }

        private void ActivityListComplete()
        {
            LoadingComplete?.Invoke();
        }

        private void ActivityFeedVM_NewItemsAdded(int addedCount)
        {
            if (addedCount <= 0)
            {
                return;
            }

            // Where the insertion is reported depends on the list size: with 30 items and 5 added,
            // the range is (30, 5); with 80 items, it is (0, 5).
            var startIndex = ActivityFeedVM.ActivityList.Count <= 50
                                 ? ActivityFeedVM.ActivityList.Count
                                 : 0;

            context.RunOnUiThread(() =>
            {
                NotifyItemRangeInserted(startIndex, addedCount);
                // Scrolls to the top only when the view's ScrollY is zero or less.
                if (recyclerView != null && recyclerView.ScrollY <= 0)
                {
                    recyclerView.SmoothScrollToPosition(0);
                }
            });
        }

        private void ActivityFeedVM_OldItemsAdded(int addedCount)
        {
            if (addedCount <= 0)
            {
                return;
            }

            context.RunOnUiThread(() =>
            {
                // Older items go at the end, so the range starts at Count minus addedCount: with
                // 60 items after adding 20, it is (40, 20).
                NotifyItemRangeInserted(ActivityFeedVM.ActivityList.Count - addedCount, addedCount);
            });
        }

        private void ActivityList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Activity status is recomputed only while the Activity feed type is selected.
            if (MainFeedVM.FeedTypeSelected == FeedType.Activity)
            {
                ActivityFeedVM.UpdateActivityStatus();
            }
        }

        private void ActivityFeedVM_NoMoreActivity(bool noMoreActivity)
        {
            context.RunOnUiThread(() =>
            {
                // The spinner stays visible while more activity may remain and is hidden once the
                // view model reports none; the second argument is always false.
                footerView?.ToggleSpinner(!noMoreActivity, false);
            });
        }

        public void RefreshActivityFeed()
        {
            // The fetch runs off the UI thread, and its results come back through the
            // NewItemsAdded, OldItemsAdded and NoMoreActivity handlers.
            Task.Run(() => ActivityFeedVM.GetActivity(true));
        }

        /// <summary>
        /// The extra 1 is the footer, so an empty list still has one row.
        /// </summary>
        public override int ItemCount => ActivityFeedVM.ActivityList.Count + 1;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int GetItemViewType(int position)
        {
            if (position == ItemCount - 1)
            {
                return TYPE_FOOTER;
            }
            else
            {
                return TYPE_CELL;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == TYPE_FOOTER)
            {
                this.footerView = new DittyFeedFooterView(context);
                var vh = new DittyFeedFooterViewHolder(footerView);
                return vh;
            }
            else
            {
                var vh = new ActivityViewHolder(new ActivitiesListCell(context));
                return vh;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
	    {
            // Paging trigger: with 60 items, ItemCount is 61, and binding position 51 starts
            // GetActivity(false). Below 50 rows it never fires, and it fires again whenever that
            // exact row is rebound.
            if (this.ItemCount >= 50 && position == this.ItemCount - 10)
	        {
                Task.Run(() => ActivityFeedVM.GetActivity(false));
	        }

            if (holder.ItemViewType == TYPE_FOOTER)
            {
                var viewHolder = holder as DittyFeedFooterViewHolder;
                if (viewHolder != null)
                {
                    ConfigureFooterViewHolder(viewHolder);
                    return;
                }
            }
            else
            {
                var viewHolder = holder as ActivityViewHolder;
                if (viewHolder != null)
                {
                    ConfigureDittyCellViewHolder(viewHolder, position);
                    return;
                }
            }
        }

        private void ConfigureFooterViewHolder(DittyFeedFooterViewHolder viewHolder)
        {
        }

        private void ConfigureDittyCellViewHolder(ActivityViewHolder viewHolder, int position)
        {
            // Guards against a position that no longer exists, for example after sign-out has
            // cleared the list but before the view rebinds.
            if (position < 0 || ActivityFeedVM.ActivityList.Count <= position)
            {
                return;
            }

            viewHolder.SetActivityInfo(ActivityFeedVM.ActivityList[position]);
        }

        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {
            base.OnViewAttachedToWindow(holder);
        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            base.OnViewDetachedFromWindow(holder);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Mirrors the constructor's subscriptions one by one, including the session sign-out
            // event.
            ActivityFeedVM.ActivityListComplete -= ActivityListComplete;
            ActivityFeedVM.ActivityList.CollectionChanged -= ActivityList_CollectionChanged;
            ActivityFeedVM.NewItemsAdded -= ActivityFeedVM_NewItemsAdded;
            ActivityFeedVM.OldItemsAdded -= ActivityFeedVM_OldItemsAdded;
            ActivityFeedVM.NoMoreActivity -= ActivityFeedVM_NoMoreActivity;
            SessionManager.Instance.UserSignedOut -= SessionManager_UserSignedOut;
        }
    }
}
