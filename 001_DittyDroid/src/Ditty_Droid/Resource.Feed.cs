/*
 * Declares the resource numbers for the feed screens, then repeats a few of them under the
 * Ditty.Droid namespace. In the Ditty_Droid part every number starts with 0x7f33. The next digit
 * marks the kind (1 Id, 2 Layout, 3 String, 4 Color, 5 Drawable, a Animation), and the last three
 * count up from 001; Styleable instead holds small positions within attribute arrays. The
 * Ditty.Droid part adds no numbers: each constant equals a Ditty_Droid one.
 */
namespace Ditty_Droid
{
    public partial class Resource
    {
        public partial class Animation
        {
            // The share sheet and the single Ditty view.
            public const int anim_bottom_sheet_slide_in = 0x7f33a001;
            /// <summary>
            /// The sheet's slide-in and slide-out take neighbouring numbers 001 and 002, and the
            /// window fade pair follows at 003 and 004.
            /// </summary>
            public const int anim_bottom_sheet_slide_out = 0x7f33a002;
            public const int anim_window_fade_in = 0x7f33a003;
            public const int anim_window_fade_out = 0x7f33a004;
            public const int do_nothing = 0x7f33a005;
            public const int slide_out_left = 0x7f33a006;
        }

        public partial class Color
        {
            /// <summary>
            /// Color numbers run 001 to 01a without gaps, in listing order.
            /// </summary>
            public const int black_100 = 0x7f334001;
            public const int black_40 = 0x7f334002;
            public const int btn_square_retry_upload = 0x7f334003;
            /// <summary>
            /// color_1 to color_5 are five consecutive numbers, 004 to 008.
            /// </summary>
            public const int color_1 = 0x7f334004;
            public const int color_2 = 0x7f334005;
            public const int color_3 = 0x7f334006;
            public const int color_4 = 0x7f334007;
            public const int color_5 = 0x7f334008;
            public const int colorFontPrimary = 0x7f334009;
            public const int ditty_black_54_opacity = 0x7f33400a;
            public const int ditty_white_87_opacity = 0x7f33400b;
            public const int dittyFeedButtonGray = 0x7f33400c;
            public const int feed_private = 0x7f33400d;
            public const int pinkButtonDefault = 0x7f33400e;
            public const int primary_colord4 = 0x7f33400f;
            /// <summary>
            /// The snackbar_ colors share names with snackbar_ strings below. They are different
            /// constants in different nested classes, so Color.snackbar_upload is 0x7f334010 while
            /// String.snackbar_upload is 0x7f333013.
            /// </summary>
            public const int snackbar_upload = 0x7f334010;
            public const int snackbar_upload_failed = 0x7f334011;
            public const int snackbar_upload_failed_message = 0x7f334012;
            public const int snackbar_upload_message = 0x7f334013;
            public const int snackbar_upload_success = 0x7f334014;
            public const int themeAccentColor = 0x7f334015;
            /// <summary>
            /// The five gradient_teal colors come after themeAccentColor rather than in
            /// alphabetical place, at 016 to 01a; new colors continue from 0x7f33401b.
            /// </summary>
            public const int gradient_teal_start = 0x7f334016;
            public const int gradient_teal_mid = 0x7f334017;
            public const int gradient_teal_mid2 = 0x7f334018;
            public const int gradient_teal_mid3 = 0x7f334019;
            public const int gradient_teal_end = 0x7f33401a;
        }

