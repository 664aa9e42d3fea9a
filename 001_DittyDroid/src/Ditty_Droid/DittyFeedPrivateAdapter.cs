/*
 * Shows the signed-in user's private video list in a RecyclerView, with a profile header row
 * first, one row per video and a footer row holding a loading spinner last.
 * DittyFeedPrivateAdapter reads DittyVideoList from the main feed view model's
 * UserPrivateListModel through the app locator on every access. It listens to that model's
 * DittysLoadingComplete event to show or hide the footer spinner. It listens to the list's
 * CollectionChanged event to tell the RecyclerView which rows changed. List index i is shown at
 * adapter position i + 1, because position 0 is the header.
 */
using System;

using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Com.Refractored.Controls;
using Ditty;
using GalaSoft.MvvmLight.Helpers;
using Android.Service.Notification;
using Android.Content.PM;

using Java.Lang;
using Android.Media;
using Android.Opengl;
using Java.Nio;
using Android.Graphics;
using Android.Content.Res;
using Android.Text;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Net;
using Ditty.Common;
using Java.Util;
using Com.FFImageLoading.Views;
using Android.Provider;
using MediaStore = Android.Provider.MediaStore;
using FFImageLoading;
using FFImageLoading.Work;

namespace Ditty_Droid
{
    /// <summary>
    /// Footer row: a RelativeLayout that fills its parent and holds one progress spinner, 30 units
    /// square, centred.
    /// </summary>
    public class DittyFeedFooterView : RelativeLayout
    {
        ProgressBar spinner;

        public DittyFeedFooterView(Context context) : base(context)
        {         
            LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            LayoutParameters = param;
            SetMinimumHeight(30);
            spinner = new ProgressBar(context);
            // The spinner size goes through UIView.AndroidUnit, so 30 is scaled to device units
            // rather than used as raw pixels.
            LayoutParams layoutParameters = new RelativeLayout.LayoutParams((int)UIView.AndroidUnit(30), (int)UIView.AndroidUnit(30));
            layoutParameters.AddRule(LayoutRules.CenterInParent);
            spinner.LayoutParameters = layoutParameters;
            AddView(spinner);
        }

        /// <summary>
        /// Gone, not Invisible, so a hidden spinner takes no space in the footer layout.
        /// </summary>
        public void ToggleSpinner(bool visible)
        {
            if(visible)
            {
                spinner.Visibility = ViewStates.Visible;
            }
            else
            {
                spinner.Visibility = ViewStates.Gone;
            }
        }
    }

    public class DittyFeedPrivateAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// GetItemViewType returns these values and OnCreateViewHolder and OnBindViewHolder switch
        /// on them; any value other than header or footer is built and bound as a video cell.
        /// </summary>
        const int TYPE_HEADER = 0;
        const int TYPE_CELL = 1;
        const int TYPE_FOOTER = 2;
        readonly Context context;

        /// <summary>
        /// Replaced each time OnCreateViewHolder builds a header or footer, so they always point at
        /// the most recently created instance.
        /// </summary>
        MyProfileUserInfo _headerView;
        DittyFeedFooterView _footerView;

        public DittyFeedPrivateAdapter(Context context)
        {
            this.context = context;
            // The constructor subscribes once; OnAttachedToRecyclerView removes before adding, so
            // attaching after construction still leaves a single handler on each event.
            ViewModelMainFeed.UserPrivateListModel.DittysLoadingComplete += DittysLoadingComplete;
            ViewModelMainFeed.UserPrivateListModel.DittyVideoList.CollectionChanged += ListModified;
        }

        private Ditty.ViewModel.DittyFeedViewModel ViewModelDittyFeed { get { return App.Locator.DittyFeed; } }
        private Ditty.ViewModel.MainFeedViewModel ViewModelMainFeed { get { return App.Locator.MainFeed; } }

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

        /// <summary>
        /// Raised by the list model when a page of videos finishes loading; true shows the spinner,
        /// false hides it. Does nothing until a footer view exists.
        /// </summary>
        private void DittysLoadingComplete(bool moreDittysAvailable)
        {
            if (FooterView != null)
            {
                FooterView.ToggleSpinner(moreDittysAvailable);
            }
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            // Remove-then-add keeps exactly one subscription whether or not the constructor's or
            // an earlier attach's handler is still registered.
            ViewModelMainFeed.UserPrivateListModel.DittysLoadingComplete -= DittysLoadingComplete;
            ViewModelMainFeed.UserPrivateListModel.DittysLoadingComplete += DittysLoadingComplete;
            ViewModelMainFeed.UserPrivateListModel.DittyVideoList.CollectionChanged -= ListModified;
            ViewModelMainFeed.UserPrivateListModel.DittyVideoList.CollectionChanged += ListModified;
        }

