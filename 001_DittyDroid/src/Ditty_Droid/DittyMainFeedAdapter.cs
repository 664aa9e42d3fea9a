using System;
using System.Threading.Tasks;
using Android.Support.V7.Widget;
using Android.Views;
using Ditty.Common;
using Ditty.Common.Enums;
using FFImageLoading;
using GalaSoft.MvvmLight.Helpers;
using Java.Lang;

namespace Ditty_Droid
{
    public class DittyMainFeedAdapter : RecyclerView.Adapter
    {
        const int TYPE_CELL = 0;
        const int TYPE_FOOTER = 1;

		readonly Android.Content.Context context;

		bool listInitialized;

        DittyFeedFooterView _footerView;

		readonly System.Collections.Generic.List<Binding> bindings = new System.Collections.Generic.List<Binding>();

		/// <summary>
		/// Initializes a new instance of the <see cref="Ditty_Droid.DittyMainFeedAdapter"/> class.
		/// </summary>
		/// <param name="context"> context is type Activity. </param>
		public DittyMainFeedAdapter(Android.Content.Context context)
        {
			
			this.context = context;
            ViewModelMainFeed.MainFeedListModel.DittysLoadingComplete += DittysLoadingComplete;
            ViewModelMainFeed.MainFeedListModel.DittyVideoList.CollectionChanged += ListModified;
        }

        Ditty.ViewModel.DittyFeedViewModel ViewModelDittyFeed
        {
            get
            {
                return App.Locator.DittyFeed;
            }
        }

        Ditty.ViewModel.MainFeedViewModel ViewModelMainFeed
        {
            get
            {
                return App.Locator.MainFeed;
            }
        }

		public DittyFeedFooterView FooterView
        {
			get { return _footerView; }
            private set
            {
				_footerView = value;
            }
        }


        /// <summary>
        /// Will return the number of DittyVideos(s) in the model collection
        /// </summary>
        public override int ItemCount
		{
			get
			{
				if (ViewModelMainFeed.MainFeedListModel.DittyVideoList != null)
				{
                    return ViewModelMainFeed.MainFeedListModel.DittyVideoList.Count + 1;

				}
                return 1;
			}
		}
		public override int GetItemViewType(int position)
        {
            if (position == ItemCount - 1) return TYPE_FOOTER;
            return TYPE_CELL;
        }

        /// <summary>
        /// Determines which view holder type to use to hold a Ditty Video
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder viewHolder = null;

			switch (viewType)
			{
				case TYPE_FOOTER:
					FooterView = new DittyFeedFooterView(context);
					viewHolder = new DittyFeedFooterViewHolder(FooterView);
					break;
				default:
					var view = new DittyFeedVideoCell(context){CanNavigateToUser = ViewModelMainFeed.UserLikedDittysListModel.CanNavigateToUser};                
					viewHolder = new DittyFeedViewHolder(view);
					break;
			}
            return viewHolder;
        }

        /// <summary>
        /// Bind the model to the view holders
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case TYPE_CELL:
                    var viewHolder = holder as DittyFeedViewHolder;
					if (viewHolder != null)
					{
						if (ViewModelMainFeed.MainFeedListModel.DittyVideoList.Count == position) return;

						DittyVideo video = ViewModelMainFeed.MainFeedListModel.DittyVideoList[position];
						video.SetAllCounts();

						viewHolder.SetVideoModel(video);
					}
					break;
				case TYPE_FOOTER:
					var footerHolder = holder as DittyFeedFooterViewHolder;
					if (footerHolder != null)
					{
					}
					break;
            }
        }

        /// <summary>
        /// Will check if more Dittys needs to be downloaded. 
        /// </summary>
        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {
            base.OnViewAttachedToWindow(holder);

            var viewHolder = holder as DittyFeedFooterViewHolder;
            if (viewHolder != null)
            {
                if (!ViewModelMainFeed.MainFeedListModel.IsLoadingMore && !ViewModelMainFeed.MainFeedListModel.ReachedTheEnd)
                {
                    ViewModelMainFeed.MainFeedListModel.LoadMoreVideos();
					viewHolder.FooterView.ToggleSpinner(true);
                }
				else if (ViewModelMainFeed.MainFeedListModel.DittyVideoList.Count > 0)
				{
					viewHolder.FooterView.ToggleSpinner(false);
				}
                return;
            }
            

            var videoViewHolder = holder as DittyFeedViewHolder;
            if (videoViewHolder != null)
            {
                videoViewHolder.CellView.CellVisible = true;
                return;
            }


        }

        /// <summary>
        /// Will cancle download and clear downoloaded image to free up memory
        /// as the view is being recycled
        /// </summary>
        public override void OnViewRecycled(Java.Lang.Object holder)
        {
            base.OnViewRecycled(holder);
			var dittyViewHolder = holder as DittyFeedViewHolder;
			if (dittyViewHolder != null)
			{
				dittyViewHolder.CellView.Reset();
			}
        }

        /// <summary>
        /// Will stop video playback when it is no longer in the main view
        /// </summary>
        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            base.OnViewDetachedFromWindow(holder);

            var viewHolder = holder as DittyFeedViewHolder;
            if (viewHolder != null)
            {

                viewHolder.CellView.CellVisible = false;
                viewHolder.StopVideo();
                return;
            }



        }

        /// <summary>
        /// Updates the UI to indicate that no more dittys from the server is available.
        /// </summary>
        /// <param name="moreDittysAvailable">state of dittys </param>
        void DittysLoadingComplete(bool moreDittysAvailable)
        {
			if (FooterView != null)
			{
				FooterView.ToggleSpinner(moreDittysAvailable);
			}
			listInitialized = true;
		}

		/// <summary>
		/// Handles the modifed colleciton
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">collection changed event</param>
		void ListModified(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null && e.OldItems.Count > 0)
			{
				NotifyItemRemoved(e.OldStartingIndex);
			}
			else if (e.NewItems != null && e.NewItems.Count > 0)
			{
				if (listInitialized)
				{
					NotifyItemInserted(e.NewStartingIndex);
				}
				else
				{
					NotifyDataSetChanged();
				}

				// Preload the thumbnails for the new DittyVideos
				Task.Run(() =>
				{
					foreach (DittyVideo ditty in e.NewItems)
					{
						if (!ditty.IsLocalThumbnailUrl())
                        {
                            ImageService.Instance.LoadUrl(ditty.ThumbnailUrl).Preload();
                        }
                    }
				});

			}
			else
			{
				NotifyDataSetChanged();
			}
		}

        void CurrentDittyFeed_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }
    }

}
