/*
 * Shows another user's profile as a scrolling list: a user-info header, one cell per video, then a
 * footer with a loading spinner. The constructor builds its own list model for the other-user feed
 * and starts the first load; every change to that model's list reassigns CurrentDittyFeed, whose
 * setter redraws the whole list. Attaching the footer to the window asks the model for the next
 * page unless it is already loading or has reached the end. Load-complete events and
 * ShowToggleSpinner drive the footer spinner through the footer view stored when it was created.
 */
using System;
using System.Collections.ObjectModel;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Ditty.Common;
using Ditty.Common.ControlViewModel;
using GalaSoft.MvvmLight.Helpers;
using Android.Content;
using Android.Support.V7.Widget.Helper;
using Ditty.Common.Enums;


namespace Ditty_Droid
{
	/// <summary>
	/// Adapter positions are offset by one against the feed: position 0 is the header, so the cell
	/// at position p shows CurrentDittyFeed[p - 1], and the last position is the footer.
	/// </summary>
	public  class ProfileFeedAdapter : RecyclerView.Adapter
    {
		


		const int TYPE_CELL = 0;
		const int TYPE_HEADER = 1;
		const int TYPE_FOOTER = 2;

		readonly Context context;

		/// <summary>
		/// Owned by this adapter, which creates it in the constructor rather than taking a shared
		/// one from the locator.
		/// </summary>
		DittyVideoListModel _dittyVideoListModel;
		ObservableCollection<DittyVideo> _currentDittyFeed;

		/// <summary>
		/// Set each time a footer holder is created and read later to toggle the spinner; it stays
		/// null until the footer is first created.
		/// </summary>
		DittyFeedFooterView footerView;

		public ProfileFeedAdapter (Context context)
        {
            
            this.context = context;
  
			// An empty collection first, so ItemCount and the bind guards have a list to count
			// before any videos arrive.
			CurrentDittyFeed = new ObservableCollection<DittyVideo>();

			DittyListModel = new DittyVideoListModel(FeedType.OtherUser);
			DittyListModel.LoadMoreVideos();

			// Every add or remove in the model's list reassigns the feed, and the setter then
			// calls NotifyDataSetChanged, so each change rebinds all rows instead of one.
			DittyListModel.DittyVideoList.CollectionChanged += (sender, e) =>
			{
				CurrentDittyFeed = DittyListModel.DittyVideoList;
			};

			DittyListModel.DittysLoadingComplete += DittyListModel_DittysLoadingComplete;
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

		public ObservableCollection<DittyVideo> CurrentDittyFeed
		{
			get
			{
				return _currentDittyFeed;
			}
			set
			{
				_currentDittyFeed = value;
				NotifyDataSetChanged();
			}
		}

		public DittyVideoListModel DittyListModel
		{
			get { return _dittyVideoListModel; }
			set
			{
				_dittyVideoListModel = value;
			}
		}


        public override int GetItemViewType(int position)
        {
			if (position == 0) return TYPE_HEADER;
            // With an empty feed ItemCount is 2, so position 0 is the header and position 1 the
            // footer; the header check runs first, so position 0 is never taken as the footer.
            if (position == ItemCount - 1) return TYPE_FOOTER;
            return TYPE_CELL;
        }

		public override int ItemCount
        {
            get
            {
				if (CurrentDittyFeed != null)
				{
					// For example, 3 videos give 5 items: header at 0, cells at 1 to 3, footer at
					// 4.
					return CurrentDittyFeed.Count + 2; // header 1, footer 1
				}
				else return 2; //  header 1, footer 1
            }
        }
     
        /// <summary>
        /// Bind the model to the view holders.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
            switch (holder.ItemViewType)
			{
				case TYPE_HEADER: // user info
					var profileHolder = holder as MyProfileUserInfoViewHolder;
					if (profileHolder != null)
                    {
						profileHolder.CellView.LayoutDittyFeedButtons.Visibility = ViewStates.Gone;
                        profileHolder.CellView.PrivateBanner.Visibility = ViewStates.Gone;
                    }
					break;
            case TYPE_FOOTER:
                var footerHolder = holder as DittyFeedFooterViewHolder;
                if (footerHolder != null)
                {
                }
                break;
            case TYPE_CELL:
                    var viewHolder = holder as DittyFeedViewHolder;
                    if (viewHolder != null)
                    {
						// A position one past the last video would index past the end of the feed,
						// so binding stops here; the next line likewise skips an empty feed.
						if (CurrentDittyFeed.Count == position -1)  return;
						if (CurrentDittyFeed.Count < 1) return;

						DittyVideo video = CurrentDittyFeed[position - 1];
						video.SetAllCounts();

						viewHolder.SetVideoModel(video);
                    }
                    break;
            }
        }