        public override void OnDetachedFromRecyclerView(RecyclerView recyclerView)
        {
            // Unsubscribing on detach stops the view model from calling into this adapter once no
            // RecyclerView shows it.
            ViewModelMainFeed.UserPrivateListModel.DittysLoadingComplete -= DittysLoadingComplete;
            ViewModelMainFeed.UserPrivateListModel.DittyVideoList.CollectionChanged -= ListModified;
            base.OnDetachedFromRecyclerView(recyclerView);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case TYPE_HEADER:
                    {
                        HeaderView = new MyProfileUserInfo(context);
                        return new MyProfileUserInfoViewHolder(HeaderView);
                    }
                case TYPE_FOOTER:
                    {
                        FooterView = new DittyFeedFooterView(context);
                        // A new footer starts with its spinner hidden until DittysLoadingComplete
                        // reports that more videos are available.
                        FooterView.ToggleSpinner(false);
                        return new DittyFeedFooterViewHolder(FooterView);
                    }
                default:
                    {
                        DittyFeedVideoCell view = new DittyFeedVideoCell(context);
                        return new DittyFeedViewHolder(view);
                    }
            }            
        }

        /// <summary>
        /// Header and footer holders need no per-position data, so only video cells take anything
        /// from the list.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case TYPE_HEADER:
                    {
                        MyProfileUserInfoViewHolder viewHolder = holder as MyProfileUserInfoViewHolder;                        

                        if (viewHolder != null)
                        {
                        }
                        break;
                    }
                case TYPE_FOOTER:
                    {
                        DittyFeedFooterViewHolder viewHolder = holder as DittyFeedFooterViewHolder;

                        if (viewHolder != null)
                        {
                        }
                        break;
                    }
                default:
                    {
                        DittyFeedViewHolder viewHolder = holder as DittyFeedViewHolder;

                        if (viewHolder != null)
                        {
                            // Skips binding when position - 1 equals Count, because that index
                            // would be one past the end. For example, with 3 videos, position 4
                            // would read index 3.
                            if (ViewModelMainFeed.UserPrivateListModel.DittyVideoList.Count == position - 1)
                            {
                                return;
                            }

                            // The header takes position 0, so position 1 maps to list item 0.
                            DittyVideo videoModel = ViewModelMainFeed.UserPrivateListModel.DittyVideoList[position - 1];
                            // Counts are refreshed on the model before the cell binds to it.
                            videoModel.SetAllCounts();
                            viewHolder.SetVideoModel(videoModel);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Example: with 2 videos ItemCount is 4, so position 0 is the header, 3 is the footer and
        /// 1 and 2 are cells. With an empty list, position 1 is the footer.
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

            return TYPE_CELL;
        }

        public override int ItemCount
        {
            get {
                if (ViewModelMainFeed.UserPrivateListModel.DittyVideoList != null)
                {
                    // Two extra rows, one for the header and one for the footer; 5 videos give 7
                    // rows.
                    return ViewModelMainFeed.UserPrivateListModel.DittyVideoList.Count + 2;                    
                }
                else
                {
                    // A null list still yields the header and footer rows, so the footer spinner
                    // can be shown.
                    return 2;
                }                
            }
        }

        /// <summary>
        /// Maps a collection change onto adapter rows shifted by one for the header. Removal is
        /// checked first, so a change carrying both old and new items is reported only as a
        /// removal. Only one row, at the starting index, is notified, whatever the item count. A
        /// change with no items at all, such as a reset, redraws everything.
        /// </summary>
        void ListModified(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                NotifyItemRemoved(e.OldStartingIndex + 1);
            }
            else if (e.NewItems != null && e.NewItems.Count > 0)
            {
                NotifyItemInserted(e.NewStartingIndex + 1);
            }
            else
            {
                NotifyDataSetChanged();
            }
        }

        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {
            base.OnViewAttachedToWindow(holder);            

            DittyFeedViewHolder viewHolder = holder as DittyFeedViewHolder;

            if (viewHolder != null)
            {
                // Only video cells have a CellVisible flag; StartPlay in the cell refuses to start
                // playback while it is false.
                viewHolder.CellView.CellVisible = true;
            }
        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            base.OnViewDetachedFromWindow(holder);

            DittyFeedViewHolder viewHolder = holder as DittyFeedViewHolder;

            if (viewHolder != null)
            {
                // A cell leaving the window is marked not visible and its playback is stopped, so
                // a recycled cell does not keep playing off screen.
                viewHolder.CellView.CellVisible = false;
                viewHolder.StopVideo();
            }
        }
    }
}