        public partial class Drawable
        {
            // Art: blank placeholders.
            public const int btn_rect_ripple = 0x7f335001;
            /// <summary>
            /// Drawable numbers run 001 to 01a in listing order, so the next free one is
            /// 0x7f33501b.
            /// </summary>
            public const int btn_square_ripple = 0x7f335002;
            public const int circleoverlay = 0x7f335003;
            public const int close_2 = 0x7f335004;
            public const int default_profile_photo = 0x7f335005;
            public const int default_share = 0x7f335006;
            /// <summary>
            /// Capitalised names such as DefaultThumbnail and ExitDialogBackground sit among
            /// lower-case ones. C# keeps case, so a reference must match it exactly.
            /// </summary>
            public const int DefaultThumbnail = 0x7f335007;
            public const int ExitDialogBackground = 0x7f335008;
            public const int feed_share = 0x7f335009;
            /// <summary>
            /// These icons come as defaultmode and filled pairs at neighbouring numbers: 00a and
            /// 00b for add friend, 00c and 00d for heart.
            /// </summary>
            public const int generic_add_friend_defaultmode = 0x7f33500a;
            public const int generic_add_friend_filled = 0x7f33500b;
            public const int generic_heart_defaultmode = 0x7f33500c;
            public const int generic_heart_filled = 0x7f33500d;
            public const int generic_play_count = 0x7f33500e;
            public const int ic_group = 0x7f33500f;
            /// <summary>
            /// The four empty-feed icons, 010 to 013, share their suffixes (activity, likes,
            /// private, public) with feed_empty_ strings below.
            /// </summary>
            public const int ic_menu_empty_feed_activity = 0x7f335010;
            public const int ic_menu_empty_feed_likes = 0x7f335011;
            public const int ic_menu_empty_feed_private = 0x7f335012;
            public const int ic_menu_empty_feed_public = 0x7f335013;
            /// <summary>
            /// The nav_ drawables take 014 to 019: border and no-border variants for middle and
            /// right, then two underlined ones.
            /// </summary>
            public const int nav_middle_border = 0x7f335014;
            public const int nav_middle_no_border = 0x7f335015;
            public const int nav_right_border = 0x7f335016;
            public const int nav_right_no_border = 0x7f335017;
            public const int nav_underlined_left = 0x7f335018;
            public const int nav_underlined_middle = 0x7f335019;
            public const int rounded_bg_black = 0x7f33501a;
        }

        public partial class Id
        {
            // The views of the feed screens: main feed, profile, activity, video cell, share sheet, single Ditty.
            public const int ActivitiesListView = 0x7f331001;
            /// <summary>
            /// Id numbers run 001 to 057 in listing order, not alphabetical, so new ids continue
            /// from 0x7f331058.
            /// </summary>
            public const int backButton = 0x7f331002;
            public const int BlockedReportView = 0x7f331003;
            /// <summary>
            /// bsoShare1 to bsoShare6 take 004 to 009, and bsoSheet follows at 00a.
            /// </summary>
            public const int bsoShare1 = 0x7f331004;
            public const int bsoShare2 = 0x7f331005;
            public const int bsoShare3 = 0x7f331006;
            public const int bsoShare4 = 0x7f331007;
            public const int bsoShare5 = 0x7f331008;
            public const int bsoShare6 = 0x7f331009;
            public const int bsoSheet = 0x7f33100a;
            public const int ButtonAddFriend = 0x7f33100b;
            public const int buttonEditProfile = 0x7f33100c;
            public const int ButtonLike = 0x7f33100d;
            public const int buttonLiked = 0x7f33100e;
            public const int ButtonOptions = 0x7f33100f;
            public const int ButtonPlayVideo = 0x7f331010;
            public const int buttonPrivatePosts = 0x7f331011;
            public const int ButtonProfilePicture = 0x7f331012;
            public const int buttonPublicPosts = 0x7f331013;
            public const int ButtonRetryUpload = 0x7f331014;
            public const int ButtonShare = 0x7f331015;
            public const int captionText = 0x7f331016;
            public const int circle = 0x7f331017;
            public const int description = 0x7f331018;
            public const int ditty_image = 0x7f331019;
            /// <summary>
            /// DittyFeedPullToRefresh and dittyFeedPullToRefresh differ only in the case of the
            /// first letter, yet they are two ids, 01a and 01b. The same holds for DittyFeedView
            /// and dittyFeedView (01d, 01e) and for EmptyFeedFeatureView and emptyFeedFeatureView
            /// (024, 025). A view tagged with one is not found by the other.
            /// </summary>
            public const int DittyFeedPullToRefresh = 0x7f33101a;
            public const int dittyFeedPullToRefresh = 0x7f33101b;
            public const int DittyFeedPullToRefreshView = 0x7f33101c;
            public const int DittyFeedView = 0x7f33101d;
            /// <summary>
            /// The lower-case dittyFeedView, dittyFeedPullToRefresh and emptyFeedFeatureView are
            /// the ones the Ditty.Droid part below re-exports.
            /// </summary>
            public const int dittyFeedView = 0x7f33101e;
            public const int DittyLoadingView = 0x7f33101f;
            public const int DittySurfaceView = 0x7f331020;
            public const int DittyThumbnailView = 0x7f331021;
            public const int DittyVideoLayout = 0x7f331022;
            public const int EmptyFeedBackground = 0x7f331023;
            /// <summary>
            /// EmptyFeedFeatureView is also a Layout name; the Id and the Layout are separate
            /// constants, 0x7f331024 and 0x7f332003.
            /// </summary>
            public const int EmptyFeedFeatureView = 0x7f331024;
            public const int emptyFeedFeatureView = 0x7f331025;
            public const int EmptyFeedImage = 0x7f331026;
            public const int EmptyFeedSignInUpserView = 0x7f331027;
            public const int favUserImageView = 0x7f331028;
            public const int FeedsEmptyView_Message = 0x7f331029;
            public const int fetchingDittysListView = 0x7f33102a;
            public const int find_friends_button = 0x7f33102b;
            public const int floating_button = 0x7f33102c;
            public const int imageLayout = 0x7f33102d;
            public const int linearLayoutDittyFeedButtons = 0x7f33102e;
            public const int linearLayoutDittys = 0x7f33102f;
            public const int linearLayoutFollowers = 0x7f331030;
            public const int linearLayoutFollowing = 0x7f331031;
            public const int LoadingOverlay = 0x7f331032;
            public const int main_content = 0x7f331033;
            /// <summary>
            /// MyProfileNewDittysToast (034) and newDittysToast (036) are separate ids, and only
            /// newDittysToast is re-exported below.
            /// </summary>
            public const int MyProfileNewDittysToast = 0x7f331034;
            public const int MyProfileSignInUpsellView = 0x7f331035;
            public const int newDittysToast = 0x7f331036;
            public const int newDittysToastButton = 0x7f331037;
            public const int notificationCountView = 0x7f331038;
            public const int profileImage = 0x7f331039;
            public const int ProgressBarDownload = 0x7f33103a;
            public const int rightThumbnail = 0x7f33103b;
            public const int scBlurHolder = 0x7f33103c;
            public const int settings_button = 0x7f33103d;
            public const int share_name = 0x7f33103e;
            public const int singleDittyCell = 0x7f33103f;
            public const int ssbPost = 0x7f331040;
            public const int ssbPrivate = 0x7f331041;
            public const int ssCaption = 0x7f331042;
            public const int tabLayout = 0x7f331043;
            public const int TextViewCommentDescription = 0x7f331044;
            public const int TextViewDatePosted = 0x7f331045;
            public const int textViewDittyCount = 0x7f331046;
            public const int textViewFollowersCount = 0x7f331047;
            public const int textViewFollowingCount = 0x7f331048;
            public const int textViewFullName = 0x7f331049;
            public const int TextViewLikeCount = 0x7f33104a;
            public const int TextViewMain = 0x7f33104b;
            public const int TextViewPlayCount = 0x7f33104c;
            public const int TextViewShareCount = 0x7f33104d;
            public const int TextViewSubtext = 0x7f33104e;
            /// <summary>
            /// TextViewUserName (04f) and textViewUsername (050) differ in the case of two letters
            /// and are separate ids.
            /// </summary>
            public const int TextViewUserName = 0x7f33104f;
            public const int textViewUsername = 0x7f331050;
            public const int UploadingOverlay = 0x7f331051;
            public const int userName = 0x7f331052;
            public const int userProfileInfoContainer = 0x7f331053;
            public const int userThumbnail = 0x7f331054;
            /// <summary>
            /// The three dittyButton ids take the last numbers, 055 to 057, after userThumbnail and
            /// outside alphabetical order.
            /// </summary>
            public const int dittyButtonLayout = 0x7f331055;
            public const int dittyButtonText = 0x7f331056;
            public const int dittyButtonIcon = 0x7f331057;
        }

