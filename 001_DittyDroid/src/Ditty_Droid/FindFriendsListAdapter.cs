/*
 * Binds a list of UserModel entries to recycled FriendListCell rows in a find-friends list.
 * GetView first reads the view model's selected friends type, then builds or reuses a ViewHolder
 * kept in the row's Tag. It fills the name and handle, sets the follow and invite button
 * visibility, and starts a circular profile image load after cancelling the holder's previous one.
 * Tapping invite opens a share dialog whose email and text message buttons pass the row's email or
 * mobile number to view model commands. The viewHolder and dialog fields are shared instance
 * state, so they always refer to the most recently bound row and the most recently shown dialog.
 */
using Android.Views;
using Android.Widget;
using Android.App;
using System.Collections.Generic;
using Ditty.Common.Enums;
using GalaSoft.MvvmLight.Helpers;
using FFImageLoading.Views;
using Ditty.DAL;
using Ditty.Common;
using FFImageLoading.Work;
using FFImageLoading.Transformations;
using Android.Content;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using Android.Provider;
using Android.Net;
using FFImageLoading;
using Android.Graphics;
using Android.Content.Res;
using FFImageLoading.Config;
using FFImageLoading.Cache;

namespace Ditty_Droid
{
    public class FindFriendsListAdapter : BaseAdapter
    {
        Android.App.Activity context;
        List<UserModel> friendsList;
        /// <summary>
        /// Overwritten on every GetView call; SetUpInviteButton reads it, so it is only valid after
        /// GetView has assigned it for the current row.
        /// </summary>
        ViewHolder viewHolder;
        FriendsType selectedfriendsType;
        /// <summary>
        /// Last image work started; GetView copies it into the holder so the next bind of that row
        /// can cancel it.
        /// </summary>
        IScheduledWork imageDownloadingTask;

        public FindFriendsListAdapter(Android.App.Activity context, List<UserModel> friendsList)
        {
            this.context = context;
            this.FriendsList = friendsList;
        }

        /// <summary>
        /// Looked up through App.Locator on every access rather than cached.
        /// </summary>
        FindFriendsViewModel ViewModelFindFriends {
            get { return App.Locator.FindFriends; }
        }

        public FriendsType SelectedFriendsType
        {
            get { return selectedfriendsType; }
            set { selectedfriendsType = value; }
        }

        public List<UserModel> FriendsList { 
            get { return friendsList ; }
            set { friendsList = value; }
        }

        /// <summary>
        /// Reads FriendsList directly, so a null list would throw here.
        /// </summary>
        public override int Count {
            get {
                return FriendsList.Count;
            }
        }

        /// <summary>
        /// Returns null for every position; rows are read from FriendsList by index instead.
        /// </summary>
        public override Java.Lang.Object GetItem (int position)
        {
            return null;
        }

        /// <summary>
        /// The id is just the position, so ids shift when the list changes.
        /// </summary>
        public override long GetItemId (int position)
        {
            return position;
        }

        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            // Refreshed on every row so invite visibility follows the currently selected friends
            // type.
            SelectedFriendsType = ViewModelFindFriends.SelectedFriends;

            // A new cell looks up its child views once and stores them in Tag; a recycled cell
            // takes the holder back from Tag. Both branches point FriendInfo at the current
            // position's user.
            if (convertView == null) {
                convertView = new FriendListCell (context);
                viewHolder = new ViewHolder ();

                ((FriendListCell)convertView).FriendInfo = FriendsList[position];

                viewHolder.DisplayName = convertView.FindViewById<TextView> (Resource.Id.userDisplayNameText);
                viewHolder.Username = convertView.FindViewById<TextView> (Resource.Id.userNameText);
                viewHolder.FollowButton = convertView.FindViewById<FollowButton> (Resource.Id.btnFollow);
                viewHolder.Thumbnail = convertView.FindViewById<ImageViewAsync> (Resource.Id.userProfilePhoto);
                viewHolder.InviteButton = convertView.FindViewById<DittyTextView>(Resource.Id.btnInFindFriends);

                convertView.Tag = viewHolder;
            } else {
                viewHolder = (ViewHolder)convertView.Tag;

                ((FriendListCell)convertView).FriendInfo = FriendsList[position];
            }

