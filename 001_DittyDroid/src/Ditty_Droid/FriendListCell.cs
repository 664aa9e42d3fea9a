/*
 * A list row that inflates friends_cell, shows a follow button for friends who have an account id,
 * and passes taps on to the view models from the app locator. The friend type is copied from the
 * FindFriends view model once, at construction, and it decides which undo delegate a follow tap
 * fires. Setting FriendInfo updates the follow button; tapping the left area opens a member
 * profile only for Ditty users.
 */
using System;
using Ditty.Common.Enums;
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;
using Ditty.Common;
using Ditty.ViewModel;

namespace Ditty_Droid
{
    public class FriendListCell : FrameLayout
    {
        Context context;
        /// <summary>
        /// Filled from the view model in Initialize and changed afterwards only through the
        /// SelectedFriendsType setter.
        /// </summary>
        FriendsType _selectedfriendsType;
        UserModel _friendInfo;
        FollowButton followButton;
        DittyTextView inviteText;
        Button leftArea;

        public FriendListCell (Context context) : base(context)
        {
            this.context = context;
            Initialize ();
        }

        public FriendListCell (Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            Initialize ();
        }

        public FriendListCell (Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;
            Initialize ();
        }

        DittyFeedViewModel ViewModelDittyFeed {
            get { return App.Locator.DittyFeed; }
        }

        FindFriendsViewModel ViewModelFindFriends {
            get { return App.Locator.FindFriends; }
        }

        /// <summary>
        /// Each child view is found on first access after inflation and cached; a lookup that
        /// returns null is not cached.
        /// </summary>
        public FollowButton FollowButton { get { return this.followButton ?? (this.followButton = FindViewById<FollowButton> (Resource.Id.btnFollow)); } }

        public DittyTextView InviteText { get { return this.inviteText ?? (this.inviteText = FindViewById<DittyTextView> (Resource.Id.btnInFindFriends)); } }

        public Button LeftArea { get { return this.leftArea ?? (this.leftArea = FindViewById<Button> (Resource.Id.itemDetails)); } }

        public FriendsType SelectedFriendsType {
            get { return _selectedfriendsType; }
            set { _selectedfriendsType = value; }
        }

        public UserModel FriendInfo {
            get { return _friendInfo; }
            set { 
                _friendInfo = value;
                SetFriendInfo (value);
            }
        }

        void Initialize ()
        {
            Inflate (context, Resource.Layout.friends_cell, this);

            // Taken once, so a cell keeps the friend type that was selected when it was built.
            SelectedFriendsType = ViewModelFindFriends.SelectedFriends;

            // Handlers are attached once per constructed cell, so each cell has a single
            // subscription on each of these views.
            this.FollowButton.Click += FollowButton_Click;
            LeftArea.Click += LeftArea_Clicked;
        }

        void SetFriendInfo (UserModel info)
        {
            // A null friend or an empty account id only hides the button; its earlier UserId and
            // PageName are left as they were.
            if (info == null || string.IsNullOrEmpty (info.AccountId)) {
                FollowButton.Visibility = ViewStates.Gone;
                return;
            }

            FollowButton.UserId = info.AccountId;
            FollowButton.PageName = "Find Friends";
            FollowButton.Visibility = ViewStates.Visible;
        }

        void LeftArea_Clicked (object sender, EventArgs e)
        {
            // FriendInfo is read at tap time, so the profile opened belongs to the friend most
            // recently bound to this cell.
            if (FriendInfo.IsDittyUser) {
                ViewModelDittyFeed.OpenDittyMemberProfileCommand.Execute (FriendInfo.AccountId);
            }
        }

        void FollowButton_Click (object sender, EventArgs e)
        {
            // Each friend type fires its own optional undo delegate on the view model; a type with
            // no case here, or an unset delegate, leaves the tap with no effect.
            switch (SelectedFriendsType) {
            case FriendsType.Ditty:
                if (ViewModelFindFriends.DittyUndoChanged != null) {
                    ViewModelFindFriends.DittyUndoChanged ();
                }
                break;
            case FriendsType.Facebook:
                if (ViewModelFindFriends.FacebookUndoChanged != null) {
                    ViewModelFindFriends.FacebookUndoChanged ();
                }
                break;
            case FriendsType.Twitter:
                if (ViewModelFindFriends.TwitterUndoTextChanged != null) {
                    ViewModelFindFriends.TwitterUndoTextChanged ();
                }
                break;
            case FriendsType.Contacts:
                if (ViewModelFindFriends.PhoneContactsUndoChanged != null) {
                    ViewModelFindFriends.PhoneContactsUndoChanged ();
                }
                break;
            }
        }
    }
}