        public partial class Layout
        {
            // The feed screens and their views.
            public const int ActivityCountView = 0x7f332001;
            /// <summary>
            /// Layout numbers run 001 to 012, and button_layout holds the last, so the next is
            /// 0x7f332013.
            /// </summary>
            public const int DittyFeedVideoCell = 0x7f332002;
            public const int EmptyFeedFeatureView = 0x7f332003;
            public const int exporting_ditty_feedback = 0x7f332004;
            public const int ExportingVideoPopup = 0x7f332005;
            public const int FetchingDittyLoadingView = 0x7f332006;
            public const int layout_share_button = 0x7f332007;
            /// <summary>
            /// main_feed_fragment (008) and exporting_ditty_feedback (004) are the two layouts
            /// re-exported under Ditty.Droid.
            /// </summary>
            public const int main_feed_fragment = 0x7f332008;
            public const int MyProfileFragment_Layout = 0x7f332009;
            public const int MyProfileUserInfo = 0x7f33200a;
            public const int profile_activity_feed = 0x7f33200b;
            public const int ProfileFeedSignInUpserViewCell = 0x7f33200c;
            public const int share_sheet_layout = 0x7f33200d;
            public const int ShareButtons = 0x7f33200e;
            /// <summary>
            /// ShareButtons (00e) and sharebuttons_layout (00f) are two separate layouts despite
            /// their similar names.
            /// </summary>
            public const int sharebuttons_layout = 0x7f33200f;
            public const int ShareCaption = 0x7f332010;
            public const int view_activity_cell = 0x7f332011;
            public const int button_layout = 0x7f332012;
        }

