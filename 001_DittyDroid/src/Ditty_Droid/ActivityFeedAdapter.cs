/*
 * A RecyclerView adapter that shows the activity feed view model's ActivityList followed by a
 * single footer row. The constructor wires three subscriptions: list completion is forwarded to
 * LoadingComplete, any collection change redraws all rows and, while the activity tab is selected,
 * updates activity status, and sign-out clears the list on the UI thread. Rows are
 * ActivitiesListCell views bound through ActivityViewHolder, and the footer is a
 * DittyFeedFooterView with its spinner off. RefreshActivityFeed asks the view model to fetch
 * again, and results come back through those subscriptions.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.InputMethodServices;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.ViewModel;
using Android.Support.V7.Widget;
using Ditty.Common.Enums;
using System.Linq;
using FFImageLoading;
using System;

namespace Ditty_Droid
{
    public class ActivityFeedAdapter : RecyclerView.Adapter
    {
        private const int TYPE_CELL = 0;
        private const int TYPE_FOOTER = 1;

        public static int FeedImageWidth = 46;

        /// <summary>
        /// Optional callback; when it is null, the completion event is simply skipped.
        /// </summary>
        public System.Action LoadingComplete;

        Activity context;

        public ActivityFeedAdapter(Activity context)
        {
            this.context = context;
            // Subscriptions are made on the shared view model from App.Locator, once per adapter
            // instance.
            ViewModelActivityFeed.ActivityListComplete += ActivityListComplete;

			ViewModelActivityFeed.ActivityList.CollectionChanged += (sender, e) =>
			{
                // Redraws every row whatever the kind of change, then updates status only when the
                // activity feed is the selected tab.
                NotifyDataSetChanged();

                if (ViewModelMainFeed.FeedTypeSelected == FeedType.Activity)
                {
                    ViewModelActivityFeed.UpdateActivityStatus();
                }
            };

			Ditty.DAL.SessionManager.Instance.UserSignedOut += () => {
				// Clearing runs on the UI thread, and because it changes the collection it also
				// triggers the CollectionChanged handler above.
				context.RunOnUiThread(() => {
					ViewModelActivityFeed.ActivityList.Clear();
					NotifyDataSetChanged();
				});
			};
        }

        private ActivityFeedViewModel ViewModelActivityFeed
        {
            get
            {
                return App.Locator.ActivityFeed;
            }
        }

        private MainFeedViewModel ViewModelMainFeed
        {
            get
            {
                return App.Locator.MainFeed;
            }
        }

        void ActivityListComplete()
        {
			if (LoadingComplete != null) {
				LoadingComplete ();
			}
        }

        public void RefreshActivityFeed()
        {
			ViewModelActivityFeed.GetActivity (true, true);
        }

        public override int ItemCount
        {
            get
            {
                // One extra row for the footer, so an empty list still yields one item.
                return ViewModelActivityFeed.ActivityList.Count + 1;
            }
        }


        public override long GetItemId(int position)
        {
            // The position itself serves as id, so ids shift when items are inserted or removed.
            return position;
        }

        public override int GetItemViewType(int position)
        {
            // The last position is the footer: with 3 activities, ItemCount is 4 and position 3 is
            // the footer.
            if (position == ItemCount - 1)
            {
                return TYPE_FOOTER;
            }
            return TYPE_CELL;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {        
			// Any view type other than TYPE_FOOTER falls through to an activity cell.
			switch (viewType)
			{
			case TYPE_FOOTER:
				var g = new DittyFeedFooterView(context);
				g.ToggleSpinner(false);
				var dittyFeedFooterViewHolder = new DittyFeedFooterViewHolder(g);
				return dittyFeedFooterViewHolder;
			}

			var activitiesListCell = new ActivitiesListCell(context); 
			var userViewHolder = new ActivityViewHolder(activitiesListCell);

			return userViewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case TYPE_FOOTER:
                    if (holder is DittyFeedFooterViewHolder)
                    {
                        ConfigureFooterViewHolder((DittyFeedFooterViewHolder)holder);
                    }
                    break;
                default:
                    {
                        if (holder is ActivityViewHolder)
                        {
                            ConfigureDittyCellViewHolder((ActivityViewHolder)holder, position);
                        }
                    }
                    break;
            }
        }

        void ConfigureFooterViewHolder(DittyFeedFooterViewHolder viewHolder)
        {
        }

        void ConfigureDittyCellViewHolder(ActivityViewHolder viewHolder, int position)
        {
            // Positions outside the list, including the footer's position, which equals Count, are
            // ignored and leave the cell's previous content.
            if (position < 0 || ViewModelActivityFeed.ActivityList.Count <= position)
            {
                return;
            }

            // The position is captured, and the list is indexed when the posted action runs.
            context.RunOnUiThread(() =>
            {
                viewHolder.setActivityInfo(ViewModelActivityFeed.ActivityList[position]);
            });
        }

        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {
            base.OnViewAttachedToWindow(holder);
        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            base.OnViewDetachedFromWindow(holder);
        }
    }
}