        /// <summary>
        /// Determine what type of view holder to create
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder viewHolder = null;
            switch (viewType)
            {

				case TYPE_HEADER:
					var myProfileInfo = new MyProfileUserInfo(context);
					viewHolder = new MyProfileUserInfoViewHolder(myProfileInfo);
                    break;
                case TYPE_FOOTER:
                    footerView = new DittyFeedFooterView(context);
					// A new footer starts with its spinner hidden; ShowToggleSpinner or a page
					// load turns it on.
					footerView.ToggleSpinner(false);
                    viewHolder = new DittyFeedFooterViewHolder(footerView);
                    break;
                default:
                    DittyFeedVideoCell view = new DittyFeedVideoCell(context);
                    viewHolder = new DittyFeedViewHolder(view);


                    break;
            }
            return viewHolder;
        }

        /// <summary>
        /// Refreshes the current feed from the list model
        /// </summary>
        void DittyListModelUpdated()
        {
            // Guards against a null model; otherwise the feed is reassigned, which refreshes the
            // whole list.
            if (DittyListModel == null) return;
			CurrentDittyFeed = DittyListModel.DittyVideoList;
        }

        /// <summary>
        /// Will play the video when the cell becomes visible
        /// </summary>
        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {
            base.OnViewAttachedToWindow(holder);

            var viewHolder = holder as DittyFeedViewHolder;
            if (viewHolder != null)
            {
                viewHolder.CellView.CellVisible = true;
            }
            else
            {
                var footerHolder = holder as DittyFeedFooterViewHolder;
                if (footerHolder != null)
                {
					// Reaching the footer is what requests the next page; the two flags stop
					// duplicate requests while a load runs and after the server has nothing left.
					if (!DittyListModel.IsLoadingMore && !DittyListModel.ReachedTheEnd)
					{
						DittyListModel.LoadMoreVideos();
					}

					if (CurrentDittyFeed.Count == 0)
                    {
                        footerHolder.FooterView.ToggleSpinner(false);
                    }
					else if (CurrentDittyFeed.Count > 0)
					{
						footerHolder.FooterView.ToggleSpinner(false);
					}
                }
            }
        }


        /// <summary>
        /// Will stop the video when the cell is no longer visible
        /// </summary>
        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            base.OnViewDetachedFromWindow(holder);

            var viewHolder = holder as DittyFeedViewHolder;
            if (viewHolder != null)
            {
                viewHolder.CellView.CellVisible = false;

				// Leaving the window both marks the cell hidden and stops its playback.
				viewHolder.StopVideo();

            }
        }

        /// <summary>
        /// Updates the UI to indicate that no more dittys from the server are available.
        /// </summary>
		/// <param name="moreDittysAvailable">state of dittys </param>
		void DittyListModel_DittysLoadingComplete(bool moreDittysAvailable)
        {
			// Only the no-more-videos case changes the spinner here; when more are available it is
			// left in its current state.
			if (!moreDittysAvailable && footerView != null )
			{
                footerView.ToggleSpinner(false);
            }
        }

		public void ShowToggleSpinner()
		{
			// Does nothing until the footer holder has been created.
			if (footerView != null)
			{
				footerView.ToggleSpinner(true);
			}
		}
    }
}
