/*
 * Blocked-user row view that inflates its layout into itself and holds the UserModel the adapter
 * assigns. When its left-area button is clicked, it opens that user's profile through the shared
 * DittyFeed view model, passing the user's AccountId.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Ditty;
using Ditty.Common;
using FFImageLoading.Views;
using FFImageLoading.Transformations;
using Ditty.ViewModel;

namespace Ditty_Droid
{
    public class BlockedUsersListCell : FrameLayout
    {
        Android.Content.Context context;
        UserModel _blockedUserInfo;

        public BlockedUsersListCell(Android.Content.Context context) :
            base(context)
        {
            this.context = context;
            Initialize();
        }

        public BlockedUsersListCell(Android.Content.Context context, Android.Util.IAttributeSet attrs) :
            base(context, attrs) 
        {
            this.context = context;
            Initialize();
        }

        public BlockedUsersListCell(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle) 
        {
            this.context = context;
            Initialize();
        }

        DittyFeedViewModel ViewModelDittyFeed { get { return App.Locator.DittyFeed; } }

        Button leftArea;
        /// <summary>
        /// The lookup is cached after the first hit and finds nothing before Initialize inflates
        /// the layout.
        /// </summary>
        public Button LeftArea { get { return leftArea ?? (leftArea = FindViewById<Button>(Resource.Id.blockedUserLeftArea)); } }

        public UserModel FollowerInfo
        {
            get { return _blockedUserInfo; }
            set
            {               
                _blockedUserInfo = value;
            }
        }

        /// <summary>
        /// Inflate must come first; otherwise LeftArea is null and the subscription throws.
        /// </summary>
        void Initialize()
        {
            Inflate(context, Resource.Layout.view_blocked_user_cell, this);
            LeftArea.Click += LeftArea_Clicked;
        }

        /// <summary>
        /// Needs FollowerInfo set beforehand, as the adapter does on every bind.
        /// </summary>
        void LeftArea_Clicked (object sender, EventArgs e)
        {
            ViewModelDittyFeed.OpenDittyMemberProfileCommand.Execute(FollowerInfo.AccountId);
        }
    }
}