            // When not logged in, the invite button keeps whatever visibility the recycled row
            // last had.
            if (SessionManager.Instance.IsLoggedIn) {
                SetUpInviteButton(position);
            }

            if (viewHolder != null) {
                // The old handler is removed first; otherwise a recycled row would collect
                // handlers and open dialogs for earlier positions as well.
                if (viewHolder.InviteClick != null) {
                    viewHolder.InviteButton.Click -= viewHolder.InviteClick;
                }
                // The lambda captures this call's position, which is why it is rebuilt on every
                // bind.
                viewHolder.InviteClick = (a, b) => {
                    ShowCustomAlertScreen(position);
                };
                viewHolder.InviteButton.Click += viewHolder.InviteClick;

                if (viewHolder.DisplayName != null) {
                    viewHolder.DisplayName.Text = FriendsList [position].DisplayName;
                }

                if (viewHolder.Username != null) {
                    // For example, UserName "sam" shows "@sam"; a null or empty name hides the
                    // field entirely.
                    if (!string.IsNullOrEmpty (FriendsList [position].UserName)) {
                        viewHolder.Username.Visibility = ViewStates.Visible;
                        viewHolder.Username.Text = "@" + FriendsList [position].UserName;
                    } else {
                        viewHolder.Username.Visibility = ViewStates.Gone;
                    }
                }

                if (viewHolder.Thumbnail != null) {
                    // Cancelling stops a slow load for the row's previous position from landing on
                    // this reused thumbnail.
                    if (viewHolder.ImageTask != null) {
                        viewHolder.ImageTask.Cancel();
                        viewHolder.ImageTask = null;
                    }

                    // Picks one of three sources: the bundled default photo when no picture is
                    // set, the device contact photo when the value contains "com.android",
                    // otherwise the value is loaded as a URL.
                    if (string.IsNullOrEmpty (FriendsList [position].ProfilePicture)) {
                        imageDownloadingTask = ImageService.Instance.LoadCompiledResource ("default_profile_photo")
                                                           .FadeAnimation (false)
                                                           .Transform (new CircleTransformation ()).Into(viewHolder.Thumbnail);
                    } else if(FriendsList [position].ProfilePicture.Contains("com.android")) {
                        imageDownloadingTask = ImageService.Instance.LoadStream((token) =>
                        {
                            // AccountId is used as the contact id; if it is not numeric the stream
                            // function returns null, leaving the loading placeholder.
                            bool isParsed = long.TryParse (FriendsList [position].AccountId, out var result);
                            if (isParsed) {
                                return this.GetContactPhotoStream (long.Parse(FriendsList [position].AccountId));
                            } else {
                                return null; 
                            }
                        }).FadeAnimation (false)
                          .LoadingPlaceholder ("default_profile_photo", ImageSource.CompiledResource)
                          .Transform (new CircleTransformation ()).Into (viewHolder.Thumbnail);
                    } else {
                        imageDownloadingTask = ImageService.Instance.LoadUrl (FriendsList [position].ProfilePicture)
                                                           .FadeAnimation (false)
                                                           .LoadingPlaceholder ("default_profile_photo", ImageSource.CompiledResource)
                                                           .Transform (new CircleTransformation ()).Into(viewHolder.Thumbnail);
                    }
                    // Stored even for the default resource load, so every path can be cancelled
                    // later.
                    viewHolder.ImageTask = imageDownloadingTask;
                }
            }

            if (viewHolder.FollowButton != null) {
                // Hides follow on the signed-in user's own row; other rows show it only for Ditty
                // users.
                if (SessionManager.Instance.UserSession.AccountId.Equals (FriendsList [position].AccountId)) {
                    viewHolder.FollowButton.Visibility = ViewStates.Gone;
                } else {
                    viewHolder.FollowButton.Visibility = FriendsList [position].IsDittyUser ? ViewStates.Visible : ViewStates.Gone;
                }
            }
                
            return convertView;
        }

        /// <summary>
        /// Has no await, so it runs synchronously and completes with the contact's photo stream, or
        /// null when the contact has no photo.
        /// </summary>
        public async Task<Stream> GetContactPhotoStream(long id) {
            var stream = Android.Provider.ContactsContract.Contacts.OpenContactPhotoInputStream (
                context.ContentResolver,
                ContentUris.WithAppendedId (ContactsContract.Contacts.ContentUri, id)
            );
            return stream ?? null;
        }