        public partial class String
        {
            /// <summary>
            /// String numbers run 001 to 016, so the next free one is 0x7f333017.
            /// </summary>
            public const int activity_feed_title = 0x7f333001;
            public const int ditty_declare = 0x7f333002;
            /// <summary>
            /// The Liked, Private and Public button texts each come as a plain and a Singular entry
            /// at neighbouring numbers, 003 to 008.
            /// </summary>
            public const int dittyFeedLikedButtonText = 0x7f333003;
            public const int dittyFeedLikedButtonTextSingular = 0x7f333004;
            public const int dittyFeedPrivateButtonText = 0x7f333005;
            public const int dittyFeedPrivateButtonTextSingular = 0x7f333006;
            public const int dittyFeedPublicButtonText = 0x7f333007;
            public const int dittyFeedPublicButtonTextSingular = 0x7f333008;
            /// <summary>
            /// The feed_empty_ strings for activity, creator, likes, private and public take 009 to
            /// 00d.
            /// </summary>
            public const int feed_empty_activity = 0x7f333009;
            public const int feed_empty_creator = 0x7f33300a;
            public const int feed_empty_likes = 0x7f33300b;
            public const int feed_empty_private = 0x7f33300c;
            public const int feed_empty_public = 0x7f33300d;
            public const int fetching_ditty_list_items = 0x7f33300e;
            public const int message_failed_upload = 0x7f33300f;
            public const int message_like = 0x7f333010;
            public const int message_retry_upload = 0x7f333011;
            public const int message_views = 0x7f333012;
            /// <summary>
            /// The four snackbar_ strings take 013 to 016. Upload, failed and success also have
            /// colors of the same names above, while snackbar_upload_finishing appears only as a
            /// string.
            /// </summary>
            public const int snackbar_upload = 0x7f333013;
            public const int snackbar_upload_failed = 0x7f333014;
            public const int snackbar_upload_finishing = 0x7f333015;
            public const int snackbar_upload_success = 0x7f333016;
        }

        public partial class Styleable
        {
            // Indices into the DittyAttrs and ShareButton attribute arrays (in the arrays' order).
            public const int DittyAttrs_font = 0;
            /// <summary>
            /// Each array numbers its own entries from 0, so DittyAttrs_font and
            /// ShareButton_circleColor are both 0. An index read against the wrong array picks the
            /// wrong attribute.
            /// </summary>
            public const int DittyAttrs_letterSpacing = 1;
            public const int DittyAttrs_message = 2;
            public const int ShareButton_circleColor = 0;
            public const int ShareButton_shareButtonIcon = 1;
            public const int ShareButton_shareButtonText = 2;
            /// <summary>
            /// ShareButton has four entries, 0 to 3. Inserting an attribute in the middle of that
            /// array shifts every later index here.
            /// </summary>
            public const int ShareButton_shareNameColor = 3;
        }
    }
}

namespace Ditty.Droid
{
    // Ditty.Droid.MainFeedFragment (the main feed tab) inflates the Ditty_Droid layouts: its names are theirs.
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// Each alias copies its Ditty_Droid value at compile time, so dittyFeedView here
            /// equals 0x7f33101e.
            /// </summary>
            public const int dittyFeedView = Ditty_Droid.Resource.Id.dittyFeedView;
            public const int dittyFeedPullToRefresh = Ditty_Droid.Resource.Id.dittyFeedPullToRefresh;
            public const int emptyFeedFeatureView = Ditty_Droid.Resource.Id.emptyFeedFeatureView;
            public const int fetchingDittysListView = Ditty_Droid.Resource.Id.fetchingDittysListView;
            public const int newDittysToast = Ditty_Droid.Resource.Id.newDittysToast;
        }

        public partial class Layout
        {
            public const int main_feed_fragment = Ditty_Droid.Resource.Layout.main_feed_fragment;
            public const int exporting_ditty_feedback = Ditty_Droid.Resource.Layout.exporting_ditty_feedback;
        }

        public partial class String
        {
            /// <summary>
            /// Equals Ditty_Droid's 0x7f33300e.
            /// </summary>
            public const int fetching_ditty_list_items = Ditty_Droid.Resource.String.fetching_ditty_list_items;
        }

        public partial class Color
        {
            /// <summary>
            /// black_40 is the only color re-exported, and it equals 0x7f334002.
            /// </summary>
            public const int black_40 = Ditty_Droid.Resource.Color.black_40;
        }
    }
}
