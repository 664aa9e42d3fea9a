/*
 * A custom Android layout that inflates a user header (photo, names, post and follower counts,
 * feed-selector buttons) and keeps it in sync with MVVM Light bindings. Setting DisplayedAccount
 * looks up that account's user item, and assigning UserItem detaches the old bindings and binds
 * the item's fields and some view-model values to this view's properties. Each property setter
 * stores its value and pushes it into the cached child views, mostly through the UI dispatcher.
 * The public, private and liked buttons fire SwitchFeedTypeCommand, and a two-way binding on
 * StoredFeedType feeds FeedSelected back, which recolors the buttons. The single bindings list is
 * shared by Initialize, BindUserItem and SetIsLoggedIn, and DetachBindings empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.ServiceAccessLayer;
using Ditty.Utils.UserFriendlyConverters;
using Ditty.ViewModel;
using FFImageLoading;
using FFImageLoading.Transformations;
using GalaSoft.MvvmLight.Helpers;
using JimBobBennett.MvvmLight.AppCompat;
using Ditty.Common;

namespace Ditty_Droid
{
    /// <summary>
    /// A RelativeLayout whose content comes from inflating Resource.Layout.MyProfileUserInfo into
    /// itself.
    /// </summary>
    public class MyProfileUserInfo : RelativeLayout
    {
        #region Constructors
        /// <summary>
        /// All three constructors end in Initialize, so the view is built the same way whether it
        /// is created in code or inflated from XML.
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
        #endregion

        #region Properties - ViewModels
        /// <summary>
        /// Every active binding is kept here so DetachBindings can release them together. The list
        /// ends up holding the StoredFeedType binding from Initialize or SetIsLoggedIn and the
        /// user-item bindings from BindUserItem, and a rebind drops all of them.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();

        /// <summary>
        /// These accessors read App.Locator on every access and do not cache, so they always return
        /// whatever instance the locator currently holds.
        /// </summary>
        public DittyFeedViewModel ViewModelDittyFeed => App.Locator.DittyFeed;
        public MainFeedViewModel ViewModelMainFeed => App.Locator.MainFeed;
        public UserProfileFeedViewModel ViewModelUserProfileFeed => App.Locator.UserProfile;
        #endregion

        #region Properties - Views
        /// <summary>
        /// Each view property below calls FindViewById on first use and caches the result. If it is
        /// read before Inflate has run, the lookup returns null, nothing is cached, and the next
        /// read tries again.
        /// </summary>
        private Android.Support.V7.Widget.CardView _layoutUserInfo;
        public Android.Support.V7.Widget.CardView LayoutUserInfo => _layoutUserInfo ??
               (_layoutUserInfo = FindViewById<Android.Support.V7.Widget.CardView>(Resource.Id.userProfileInfoContainer));

        private ImageView _imageViewFeaturedStar;
        public ImageView ImageViewFeatureStar => _imageViewFeaturedStar ??
               (_imageViewFeaturedStar = FindViewById<ImageView>(Resource.Id.favUserImageView));

        private FFImageLoading.Views.ImageViewAsync _imageUserImage;
        public FFImageLoading.Views.ImageViewAsync ImageUserImage => _imageUserImage ??
               (_imageUserImage = FindViewById<FFImageLoading.Views.ImageViewAsync>(Resource.Id.profileImage));

        private DittyTextView _textViewFullName;
        public DittyTextView TextViewDisplayName => _textViewFullName ??
               (_textViewFullName = FindViewById<DittyTextView>(Resource.Id.textViewFullName));

        private DittyTextView _textViewUsername;
        public DittyTextView TextViewUsername => _textViewUsername ??
               (_textViewUsername = FindViewById<DittyTextView>(Resource.Id.textViewUsername));

        private DittyButton _buttonEditProfile;
        public DittyButton ButtonEditProfile => _buttonEditProfile ??
               (_buttonEditProfile = FindViewById<DittyButton>(Resource.Id.buttonEditProfile));

        private DittyButton _buttonPublicPosts;
        public DittyButton ButtonPublicPosts => _buttonPublicPosts ??
               (_buttonPublicPosts = FindViewById<DittyButton>(Resource.Id.buttonPublicPosts));

        private DittyButton _buttonPrivatePosts;
        public DittyButton ButtonPrivatePosts => _buttonPrivatePosts ??
               (_buttonPrivatePosts = FindViewById<DittyButton>(Resource.Id.buttonPrivatePosts));

        private DittyButton _buttonPrivateLikes;
        public DittyButton ButtonLiked => _buttonPrivateLikes ??
               (_buttonPrivateLikes = FindViewById<DittyButton>(Resource.Id.buttonLiked));

        private FollowButton _buttonFollow;
        public FollowButton ButtonFollow => _buttonFollow ??
               (_buttonFollow = FindViewById<FollowButton>(Resource.Id.buttonFollow));

        private DittyTextView _privateBanner;
        public DittyTextView PrivateBanner => _privateBanner ??
               (_privateBanner = FindViewById<DittyTextView>(Resource.Id.privateBanner));

        private LinearLayout _layoutDitty;
        public LinearLayout DittysLayout => _layoutDitty ??
               (_layoutDitty = FindViewById<LinearLayout>(Resource.Id.linearLayoutDittys));

        private LinearLayout _layoutFollower;
        public LinearLayout FollowersLayout => _layoutFollower ??
               (_layoutFollower = FindViewById<LinearLayout>(Resource.Id.linearLayoutFollowers));

        private LinearLayout _layoutFollowing;
        public LinearLayout FollowingLayout => _layoutFollowing ??
               (_layoutFollowing = FindViewById<LinearLayout>(Resource.Id.linearLayoutFollowing));

        private LinearLayout _layoutDittyFeedButtons;
        public LinearLayout LayoutDittyFeedButtons => _layoutDittyFeedButtons ??
               (_layoutDittyFeedButtons = FindViewById<LinearLayout>(Resource.Id.linearLayoutDittyFeedButtons));

        private DittyTextView _textViewDittyCount;
        public DittyTextView DittyTextViewCount => _textViewDittyCount ??
               (_textViewDittyCount = FindViewById<DittyTextView>(Resource.Id.textViewDittyCount));

        private DittyTextView _textViewFollowersCount;
        public DittyTextView FollowersTextViewCount => _textViewFollowersCount ??
               (_textViewFollowersCount = FindViewById<DittyTextView>(Resource.Id.textViewFollowersCount));

        private DittyTextView _textViewFollowingCount;
        public DittyTextView FollowingTextViewCount => _textViewFollowingCount ??
               (_textViewFollowingCount = FindViewById<DittyTextView>(Resource.Id.textViewFollowingCount));
        #endregion

        #region Properties - Public Data
        #region Basic Info
        /// <summary>
        /// Each data property below follows the same pattern: the setter stores the value and then
        /// immediately calls a Set method that updates the views. Bindings write into these
        /// setters, so a source change reaches the screen without further code.
        /// </summary>
        private string _displayedAccount;
        public string DisplayedAccount
        {
            get
            {
                return _displayedAccount;
            }
            set
            {
                _displayedAccount = value;
                SetUserItem(value);
            }
        }

        /// <summary>
        /// FeedSelected is the target of the two-way StoredFeedType binding, so a feed switch
        /// triggered by a button command arrives here and recolors the buttons through
        /// UpdateViewStates.
        /// </summary>
        private FeedType _feedTypeSelected;
        public FeedType FeedSelected
        {
            get
            {
                return _feedTypeSelected;
            }
            set
            {
                _feedTypeSelected = value;
                UpdateViewStates();
            }
        }

        /// <summary>
        /// Assigning UserItem always rebinds, even when the same item is assigned again, because
        /// BindUserItem detaches and recreates every binding.
        /// </summary>
        private DittyUserItem _userItem;
        public DittyUserItem UserItem
        {
            get
            {
                return _userItem;
            }

            set
            {
                _userItem = value;
                BindUserItem();
            }
        }

        /// <summary>
        /// The binding in BindUserItem sets this value by converting the item's AccountId; it is
        /// not read directly from the item.
        /// </summary>
        private bool _isCurrentUser;
        public bool IsCurrentUser
        {
            get
            {
                return _isCurrentUser;
            }
            set
            {
                _isCurrentUser = value;
                SetViewsBasedOnUser(value);
            }
        }

        private string _profileImageUrl;
        public string ProfileImageUrl
        {
            get
            {
                return _profileImageUrl;
            }
            set
            {
                _profileImageUrl = value;
                SetProfileImage(value);
            }
        }

        private string _displayName;
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
                SetDisplayName(value);
            }
        }

        private string _username;
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
                SetUsername(value);
            }
        }

        private bool _suggested;
        public bool Suggested
        {
            get
            {
                return _suggested;
            }
            set
            {
                _suggested = value;
                SetSuggested(value);
            }
        }
        #endregion

        #region Count Data
        /// <summary>
        /// The public count drives two views: the count label and the text on the public-posts
        /// button.
        /// </summary>
        private int _dittyCount;
        public int PublicDittyCount
        {
            get
            {
                return _dittyCount;
            }
            set
            {
                _dittyCount = value;
                SetDittyCount(value);
            }
        }

        private int _followersCount;
        public int FollowersCount
        {
            get
            {
                return _followersCount;
            }
            set
            {
                _followersCount = value;
                SetFollowersCount(value);
            }
        }

        private int _followingCount;
        public int FollowingCount
        {
            get
            {
                return _followingCount;
            }
            set
            {
                _followingCount = value;
                SetFollowingCount(value);
            }
        }

        /// <summary>
        /// The binding for this count has ViewModelDittyFeed.PrivateListCount as its source, not
        /// the user item.
        /// </summary>
        private int _privateDittyCount;
        public int PrivateDittyCount
        {
            get
            {
                return _privateDittyCount;
            }
            set
            {
                _privateDittyCount = value;
                SetPrivateDittyCount(value);
            }
        }

        private int _likedDittyCount;
        public int LikedDittyCount
        {
            get
            {
                return _likedDittyCount;
            }
            set
            {
                _likedDittyCount = value;
                SetLikedDittyCount(value);
            }
        }

        /// <summary>
        /// The setter for this flag can add or remove bindings; see SetIsLoggedIn.
        /// </summary>
        private bool _isLoggedIn;
        public bool IsLoggedIn
        {
            get
            {
                return _isLoggedIn;
            }

            set
            {
                _isLoggedIn = value;
                SetIsLoggedIn(value);
            }
        }
        #endregion
        #endregion

        #region Methods - Initialize
        /// <summary>
        /// Both colors are resolved once in Initialize and then reused by UpdateViewStates.
        /// </summary>
        private Android.Graphics.Color colorButtonSelected;
        private Android.Graphics.Color colorButtonUnselected;

        /// <summary>
        /// The order of steps matters here. Inflate must run first because every view property
        /// looks up a child of the inflated layout. The colors must be set before the
        /// StoredFeedType binding, because that binding assigns FeedSelected, which calls
        /// UpdateViewStates.
        /// </summary>
        private void Initialize()
        {
            Inflate(Context, Resource.Layout.MyProfileUserInfo, this);
            colorButtonSelected = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.themeAccentColor));
            colorButtonUnselected = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.dittyFeedButtonGray));

            // The account id is read from the UserProfile view model only once, at construction.
            // To show a different account, DisplayedAccount must be assigned again. The assignment
            // runs SetUserItem, which creates the user-item bindings before the feed binding below
            // is added.
            DisplayedAccount = ViewModelUserProfileFeed.DisplayedAccount;

            // If the StoredFeedType source cannot be read or is null, FeedType.Public is used, so
            // the public button starts selected.
            bindings.Add(this.SetBinding<FeedType, FeedType>(
                () => ViewModelMainFeed.StoredFeedType, () => FeedSelected, BindingMode.TwoWay, FeedType.Public, FeedType.Public));

            // Set Commands
            ButtonPrivatePosts.SetCommand("Click", ViewModelMainFeed.SwitchFeedTypeCommand, FeedType.Private);
            // Each feed button sends its own FeedType as the command parameter. The Private
            // button's command is set on the line above.
            ButtonPublicPosts.SetCommand("Click", ViewModelMainFeed.SwitchFeedTypeCommand, FeedType.Public);
            ButtonLiked.SetCommand("Click", ViewModelMainFeed.SwitchFeedTypeCommand, FeedType.Likes);

            ButtonEditProfile.SetCommand("Click", ViewModelUserProfileFeed.EditProfileButtonCommand);
            ButtonEditProfile.ButtonText.Alpha = 0.54f; // Edit Profile button needs to be 54% alpha

            // Tapping the post-count area toggles the public post scroll. The following and
            // followers areas navigate by page key with a left-moving animation and no parameter.
            DittysLayout.SetCommand("Click", ViewModelMainFeed.TogglePublicPostScrollCommand);
            FollowingLayout.Click += (a, b) => { Locator.NavigationService.NavigateTo("FollowingView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None); };
            FollowersLayout.Click += (a, b) => { Locator.NavigationService.NavigateTo("FollowersView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None); };
        }

        /// <summary>
        /// The user item comes from the shared data dictionary, and a null result would throw at
        /// SetCellData. Because assigning UserItem runs BindUserItem, the bindings are already
        /// attached when SetCellData and SetCountData run.
        /// </summary>
        private void SetUserItem(string accountId)
        {
            UserItem = DittyDataDictionary.GetUserItem(accountId);
            UserItem.SetCellData();
            UserItem.SetCountData();

            // The follow button gets the same account id along with a fixed page name.
            ButtonFollow.UserId = accountId;
            ButtonFollow.PageName = "Profile View";
        }
        #endregion

        #region Methods - Update Data
        /// <summary>
        /// Each binding is detached before the list is cleared, so old bindings stop writing into
        /// this view once a new user item is bound.
        /// </summary>
        private void DetachBindings()
        {
            foreach (var binding in bindings)
            {
                binding.Detach();
            }
            bindings.Clear();
        }

        /// <summary>
        /// BindUserItem adds eleven bindings. Nine have the user item as their source;
        /// PrivateListCount and IsLoggedIn come from view models. Assigning a different UserItem
        /// through the property repeats this whole process.
        /// </summary>
        private void BindUserItem()
        {
            DetachBindings();

            bindings.Add(this.SetBinding(
                () => UserItem.AccountId, () => IsCurrentUser, BindingMode.TwoWay).ConvertSourceToTarget(accountId =>
                {
                    if(SessionManager.Instance.IsLoggedIn)
                    {
                        return SessionManager.Instance.UserSession.AccountId.Equals(accountId);
                    }

                    return false;
                }));

            bindings.Add(this.SetBinding(
                () => UserItem.ProfileImageUrl, () => ProfileImageUrl, BindingMode.TwoWay));

            bindings.Add(this.SetBinding(
                () => UserItem.DisplayName, () => DisplayName, BindingMode.TwoWay));

            bindings.Add(this.SetBinding(
                () => UserItem.Username, () => Username, BindingMode.TwoWay));

            bindings.Add(this.SetBinding(
                () => UserItem.DittyCount, () => PublicDittyCount, BindingMode.TwoWay));

            bindings.Add(this.SetBinding(
                () => ViewModelDittyFeed.PrivateListCount, () => PrivateDittyCount, BindingMode.TwoWay));

            bindings.Add(this.SetBinding(
                () => UserItem.FollowersCount, () => FollowersCount, BindingMode.TwoWay));

            bindings.Add(this.SetBinding(
                () => UserItem.FollowingCount, () => FollowingCount, BindingMode.TwoWay));

            bindings.Add(this.SetBinding(
                () => UserItem.LikedCount, () => LikedDittyCount, BindingMode.TwoWay));

            bindings.Add(this.SetBinding(
                () => UserItem.Suggested, () => Suggested, BindingMode.TwoWay));

            bindings.Add(this.SetBinding(
                () => ViewModelMainFeed.IsLoggedIn, () => IsLoggedIn, BindingMode.TwoWay));
        }

        /// <summary>
        /// This method is not dispatched to the UI thread itself. A null or empty URL shows the
        /// bundled default photo. Otherwise the image is loaded with a seven-day cache duration, no
        /// fade, the default photo as a placeholder while loading, and a circular crop.
        /// </summary>
        private void SetProfileImage(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                ImageUserImage.SetImageResource(Resource.Drawable.default_profile_photo);
            }
            else
            {
                ImageService.Instance.LoadUrl(url, TimeSpan.FromDays(7))
                    .FadeAnimation(false)
                    .LoadingPlaceholder("default_profile_photo", FFImageLoading.Work.ImageSource.ApplicationBundle)
                    .Transform(new CircleTransformation())
                    .Into(ImageUserImage);
            }
        }

        /// <summary>
        /// CheckBeginInvokeOnUI runs the action immediately when already on the UI thread and
        /// otherwise queues it there, so binding updates from other threads can still touch the
        /// views.
        /// </summary>
        private void SetDisplayName(string name)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                TextViewDisplayName.SetText(name, TextView.BufferType.Normal);
            });
        }

        private void SetUsername(string name)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (!string.IsNullOrEmpty(name))
                    name = "@" + name;
                TextViewUsername.SetText(name, TextView.BufferType.Normal);
            });
        }

        /// <summary>
        /// Invisible, not Gone, is used, so the star's space stays reserved and the layout does not
        /// shift when it appears.
        /// </summary>
        private void SetSuggested(bool suggested)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                ImageViewFeatureStar.Visibility = suggested ? ViewStates.Visible : ViewStates.Invisible;
            });
        }

        /// <summary>
        /// Both views get text formatted by UserFriendlyConverter.Number. For example, a count of 1
        /// gives the button "1 " followed by the singular label.
        /// </summary>
        private void SetDittyCount(int count)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                DittyTextViewCount.SetText(UserFriendlyConverter.Number(count), TextView.BufferType.Normal);
                ButtonPublicPosts.ButtonText.SetText(ConvertPublicButtonCountText(count), TextView.BufferType.Normal);
            });
        }

        private void SetFollowersCount(int count)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                FollowersTextViewCount.SetText(UserFriendlyConverter.Number(count), TextView.BufferType.Normal);
            });
        }

        private void SetFollowingCount(int count)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                FollowingTextViewCount.SetText(UserFriendlyConverter.Number(count), TextView.BufferType.Normal);
            });
        }

        /// <summary>
        /// Exactly one of Edit Profile and Follow is shown at a time, depending on whether the
        /// displayed account is the session's own.
        /// </summary>
        private void SetViewsBasedOnUser(bool isCurrentUser)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                ButtonEditProfile.Visibility = isCurrentUser ? ViewStates.Visible : ViewStates.Gone;
                ButtonFollow.Visibility = isCurrentUser ? ViewStates.Gone : ViewStates.Visible;
            });
        }

        /// <summary>
        /// When the count drops to 0, UpdateViewStates runs again so the private banner can hide
        /// while the private feed is selected. That method checks
        /// ViewModelDittyFeed.PrivateListCount, not this parameter.
        /// </summary>
        private void SetPrivateDittyCount(int count)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                ButtonPrivatePosts.ButtonText.SetText(ConvertPrivateButtonCountText(count), TextView.BufferType.Normal);
                if(count == 0)
                {
                    UpdateViewStates();
                }
            });
        }

        /// <summary>
        /// Counts below 1 show only the plain label, with no number. For example, 0 shows the label
        /// alone, while 3 shows "3" and the plural label.
        /// </summary>
        private void SetLikedDittyCount(int count)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (count < 1)
                {
                    ButtonLiked.ButtonText.SetText(Resources.GetString(Resource.String.dittyFeedLikedButtonText), TextView.BufferType.Normal);
                }
                else
                {
                    ButtonLiked.ButtonText.SetText(ConvertLikedButtonCountText(count), TextView.BufferType.Normal);
                }
            });
        }

        /// <summary>
        /// When logged in, the StoredFeedType binding is added again, since a DetachBindings call
        /// may have removed it. When logged out with no account id, bindings are dropped and the
        /// view is blanked. When logged out with an account id, nothing changes.
        /// </summary>
        private void SetIsLoggedIn(bool loggedIn)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (loggedIn)
                {
                    bindings.Add(this.SetBinding(
                        () => ViewModelMainFeed.StoredFeedType, () => FeedSelected, BindingMode.TwoWay, FeedType.Public, FeedType.Public));
                }
                else
                {
                    if (string.IsNullOrEmpty(UserItem.AccountId))
                    {
                        // When the login button is pressed, the app is reinitialized, and some items are null
                        // While the viewModel is handling this, ensure no null ref exceptions from the view
                        DetachBindings();
                        ClearView();
                    }    
                }
            });
        }

        /// <summary>
        /// ClearView resets what the views display but leaves the backing fields and bindings as
        /// they are. Because it already runs on the UI thread, each nested Set call runs
        /// immediately and in order.
        /// </summary>
        public void ClearView()
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                SetDisplayName(string.Empty);
                SetUsername(string.Empty);
                SetProfileImage(string.Empty);
                ButtonFollow.Visibility = ViewStates.Gone;
                SetSuggested(false);
                SetDittyCount(0);
                SetFollowersCount(0);
                SetFollowingCount(0);
                SetViewsBasedOnUser(false);
                // SetViewsBasedOnUser(false) has just made Follow visible, so hiding it here is
                // what leaves the cleared view without a Follow button.
                ButtonFollow.Visibility = ViewStates.Gone;
                SetPrivateDittyCount(0);
                SetLikedDittyCount(0);
            });
        }

        #region Button Count Converters
        /// <summary>
        /// A count of 1 uses a literal "1" with the singular string. Every other count, including
        /// 0, uses the formatted number with the plural string, so 0 gives "0 " followed by the
        /// plural label. The two converters below follow the same rule.
        /// </summary>
        private string ConvertPublicButtonCountText(int count)
        {
            var countString = UserFriendlyConverter.Number(count);
            if (count == 1)
            {
                return "1 " + Resources.GetString(Resource.String.dittyFeedPublicButtonTextSingular);
            }

            return countString + " " + Resources.GetString(Resource.String.dittyFeedPublicButtonText);
        }

        private string ConvertPrivateButtonCountText(int count)
        {
            var countString = UserFriendlyConverter.Number(count);
            if (count == 1)
            {
                return "1 " + Resources.GetString(Resource.String.dittyFeedPrivateButtonTextSingular);
            }

            return countString + " " + Resources.GetString(Resource.String.dittyFeedPrivateButtonText);
        }

        private string ConvertLikedButtonCountText(int count)
        {
            var countString = UserFriendlyConverter.Number(count);
            if (count == 1)
            {
                return "1 " + Resources.GetString(Resource.String.dittyFeedLikedButtonTextSingular);
            }

            return countString + " " + Resources.GetString(Resource.String.dittyFeedLikedButtonText);
        }
        #endregion
        #endregion

        /// <summary>
        /// The selected feed's button gets the accent color and the other two get gray. A FeedType
        /// value other than these three leaves the colors unchanged.
        /// </summary>
        private void UpdateViewStates()
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                switch (FeedSelected)
                {
                    case FeedType.Private:
                        ButtonPrivatePosts.SetTextColor(colorButtonSelected);
                        ButtonPublicPosts.SetTextColor(colorButtonUnselected);
                        ButtonLiked.SetTextColor(colorButtonUnselected);
                        // The private banner is shown only while the private feed is selected and
                        // the view model's private list has at least one item.
                        PrivateBanner.Visibility = ViewModelDittyFeed.PrivateListCount > 0 ? ViewStates.Visible : ViewStates.Gone;
                        break;
                    case FeedType.Public:
                        ButtonPrivatePosts.SetTextColor(colorButtonUnselected);
                        ButtonPublicPosts.SetTextColor(colorButtonSelected);
                        ButtonLiked.SetTextColor(colorButtonUnselected);
                        PrivateBanner.Visibility = ViewStates.Gone;
                        break;
                    case FeedType.Likes:
                        ButtonPrivatePosts.SetTextColor(colorButtonUnselected);
                        ButtonPublicPosts.SetTextColor(colorButtonUnselected);
                        ButtonLiked.SetTextColor(colorButtonSelected);
                        PrivateBanner.Visibility = ViewStates.Gone;
                        break;
                }
            });
        }
    }
}
