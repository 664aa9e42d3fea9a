/*
 * Feeds a ListView of blocked users from a BlockedUsersViewModel it creates itself, plus one
 * trailing footer row that also acts as the paging trigger. GetView builds or recycles each row
 * and reads users straight from the view model's UserList by position. Any change to that list
 * calls NotifyDataSetChanged. Each time a recycled footer is shown while ListComplete is false,
 * the next page is requested. The view model's loading-complete event can set ListComplete and
 * hide the footer spinner, which stops further page requests.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Ditty.Common;
using Android.Support.V7.Widget;
using GalaSoft.MvvmLight.Helpers;
using System.Collections.Generic;
using Ditty.ViewModel;
using System.Linq.Expressions;
using FFImageLoading;
using FFImageLoading.Transformations;
using FFImageLoading.Views;
using Android.Content.Res;

namespace Ditty_Droid
{
    public class BlockedUsersListAdapter : BaseAdapter
    {
        /// <summary>
        /// There are two row types, and ViewTypeCount returns 2 to match, so the list only hands
        /// GetView a recycled view of the same type as the position.
        /// </summary>
        const int TYPE_CELL = 0;
        const int TYPE_FOOTER = 1;

        Activity context;

        BlockedUsersViewModel blockedUsersModel;
        bool _listComplete;

        /// <summary>
        /// Holds the last footer built by GetView so LoadMoreComplete can stop its spinner; it is
        /// null until the footer row is first created.
        /// </summary>
        DittyFeedFooterView footerView;

        List<Binding> bindings = new List<Binding>();

        public BlockedUsersListAdapter(Activity context)
        {
            this.context = context;

            blockedUsersModel = new BlockedUsersViewModel();
            blockedUsersModel.BlockedListLoadingComplete += LoadMoreComplete;
            // Every change to the user list refreshes the rows, including the footer position,
            // which depends on Count.
            blockedUsersModel.UserList.CollectionChanged += (sender, e) =>
            {
                NotifyDataSetChanged();
            };
        }

        DittyFeedViewModel ViewModelDittyFeed { get { return App.Locator.DittyFeed; } }
        UserProfileFeedViewModel ViewModelUserFeedProfile { get { return App.Locator.UserProfile; } }

        public bool ListComplete
        {
            get { return _listComplete; }
            set { _listComplete = value; }
        }

        ~BlockedUsersListAdapter()
        {
            blockedUsersModel.BlockedListLoadingComplete -= LoadMoreComplete;

            foreach (Binding b in bindings)
            {
                b.Detach();
            }
            bindings.Clear();
        }


        /// <summary>
        /// A false argument marks the list complete and stops the footer spinner if a footer
        /// exists; true leaves all state unchanged.
        /// </summary>
        void LoadMoreComplete(bool complete)
        {
            if(!complete)
            {
                ListComplete = true;

                if(footerView != null)
                {
                    footerView.ToggleSpinner(false);   
                }
            }
        }

        public override int Count
        {
            get
            {
                // Adds one slot for the footer. For example, 3 users give Count 4, with rows 0-2
                // as cells and row 3 as the footer; an empty list still yields the footer alone.
                if(blockedUsersModel.UserList.Count > 0) {
                    return blockedUsersModel.UserList.Count + 1;    
                } 

                return 1;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Items are not exposed through the adapter; rows read the view model by position
            // instead.
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int GetItemViewType(int position)
        {
            // Only the last position is the footer, so for every cell the position equals its
            // UserList index.
            if(position == Count - 1) {
                return TYPE_FOOTER;
            }
            return TYPE_CELL;
        }

        public override int ViewTypeCount
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Because this is async void, the caller cannot await the refresh or observe its failure.
        /// </summary>
        public async void RefreshList()
        {
            await blockedUsersModel.RefreshBlockedList();       
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            BlockedUsersViewHolder holder = null;

            if (convertView == null)
            {
                holder = new BlockedUsersViewHolder ();

                // On the fresh-view path the footer returns at once without a holder, while a cell
                // caches its three child views in a holder stored as its Tag.
                switch (GetItemViewType (position)) {
                    case TYPE_FOOTER:
                        {
                            convertView = new DittyFeedFooterView(context);
                            footerView = convertView as DittyFeedFooterView;    
                            // Applies a completion that arrived before the footer existed.
                            if(ListComplete) {
                                footerView.ToggleSpinner(false);
                            }
                            convertView.Tag = null;
                            return convertView;
                        }
                    case TYPE_CELL:
                        {                       
                            convertView = new BlockedUsersListCell(context);
                            (convertView as BlockedUsersListCell).FollowerInfo = blockedUsersModel.UserList [position];
                        
                            holder.DisplayName = convertView.FindViewById<TextView>(Resource.Id.followDisplayName);
                            holder.UserName = convertView.FindViewById<TextView>(Resource.Id.followUserName);
                            holder.Thumbnail = convertView.FindViewById<ImageViewAsync>(Resource.Id.followThumbnail);

                            convertView.Tag = holder;
                        }
                        break; // cell
                }
            }
            else
            {
                switch(GetItemViewType(position)) {
                    case TYPE_FOOTER:
                        {
                            // A recycled footer shown while more may remain asks the view model
                            // for the next page; the freshly built first footer does not.
                            if(!ListComplete) {
                                blockedUsersModel.LoadMoreBlockedUsers();    
                            }
                            else {
                                footerView.ToggleSpinner(false);
                            }
                            return convertView;
                        }
                    case TYPE_CELL:
                        {
                            // This cast holds because recycled views come back by type and only
                            // cells carry a holder.
                            holder = (BlockedUsersViewHolder)convertView.Tag;
                            convertView.Tag = holder;
                        }
                        break;
                }
            }

            // Footer paths have already returned, so this binding runs only for cells.
            if (holder != null) {
                if (holder.DisplayName != null) {
                    holder.DisplayName.Text = blockedUsersModel.UserList [position].DisplayName;
                }
                if (holder.UserName != null) {
                    holder.UserName.Text = "@" + blockedUsersModel.UserList [position].UserName;
                }
                if (holder.Thumbnail != null) {

                    // Without a picture URL the bundled default photo is shown; otherwise the URL
                    // is loaded with that photo as the placeholder. Both are cropped to a circle.
                    if (string.IsNullOrEmpty (blockedUsersModel.UserList [position].ProfilePicture))
                    {
                        ImageService.Instance.LoadCompiledResource ("default_profile_photo")
                        .FadeAnimation (false)
                            .Transform (new CircleTransformation ())
                            .Into (holder.Thumbnail);
                    } else {
                        ImageService.Instance.LoadUrl (blockedUsersModel.UserList [position].ProfilePicture)
                        .FadeAnimation (false)
                            .LoadingPlaceholder ("default_profile_photo", FFImageLoading.Work.ImageSource.CompiledResource)
                            .Transform (new CircleTransformation ())
                            .Into (holder.Thumbnail);
                    }
                }

                (convertView as BlockedUsersListCell).FollowerInfo = blockedUsersModel.UserList [position];
            }

            return convertView;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        class BlockedUsersViewHolder : Java.Lang.Object
        {
            public ImageViewAsync Thumbnail { get; set; }

            public TextView DisplayName { get; set; }

            public TextView UserName { get; set; }
        }
    }
}
