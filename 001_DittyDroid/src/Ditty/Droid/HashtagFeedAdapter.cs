/*
 * Fills a grid with hashtag cells drawn from the view model's observable feed collection. Changes
 * to that collection are forwarded to the grid on the UI thread. When a cell near the end is bound
 * and the server last reported more data, the next page is requested. Cells are sized to about a
 * third of the screen width.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using MoonlightGames.Net.Collections;
using System;
using System.Collections.Specialized;

namespace Ditty.Droid
{
    public class HashtagFeedAdapter : BaseAdapter
    {
        #region Private Variables
        private readonly Android.App.Activity activity;
        private readonly ObservableCollectionRanged<HashtagFeedModel> hashtagFeedCollection;
        private readonly int cellWidth;
        private readonly int cellHeight;
        #endregion

        #region Properties
        public HashtagFeedViewModel HashtagFeedVM
        {
            get { return App.Locator.HashtagFeed; }
        }
        #endregion

        public HashtagFeedAdapter(Context context)
        {
            this.activity = (Android.App.Activity)context;
            // A 1080 px screen gives 360 px, minus the pixel value of 4 dp, for the margins
            // between three columns.
            this.cellWidth = AndroidUtils.ScreenWidthPx(context.Resources.DisplayMetrics) / 3 - AndroidUtils.ConvertDpToPixels(4);
            this.cellHeight = cellWidth;
            this.hashtagFeedCollection = HashtagFeedVM.HashtagFeedCollection;
            hashtagFeedCollection.CollectionChanged += HashtagFeedCollection_CollectionChanged;
            HashtagFeedVM.FinishedLoadingFromServer += DoneLoadingHashtagData;
        }
        
        /// <summary>
        /// Starts true so the first scroll can request a page; the view model's
        /// FinishedLoadingFromServer event then sets it.
        /// </summary>
        bool moreCellsToLoad = true;
        private void DoneLoadingHashtagData(bool moreCellsAvailable)
        {
            moreCellsToLoad = moreCellsAvailable;
        }

        void HashtagFeedCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Adapter change notifications are posted to the UI thread, where the grid reads the
            // new Count.
            this.activity.RunOnUiThread(() =>
            {
                NotifyDataSetChanged();
            });
        }

        public override int Count
        {
            get { return hashtagFeedCollection != null ? hashtagFeedCollection.Count : 0; }
        }


        /// <summary>
        /// Cells read their data straight from the collection in GetView, so no item object is
        /// returned here.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            HashtagGridViewCell cell;
            // A footer view is a different type and cannot be cast to a cell, so a new cell is
            // built instead.
            if (convertView == null || convertView is DittyFeedFooterView) //Reached the footer - Create a new one.
            {
                cell = new HashtagGridViewCell(activity) //create the cell for the first time
                {
                    LayoutParameters = new AbsListView.LayoutParams(cellWidth, cellHeight + AndroidUtils.ConvertDpToPixels(1))
                };
            }
            else//Recycle the cell and recreate it with new data.
            {
                cell = (HashtagGridViewCell)convertView;
            }
            
            cell.DownsampleWidth = cellWidth;
            cell.UpdateCell(hashtagFeedCollection[position], HashtagFeedVM.Hashtag.Id);

            // With 30 items, binding position 27 triggers the next load.
            if (position == Count - 3 && moreCellsToLoad)
            {//Get the next set from the server.
                HashtagFeedVM.LoadMoreHashtagCollection();
            }
            
            return cell;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Detaching the handler stops a disposed adapter from being notified by the shared
            // collection.
            hashtagFeedCollection.CollectionChanged -= HashtagFeedCollection_CollectionChanged;
        }
    }
}