        /// <summary>
        /// Uses the shared viewHolder, so GetView must have set it for this position first.
        /// </summary>
        void SetUpInviteButton(int position)
        {
            if (viewHolder.InviteButton != null)
            {
                // Only the contacts list offers invites, and only to people who are not yet Ditty
                // users.
                if (SelectedFriendsType == FriendsType.Contacts)
                {
                    viewHolder.InviteButton.Visibility = FriendsList[position].IsDittyUser ? ViewStates.Gone : ViewStates.Visible;
                }
                else
                {
                    viewHolder.InviteButton.Visibility = ViewStates.Gone;
                }
            }
        }

        #region Show/Hide Custom Alert Dialog

        Dialog customAlertDialogPopup;
        DittyTextView buttonTextMessage;
        DittyTextView buttonEmail;

        /// <summary>
        /// Any open dialog is dismissed before a new one is built, so only the latest is showing.
        /// Because each call creates fresh buttons, each gets exactly one click handler.
        /// </summary>
        public void ShowCustomAlertScreen(int position)
        {
            HideCustomAlertScreen();

            customAlertDialogPopup = new Dialog(context);
            customAlertDialogPopup.RequestWindowFeature((int)WindowFeatures.NoTitle);
            customAlertDialogPopup.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            customAlertDialogPopup.SetContentView(Resource.Layout.view_share_options);

            // This is used to fill the dialog from the left to the rights side of the screen 
            // - making it full width (if change to wrap content - then won't extend to the full width)
            customAlertDialogPopup.Window.SetLayout(context.Resources.DisplayMetrics.WidthPixels, ViewGroup.LayoutParams.WrapContent);

            // cancellable means that the dialog can be cancelled by the back button
            customAlertDialogPopup.SetCancelable(true);
            buttonTextMessage = customAlertDialogPopup.FindViewById<DittyTextView>(Resource.Id.text_message_button);
            buttonEmail = customAlertDialogPopup.FindViewById<DittyTextView>(Resource.Id.email_button);
           
            customAlertDialogPopup.Show();
            // Handlers are attached after FindViewById above has located the buttons; a layout
            // without them leaves the corresponding option without a handler.
            EmailButtonClick(position);
            TextMessageButtonClick(position);
        }

        public void HideCustomAlertScreen()
        {
            if (customAlertDialogPopup != null && customAlertDialogPopup.IsShowing)
            {
                customAlertDialogPopup.Dismiss();
            }
        }

        /// <summary>
        /// The handler closes the dialog before running the command, passing an empty string when
        /// the user has no email.
        /// </summary>
        void EmailButtonClick(int position)
        {
            if (buttonEmail != null)
            {
                buttonEmail.Click += (sender, e) =>
                {
                    HideCustomAlertScreen();
                    string email = string.Empty;
                    if (!string.IsNullOrEmpty(FriendsList[position].Email))
                    {
                        email = FriendsList[position].Email;
                    }
                    ViewModelFindFriends.EmailInviteCommand.Execute(email);
                };
            }
        }

        /// <summary>
        /// Same pattern as EmailButtonClick, using the mobile number and the text message command.
        /// </summary>
        void TextMessageButtonClick(int position)
        {
            if (buttonTextMessage != null)
            {
                buttonTextMessage.Click += (sender, e) =>
                {
                    HideCustomAlertScreen();
                    string textMessage = string.Empty;
                    if (!string.IsNullOrEmpty(FriendsList[position].MobileNumber))
                    {
                        textMessage = FriendsList[position].MobileNumber;
                    }
                    ViewModelFindFriends.TextMessageInviteCommand.Execute(textMessage);
                };
            }
        }
        #endregion

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public ImageViewAsync Thumbnail { get; set; }

            public TextView DisplayName { get; set; }

            public TextView Username { get; set; }

            public FollowButton FollowButton { get; set; }

            public DittyTextView InviteButton { get; set; }

            /// <summary>
            /// Kept so the next bind can unsubscribe the exact delegate it added.
            /// </summary>
            public System.EventHandler InviteClick { get; set; }

            /// <summary>
            /// Kept so the next bind can cancel this row's pending image load.
            /// </summary>
            public IScheduledWork ImageTask { get; set; }
        }
    }
}
