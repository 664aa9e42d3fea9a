// Resource constants of the people and settings screens (area 0x38) that the designer files lack.
namespace Ditty_Droid
{
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// Ids in area 0x38 use nibble 1 and start at entry 000 (0x7f381000), unlike the 001
            /// start in the other areas. They run to 0x7f38102f.
            /// </summary>
            public const int emptyFeed = 0x7f381000;
            public const int listView1 = 0x7f381001;
            public const int listViewItems = 0x7f381002;
            public const int profileDots = 0x7f381003;
            public const int txtUsername = 0x7f381004;
            public const int AddImageLayout = 0x7f381005;
            public const int buttonEdit = 0x7f381006;
            public const int profilepicimage = 0x7f381007;
            public const int progressLoading = 0x7f381008;
            public const int textEntryDisplayName = 0x7f381009;
            public const int textEntryUserName = 0x7f38100a;
            public const int textSymbol = 0x7f38100b;
            public const int emptyFollowerTV = 0x7f38100c;
            public const int followersListView = 0x7f38100d;
            /// <summary>
            /// pull_to_refresh (0x7f38100e) and pullToRefresh (0x7f381012) are distinct ids, so
            /// each screen has to look up the one its own layout uses.
            /// </summary>
            public const int pull_to_refresh = 0x7f38100e;
            public const int emptyFollowingTV = 0x7f38100f;
            public const int followingListView = 0x7f381010;
            public const int fullNameTextView = 0x7f381011;
            public const int pullToRefresh = 0x7f381012;
            public const int usernameTextView = 0x7f381013;
            public const int likesListView = 0x7f381014;
            public const int button_edit_profilephoto = 0x7f381015;
            public const int profile_photo = 0x7f381016;
            public const int cpicEditImageButton = 0x7f381017;
            public const int cpicImageView = 0x7f381018;
            public const int llPassMeOptions = 0x7f381019;
            public const int text_view = 0x7f38101a;
            /// <summary>
            /// SettingCategoryMyAccountAccount and SettingCategoryMyAccountTitle are separate from
            /// SettingCategoryAccount further down, which is the one SettingsActivity looks up.
            /// </summary>
            public const int SettingCategoryMyAccountAccount = 0x7f38101b;
            public const int SettingCategoryMyAccountTitle = 0x7f38101c;
            public const int SettingItemBlockedUsers = 0x7f38101d;
            public const int SettingItemContentFilter = 0x7f38101e;
            public const int SettingItemLogout = 0x7f38101f;
            public const int ssEmail = 0x7f381020;
            public const int chkbox_phone_number = 0x7f381021;
            public const int specific_countries = 0x7f381022;
            public const int specific_mobile_no = 0x7f381023;
            public const int contentFilterSwitch = 0x7f381024;
            public const int toolbarBackButton = 0x7f381025;
            public const int blockedUsersListview = 0x7f381026;
            public const int blockedUsersSwipeRefresh = 0x7f381027;
            public const int followDisplayName = 0x7f381028;
            public const int followThumbnail = 0x7f381029;
            public const int followUserName = 0x7f38102a;
            public const int blockedUserLeftArea = 0x7f38102b;
            /// <summary>
            /// SettingsActivity finds its views through SettingCategoryAccount,
            /// SettingItemAccountSettings, SettingItemFindFriends and SettingsUserName. If the
            /// inflated layout's views do not carry these ids, FindViewById returns null, and the
            /// first dereference in its OnCreate throws.
            /// </summary>
            public const int SettingCategoryAccount = 0x7f38102c;
            public const int SettingItemAccountSettings = 0x7f38102d;
            public const int SettingItemFindFriends = 0x7f38102e;
            public const int SettingsUserName = 0x7f38102f;
        }

        public partial class Layout
        {
            /// <summary>
            /// Layout ids use nibble 2, from 0x7f382000 to 0x7f382010.
            /// </summary>
            public const int ExportingActivity = 0x7f382000;
            public const int UserProfileFeedActivity = 0x7f382001;
            public const int profile_feed_info = 0x7f382002;
            public const int ProfileEdit = 0x7f382003;
            public const int following_list_cell = 0x7f382004;
            public const int EditCircleImageButton = 0x7f382005;
            public const int CircleProfilePicImageButton = 0x7f382006;
            public const int view_reported_user_banner = 0x7f382007;
            public const int DialogAvatarPhotoOptions = 0x7f382008;
            /// <summary>
            /// settings_view and SettingsView are different layouts with different ids (0x7f38200a
            /// and 0x7f38200b).
            /// </summary>
            public const int settings_category = 0x7f382009;
            public const int settings_view = 0x7f38200a;
            public const int SettingsView = 0x7f38200b;
            public const int SettingsAccountMobileNumberView = 0x7f38200c;
            public const int SpinnerView = 0x7f38200d;
            public const int view_settings_account_content_filter = 0x7f38200e;
            public const int view_settings_account_blocked_users = 0x7f38200f;
            public const int view_blocked_user_cell = 0x7f382010;
        }

        public partial class Color
        {
            /// <summary>
            /// Color ids use nibble 4. main_default is the color SettingsActivity passes to
            /// SetStatusBarColor.
            /// </summary>
            public const int toolbar_background = 0x7f384000;
            public const int main_default = 0x7f384001;
            public const int blue = 0x7f384002;
            public const int ditty_red = 0x7f384003;
            public const int darkGrey = 0x7f384004;
            public const int appThemeColor = 0x7f384005;
        }

        public partial class Drawable
        {
            /// <summary>
            /// Drawable ids use nibble 5. reverse_slide_in and reverse_slide_out are filed under
            /// Drawable, not Animation, so they are referenced as Resource.Drawable.
            /// </summary>
            public const int ic_cancel_24dp = 0x7f385000;
            public const int ic_check_circle_24dp = 0x7f385001;
            public const int default_profile = 0x7f385002;
            public const int button_good = 0x7f385003;
            public const int button_gray = 0x7f385004;
            public const int button_great = 0x7f385005;
            public const int friend_add = 0x7f385006;
            public const int friend_add_gray = 0x7f385007;
            public const int friend_filled = 0x7f385008;
            public const int yellow_star = 0x7f385009;
            public const int dittyTransparentBackgroundWithFreyForeground = 0x7f38500a;
            public const int reverse_slide_in = 0x7f38500b;
            public const int reverse_slide_out = 0x7f38500c;
        }

        public partial class Dimension
        {
            /// <summary>
            /// The single Dimension id, nibble 6. The height it names is read from resources at run
            /// time.
            /// </summary>
            public const int dittyPopupDialogItemHeight = 0x7f386000;
        }

        public partial class Animation
        {
            /// <summary>
            /// Animation ids use nibble a. The values are unique but not consecutive:
            /// back_slide_out is entry 000 and slide_in_left is 002.
            /// </summary>
            public const int back_slide_out = 0x7f38a000;
            public const int slide_in_left = 0x7f38a002;
            public const int animation_enter_reverse = 0x7f38a003;
            public const int animation_leave_reverse = 0x7f38a004;
        }

        public partial class String
        {
            /// <summary>
            /// String ids use nibble 3, starting at entry 000.
            /// </summary>
            public const int alert_user_reported_message = 0x7f383000;
            public const int alert_user_blocked_message = 0x7f383001;
        }

        public partial class Styleable
        {
            // Indices into the SettingsItem attribute array (SettingsCategoryView, SettingsItemView), in the array's order.
            public const int SettingsItem_settingText = 0;
            /// <summary>
            /// Swapping the two values would make settingText read the separator flag and
            /// separatorVisible read the text.
            /// </summary>
            public const int SettingsItem_separatorVisible = 1;
        }
    }
}
