/*
 * Shows a user's profile header: avatar, display name, @username, featured star, ditty, follower
 * and following counts, and an edit-profile or follow button. SetUserAccount sets
 * DisplayedAccount, which looks up a DittyUserItem for the account, starts background loads of its
 * cell and count data, and configures the follow button. Assigning UserItem drops the previous
 * MvvmLight bindings and binds the item's properties to this view's public properties. Each of
 * those property setters stores the value and updates its child view through CheckBeginInvokeOnUI,
 * so values arriving from background threads reach the UI thread. When login state turns off and
 * the item has no account id, the bindings are detached and the view is blanked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Load.Resource.Bitmap;
using Com.Bumptech.Glide.Request;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.DAL.Couchbase;
using Ditty.ServiceAccessLayer;
using Ditty.Utils;
using Ditty.Utils.UserFriendlyConverters;
using Ditty.ViewModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Helpers;
using JimBobBennett.JimLib.Threading;
using JimBobBennett.MvvmLight.AppCompat;
using Binding = GalaSoft.MvvmLight.Helpers.Binding;

namespace Ditty.Droid
{
	public class MyProfileUserInfo : RelativeLayout
    {
        /// <summary>
        /// The view models are fetched from App.Locator on every access, not cached.
        /// </summary>
        private DittyFeedViewModel DittyFeedVM
        {
            get { return App.Locator.DittyFeed; }
        }

        private MainPageViewModel MainFeedVM
        {
            get { return App.Locator.MainFeed; }
        }

        private UserProfileFeedViewModel UserProfileFeedVM
        {
            get { return App.Locator.UserProfile; }
        }

        private string _displayedAccount;
        /// <summary>
        /// Entry point for showing a profile: setting an account id builds and binds the matching
        /// user item.
        /// </summary>
        public string DisplayedAccount
        {
            get { return _displayedAccount; }
            set
            {
                _displayedAccount = value;
                SetUserItem(value);
            }
        }
        private DittyUserItem _userItem;
        /// <summary>
        /// Each assignment replaces every binding, so the view only follows the newest item.
        /// </summary>
        public DittyUserItem UserItem
        {
            get { return _userItem; }
            set
            {
                _userItem = value;
                BindUserItem();
            }
        }

        private bool _isCurrentUser;
        /// <summary>
        /// Set by the binding from UserItem.AccountId; it decides whether the edit button or the
        /// follow button is shown.
        /// </summary>
        public bool IsCurrentUser
        {
            get { return _isCurrentUser; }
            set
            {
                _isCurrentUser = value;
                SetViewsBasedOnUser(value);
            }
        }

        private string _profileImageUrl;
        public string ProfileImageUrl
        {
            get { return _profileImageUrl; }
            set
            {
                _profileImageUrl = value;
                SetProfileImage(value);
            }
        }
        private string _displayName;
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                SetDisplayName(value);
            }
        }
        private string _username;
        public string Username
        {
            get { return _username; }
            set
            {
                _username = value;
                SetUsername(value);
            }
        }
        private bool _suggested;
        public bool Suggested
        {
            get { return _suggested; }
            set
            {
                _suggested = value;
                SetSuggested(value);
            }
        }
        private int _dittyCount;
        /// <summary>
        /// Backed by _dittyCount; a value of -1 is shown as "-" rather than a number.
        /// </summary>
        public int PublicDittyCount
        {
            get { return _dittyCount; }
            set
            {
                _dittyCount = value;
                SetDittyCount(value);
            }
        }
        private int _followersCount;
        public int FollowersCount
        {
            get { return _followersCount; }
            set
            {
                _followersCount = value;
                SetFollowersCount(value);
            }
        }
        private int _followingCount;
        public int FollowingCount
        {
            get { return _followingCount; }
            set
            {
                _followingCount = value;
                SetFollowingCount(value);
            }
        }
        private bool _isLoggedIn;
        /// <summary>
        /// Bound to MainFeedVM.IsLoggedIn, not to the user item; a change to false can blank the
        /// view.
        /// </summary>
        public bool IsLoggedIn
        {
            get { return _isLoggedIn; }
            set
            {
                _isLoggedIn = value;
                SetIsLoggedIn(value);
            }
        }
        
        /// <summary>
        /// Read from color resources in Initialize.
        /// </summary>
        private Color colorButtonSelected;
        private Color colorButtonUnselected;

        // Custom Views
        private CardView layoutUserInfo;
	    private ImageView imageViewFeaturedStar;
	    private ImageView imageUserImage;
        private DittyTextView textViewDisplayName;
        private DittyTextView textViewUsername;
        private DittyButton buttonEditProfile;
        private FollowButton buttonFollow;
        private LinearLayout layoutDitty;
        private LinearLayout layoutFollower;
        private LinearLayout layoutFollowing;
        private DittyTextView textViewDittyCount;
        private DittyTextView textViewFollowersCount;
        private DittyTextView textViewFollowingCount;

        /// <summary>
        /// Holds every Binding created by BindUserItem, so DetachBindings can detach them before
        /// rebinding or clearing.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();

        /// <summary>
        /// All three constructors run the same Initialize, so the view works whether it is created
        /// in code or inflated from XML.
        /// </summary>
        public MyProfileUserInfo(Context context) : base(context)
        {
            Initialize();
        }

        public MyProfileUserInfo(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public MyProfileUserInfo(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // The layout must be inflated into this view before the FindViewById calls; otherwise
            // they find nothing.
            Inflate(Context, Resource.Layout.my_profile_user_info, this);

            layoutUserInfo = FindViewById<CardView>(Resource.Id.layoutUserInfo);
            imageViewFeaturedStar = FindViewById<ImageView>(Resource.Id.imageViewFeaturedStar);
            imageUserImage = FindViewById<ImageView>(Resource.Id.imageUserImage);
            textViewDisplayName = FindViewById<DittyTextView>(Resource.Id.textDisplayName);
            textViewUsername = FindViewById<DittyTextView>(Resource.Id.textUsername);
            buttonEditProfile = FindViewById<DittyButton>(Resource.Id.buttonEditProfile);
            buttonFollow = FindViewById<FollowButton>(Resource.Id.buttonFollow);
            layoutDitty = FindViewById<LinearLayout>(Resource.Id.layoutDittyCount);
            layoutFollower = FindViewById<LinearLayout>(Resource.Id.layoutFollowersCount);
            layoutFollowing = FindViewById<LinearLayout>(Resource.Id.layoutFollowingCount);
            textViewDittyCount = FindViewById<DittyTextView>(Resource.Id.textDittyCount);
            textViewFollowersCount = FindViewById<DittyTextView>(Resource.Id.textFollowersCount);
            textViewFollowingCount = FindViewById<DittyTextView>(Resource.Id.textFollowingCount);

            colorButtonSelected = new Color(ContextCompat.GetColor(Context, Resource.Color.light_blue_300));
            colorButtonUnselected = new Color(ContextCompat.GetColor(Context, Resource.Color.tiftGreyDark));
            // Dims only the edit button's text, not the button itself.
            buttonEditProfile.ButtonText.Alpha = 0.54f;
            // Commands are attached once, using the view model instances the locator returns at
            // construction time.
            buttonEditProfile.SetCommand("Click", UserProfileFeedVM.EditProfileButtonCommand);
            layoutDitty.SetCommand("Click", DittyFeedVM.ScrollToFirstDittyAndPlayCommand);
            // Both count layouts navigate by page key with no parameter, sliding the new page in
            // from the right.
            layoutFollowing.Click += (a,b) =>
                {
                    Common.Locator.NavigationService.NavigateTo("FollowingView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
                };
            layoutFollower.Click += (a,b) =>
                {
                    Common.Locator.NavigationService.NavigateTo("FollowersView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
                };
        }

        public void SetUserAccount(string accountId)
        {
            DisplayedAccount = accountId;
        }

        private void SetUserItem(string accountId)
        {
            // UserItem is assigned first so its bindings exist before the background tasks fill in
            // cell and count data; the filled values then flow to the views through those
            // bindings.
            UserItem = DittyDataDictionary.GetUserItem(accountId);
            Task.Run(() => UserItem.SetCellData());
            Task.Run(() => UserItem.SetCountData());

            // The follow button gets the account id, the list type taken from
            // UserProfileFeedVM.CameFromUsersList, and a fixed page name.
            buttonFollow.ListType = UserProfileFeedVM.CameFromUsersList;
            buttonFollow.UserId = accountId;
            buttonFollow.PageName = "Profile View";
        }

        private void DetachBindings()
        {
            foreach (var b in bindings)
            {
                b.Detach();
            }
            // The list is cleared after detaching so it holds only live bindings.
            bindings.Clear();
        }

        private void BindUserItem()
        {
            DetachBindings();

            // IsCurrentUser is true only when a session is logged in and its AccountId equals the
            // item's; when logged out, the && keeps UserSession from being read.
            bindings.Add(this.SetBinding(() => UserItem.AccountId, () => IsCurrentUser).ConvertSourceToTarget(
                accountId => SessionManager.Instance.IsLoggedIn && SessionManager.Instance.UserSession.AccountId.Equals(accountId)));
            bindings.Add(this.SetBinding(() => UserItem.ProfileImageUrl, () => ProfileImageUrl));
            bindings.Add(this.SetBinding(() => UserItem.DisplayName, () => DisplayName));
            bindings.Add(this.SetBinding(() => UserItem.Username, () => Username));
            bindings.Add(this.SetBinding(() => UserItem.DittyCount, () => PublicDittyCount));
            bindings.Add(this.SetBinding(() => UserItem.FollowersCount, () => FollowersCount));
            bindings.Add(this.SetBinding(() => UserItem.FollowingCount, () => FollowingCount));
            bindings.Add(this.SetBinding(() => UserItem.Suggested, () => Suggested));
            // This binding follows the main feed view model rather than the user item, so login
            // changes reach SetIsLoggedIn even with no account loaded.
            bindings.Add(this.SetBinding(() => MainFeedVM.IsLoggedIn, () => IsLoggedIn));
        }

        private void SetProfileImage(string url)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // A null or empty url shows the default account icon; otherwise Glide loads
                    // the image with a circular crop and automatic disk caching.
                    if (string.IsNullOrEmpty(url))
                    {
                        this.imageUserImage.SetImageResource(Resource.Drawable.ic_account_circle);
                        return;
                    }

                    Glide.With(this.Context).Load(url).Apply(RequestOptions.CircleCropTransform()).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.Automatic)).Into(this.imageUserImage);
                });
        }

        private void SetDisplayName(string name)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                textViewDisplayName.SetText(name, TextView.BufferType.Normal);
            });
        }

        private void SetUsername(string name)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // The "@" is added only to a non-empty name, so "abc" shows as "@abc" and a
                // cleared name shows blank rather than a lone "@".
                if (!string.IsNullOrEmpty(name))
                {
                    name = "@" + name;
                }
                textViewUsername.SetText(name, TextView.BufferType.Normal);
            });
        }
        
	    private void SetSuggested(bool suggested)
	    {
	        AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
	        {
	            if (suggested)
	            {
                    this.imageViewFeaturedStar.Visibility = ViewStates.Visible;
	            }
	            else
	            {
	                // Invisible keeps the star's layout space, so the header does not shift when
	                // the flag changes.
	                this.imageViewFeaturedStar.Visibility = ViewStates.Invisible;
	            }
            });
	    }

        private void SetDittyCount(int count)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // -1 shows "-"; any other value, 0 included, is formatted by
                // UserFriendlyConverter.Number.
                if (count != -1)
                {
                    textViewDittyCount.SetText(UserFriendlyConverter.Number(count), TextView.BufferType.Normal);
                }
                else
                {
                    textViewDittyCount.SetText("-", TextView.BufferType.Normal);
                }
            });
        }

        private void SetFollowersCount(int count)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (count != -1)
                {
                    textViewFollowersCount.SetText(UserFriendlyConverter.Number(count), TextView.BufferType.Normal);
                }
                else
                {
                    textViewFollowersCount.SetText("-", TextView.BufferType.Normal);
                }
            });
        }

        private void SetFollowingCount(int count)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (count != -1)
                {
                    textViewFollowingCount.SetText(UserFriendlyConverter.Number(count), TextView.BufferType.Normal);
                }
                else
                {
                    textViewFollowingCount.SetText("-", TextView.BufferType.Normal);
                }
            });
        }

        private void SetViewsBasedOnUser(bool isCurrentUser)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // The edit and follow buttons are mutually exclusive: one is shown and the other
                // is Gone.
                buttonEditProfile.Visibility = isCurrentUser ? ViewStates.Visible : ViewStates.Gone;
                buttonFollow.Visibility = isCurrentUser ? ViewStates.Gone : ViewStates.Visible;
            });
        }

        private void SetIsLoggedIn(bool loggedIn)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // The view is cleared only when both hold: not logged in and no account id on the
                // current item.
                if (!loggedIn && string.IsNullOrEmpty(UserItem.AccountId))
                {
                    // Bindings are detached before clearing so no bound property refills the views
                    // afterwards.
                    DetachBindings();
                    ClearView();
                }
            });
        }

        public void ClearView()
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // Counts reset to 0, which displays the formatted zero rather than "-"; every
                // setter call marshals to the UI thread on its own.
                SetDisplayName(string.Empty);
                SetUsername(string.Empty);
                SetProfileImage(string.Empty);
                buttonFollow.Visibility = ViewStates.Gone;
                SetSuggested(false);
                SetDittyCount(0);
                SetFollowersCount(0);
                SetFollowingCount(0);
                SetViewsBasedOnUser(false);
                buttonFollow.Visibility = ViewStates.Gone;
            });
        }

        /// <summary>
        /// Builds a count label: a count of 1 gives "1 " plus the public_ditty_zero string.
        /// Otherwise the formatted count is joined with public_ditty_plus, and a formatted "-1"
        /// becomes "-", so 5 gives "5 " plus that string.
        /// </summary>
        private string ConvertPublicButtonCountText(int count)
        {
            var amountString = UserFriendlyConverter.Number(count);
            if (count == 1)
            {
                return ("1 " + Resources.GetString(Resource.String.public_ditty_zero));
            }
            else
            {
                if (amountString == "-1")
                {
                    amountString = "-";
                }
            
                return (amountString + " " + Resources.GetString(Resource.String.public_ditty_plus));    
            }
        }

        /// <summary>
        /// Same rule as the public label, using the private_ditty strings.
        /// </summary>
        private string ConvertPrivateButtonCountText(int count)
        {
            var amountString = UserFriendlyConverter.Number(count);
            if (count == 1)
            {
                return ("1 " + Resources.GetString(Resource.String.private_ditty_zero));
            }
            else
            {
                if (amountString == "-1")
                {
                    amountString = "-";
                }

                return (amountString + " " + Resources.GetString(Resource.String.private_ditty_plus));
            }
        }

        /// <summary>
        /// Same rule again, using the liked_ditty strings.
        /// </summary>
        private string ConvertLikedButtonCountText(int count)
        {
            var amountString = UserFriendlyConverter.Number(count);
            if (count == 1)
            {
                return ("1 " + Resources.GetString(Resource.String.liked_ditty_zero));
            }
            else
            {
                if (amountString == "-1")
                {
                    amountString = "-";
                }

                return (amountString + " " + Resources.GetString(Resource.String.liked_ditty_plus));
            }
        }
    }
}
