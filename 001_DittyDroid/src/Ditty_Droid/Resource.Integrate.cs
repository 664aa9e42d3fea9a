// Resource constants that the code uses and the designer files lack (integration).
// New ids take the range 0x7f3f(TYPE)nnn; styleable indices point into their arrays.

namespace Ditty_Droid
{
    public partial class Resource
    {
        public partial class Attribute
        {
            /// <summary>
            /// Attribute ids use nibble 9, from 0x7f3f9001 to 0x7f3f900e. These are attribute ids,
            /// not array positions. For example, fab_colorNormal is the attribute 0x7f3f9002, but a
            /// FloatingActionButton reads its value at Styleable index 9.
            /// </summary>
            public const int fab_colorDisabled = 0x7f3f9001;
            public const int fab_colorNormal = 0x7f3f9002;
            public const int fab_colorPressed = 0x7f3f9003;
            public const int fab_colorRipple = 0x7f3f9004;
            /// <summary>
            /// Drawable also has a constant named fab_shadow, with value 0x7f3f5007. Nested classes
            /// are separate scopes, so the two names do not clash, and each reference must say
            /// which class it means.
            /// </summary>
            public const int fab_shadow = 0x7f3f9005;
            public const int fab_size = 0x7f3f9006;
            public const int layoutManager = 0x7f3f9007;
            public const int reverseLayout = 0x7f3f9008;
            public const int spanCount = 0x7f3f9009;
            public const int stackFromEnd = 0x7f3f900a;
            /// <summary>
            /// The four BlurringView attributes, in the same order as their Styleable indices 0 to
            /// 3 below.
            /// </summary>
            public const int blurRadius = 0x7f3f900b;
            public const int downsampleFactor = 0x7f3f900c;
            public const int overlayBackgroundColor = 0x7f3f900d;
            public const int overlayColor = 0x7f3f900e;
        }

        public partial class Animation
        {
            /// <summary>
            /// Animation ids in this area use nibble a, entries 001 to 004.
            /// </summary>
            public const int slide_fade_in_down = 0x7f3fa001;
            public const int slide_fade_out_down = 0x7f3fa002;
            public const int trans_left_in = 0x7f3fa003;
            public const int trans_right_out = 0x7f3fa004;
        }

        public partial class Color
        {
            /// <summary>
            /// Color ids use nibble 4. The names mix styles (dusty_pink, DittyDarkPurple) and must
            /// be referenced exactly as written, since C# names are case-sensitive.
            /// </summary>
            public const int composition_amethyst_purple = 0x7f3f4001;
            public const int ditty_text_gray = 0x7f3f4002;
            public const int dusty_pink = 0x7f3f4003;
            public const int DittyDarkPurple = 0x7f3f4004;
            public const int pink = 0x7f3f4005;
        }

        public partial class Dimension
        {
            /// <summary>
            /// This is the id of a dimension resource, not a size. The size is read at run time,
            /// for example through Resources.GetDimension, and nothing here fixes it to ten of
            /// anything.
            /// </summary>
            public const int ten = 0x7f3f6001;
        }

        public partial class Drawable
        {
            /// <summary>
            /// Drawable ids use nibble 5 and run from 0x7f3f5001 to 0x7f3f500a.
            /// </summary>
            public const int play_refresh = 0x7f3f5001;
            public const int icon_play = 0x7f3f5002;
            public const int tooltip_carat = 0x7f3f5003;
            public const int ic_stat_announcement = 0x7f3f5004;
            public const int sign_up_fb_btn_normal = 0x7f3f5005;
            public const int sign_up_fb_btn_pressed = 0x7f3f5006;
            /// <summary>
            /// The regular and mini shadow are separate drawables, each with its own id.
            /// </summary>
            public const int fab_shadow = 0x7f3f5007;
            public const int fab_shadow_mini = 0x7f3f5008;
            public const int cardBtnPause = 0x7f3f5009;
            public const int cardBtnPlay = 0x7f3f500a;
        }

        public partial class Id
        {
            /// <summary>
            /// Id constants use nibble 1, 56 entries from 0x7f3f1001 to 0x7f3f1038. The next free
            /// entry is 0x7f3f1039.
            /// </summary>
            public const int bundle_bottom_sheet_price_btn = 0x7f3f1001;
            public const int bundle_bottom_sheet_tv = 0x7f3f1002;
            public const int imageview_albumart = 0x7f3f1003;
            public const int icon_imageview_play_pause = 0x7f3f1004;
            public const int frameLayout_play_pause = 0x7f3f1005;
            public const int text_input_counter = 0x7f3f1006;
            public const int composition_black_overlay = 0x7f3f1007;
            public const int composition_bottom_section = 0x7f3f1008;
            public const int exo_preview_cell_layout = 0x7f3f1009;
            public const int composition_text_entry = 0x7f3f100a;
            public const int composition_open_songhome_layout = 0x7f3f100b;
            public const int composition_next_layout = 0x7f3f100c;
            public const int composition_cancel_button = 0x7f3f100d;
            public const int composition_shop_button = 0x7f3f100e;
            public const int composition_progress_bar = 0x7f3f100f;
            public const int song_title = 0x7f3f1010;
            public const int song_artist_name = 0x7f3f1011;
            public const int song_artist_tag_line = 0x7f3f1012;
            public const int cell_profanity = 0x7f3f1013;
            public const int song_info_container01 = 0x7f3f1014;
            public const int song_info_container02 = 0x7f3f1015;
            public const int song_info_container03 = 0x7f3f1016;
            public const int recentMorePopularLabel = 0x7f3f1017;
            public const int viewPopularButton = 0x7f3f1018;
            public const int message_text_view_layout = 0x7f3f1019;
            public const int message_text_view = 0x7f3f101a;
            public const int onboardingPermissionsUpsellButton = 0x7f3f101b;
            public const int onboardingPermissionsUpsellSkip = 0x7f3f101c;
            public const int btnEnable = 0x7f3f101d;
            public const int txtSkip = 0x7f3f101e;
            public const int txtEnableTitle = 0x7f3f101f;
            public const int txtEnableText = 0x7f3f1020;
            public const int LayoutRoot = 0x7f3f1021;
            public const int CenterIcon = 0x7f3f1022;
            public const int StampIcon = 0x7f3f1023;
            public const int button_post = 0x7f3f1024;
            public const int textView1 = 0x7f3f1025;
            public const int shopViewPackButton = 0x7f3f1026;
            public const int title_textview = 0x7f3f1027;
            public const int subtitle_textview = 0x7f3f1028;
            public const int show_shop = 0x7f3f1029;
            /// <summary>
            /// coordinatorLayout (0x7f3f102a) and CoordinatorLayout (0x7f3f102e) differ only in
            /// case, and so do bottom_sheet and BottomSheet (0x7f3f1032, 0x7f3f1033). They are four
            /// distinct ids, and a lookup must use the one the layout actually assigns.
            /// </summary>
            public const int coordinatorLayout = 0x7f3f102a;
            public const int designBottomSheet = 0x7f3f102b;
            public const int shop = 0x7f3f102c;
            public const int SongListView = 0x7f3f102d;
            public const int CoordinatorLayout = 0x7f3f102e;
            public const int BottomSheetFrame = 0x7f3f102f;
            public const int SongListBottomSheet = 0x7f3f1030;
            public const int Menu_SongHome_Shop = 0x7f3f1031;
            public const int bottom_sheet = 0x7f3f1032;
            public const int BottomSheet = 0x7f3f1033;
            public const int galleryCellImageView = 0x7f3f1034;
            public const int galleryCellGradientView = 0x7f3f1035;
            public const int galleryCellTapView = 0x7f3f1036;
            public const int gridLayout = 0x7f3f1037;
            public const int song_list_sheet_expand_btn = 0x7f3f1038;
        }

        public partial class Integer
        {
            /// <summary>
            /// This is the id of an integer resource, not the span count. The count is read at run
            /// time with Resources.GetInteger.
            /// </summary>
            public const int ListViewSpanCount = 0x7f3f7001;
        }

        public partial class Layout
        {
            /// <summary>
            /// Layout ids use nibble 2, from 0x7f3f2001 to 0x7f3f201b.
            /// </summary>
            public const int view_bundle_bottom_sheet = 0x7f3f2001;
            public const int select_ringtone_album_art = 0x7f3f2002;
            public const int CompositionScreen = 0x7f3f2003;
            public const int composition_screen_bottom_section = 0x7f3f2004;
            public const int CompositionTopCell = 0x7f3f2005;
            public const int view_shop_latest_ditty_packs_banner = 0x7f3f2006;
            public const int loading_overlay = 0x7f3f2007;
            public const int LoadingView = 0x7f3f2008;
            public const int view_onboarding_permissions_upsell_contacts = 0x7f3f2009;
            public const int onboarding_permissions_bottom = 0x7f3f200a;
            public const int onboarding_permissions_header = 0x7f3f200b;
            public const int view_composition_purchase_bar = 0x7f3f200c;
            public const int Common_ActivityShop = 0x7f3f200d;
            public const int Common_AppInfoView = 0x7f3f200e;
            public const int collection_shop_cell = 0x7f3f200f;
            public const int Common_ActivitySongBundle = 0x7f3f2010;
            public const int SongCategoryActivity = 0x7f3f2011;
            public const int Activity_TabHost = 0x7f3f2012;
            public const int tabLayoutGallery = 0x7f3f2013;
            public const int galleryCell = 0x7f3f2014;
            public const int song_home_hottest_fragment = 0x7f3f2015;
            public const int view_song_list_bottom_sheet = 0x7f3f2016;
            public const int songlist_cell_engagement = 0x7f3f2017;
            public const int songlist_cell_recommended = 0x7f3f2018;
            public const int songlist_cell_displaycase = 0x7f3f2019;
            public const int songlist_cell_creative = 0x7f3f201a;
            public const int view_tooltip_customMsg_filters = 0x7f3f201b;
        }

        public partial class Menu
        {
            /// <summary>
            /// Menu ids use nibble b, which no other area here uses.
            /// </summary>
            public const int menuSongsShowShop = 0x7f3fb001;
            public const int menu_song_category = 0x7f3fb002;
            public const int menu_songhome = 0x7f3fb003;
        }

        public partial class Mipmap
        {
            /// <summary>
            /// The only Mipmap constant, with nibble c.
            /// </summary>
            public const int ic_stat_ditty = 0x7f3fc001;
        }

        public partial class String
        {
            /// <summary>
            /// String ids use nibble 3, from 0x7f3f3001 to 0x7f3f3012.
            /// </summary>
            public const int tag_button_text = 0x7f3f3001;
            public const int try_button_text = 0x7f3f3002;
            public const int helpshiftSuccessDialogTitle = 0x7f3f3003;
            public const int helpshiftSuccessDialogMessage = 0x7f3f3004;
            public const int helpshiftSuccessDialogGoToInbox = 0x7f3f3005;
            public const int loading_overlay_loading = 0x7f3f3006;
            public const int loading_overlay_button = 0x7f3f3007;
            public const int loading_overlay_timeout = 0x7f3f3008;
            public const int buy_text = 0x7f3f3009;
            public const int shop_message = 0x7f3f300a;
            public const int SongListTitleMainExplore = 0x7f3f300b;
            public const int SongListTitleMainHottest = 0x7f3f300c;
            public const int SongListTitleMainMySongs = 0x7f3f300d;
            public const int tooltip_CompositionTapNewSongs = 0x7f3f300e;
            public const int tooltip_EnhanceToggleGifsOnly = 0x7f3f300f;
            public const int tooltip_EnhanceVideoCell = 0x7f3f3010;
            public const int tooltip_EnhanceTimelineFull = 0x7f3f3011;
            public const int tooltip_EnhancePressAndHold = 0x7f3f3012;
        }

        public partial class Style
        {
            /// <summary>
            /// Style ids use nibble 8.
            /// </summary>
            public const int intercept_suggestion_background = 0x7f3f8001;
            public const int intercept_suggestion_commentstyle = 0x7f3f8002;
            public const int intercept_suggestion_donebuttonstyle = 0x7f3f8003;
            public const int intercept_suggestion_headerstyle = 0x7f3f8004;
            public const int intercept_suggestion_idstyle = 0x7f3f8005;
        }

        public partial class Styleable
        {
            /// <summary>
            /// Styleable constants are small positions, not resource ids. Each one is the index of
            /// an attribute inside its view's styleable array, as passed to TypedArray getters.
            /// Numbering restarts at 0 for every view. A wrong index does not fail by itself; it
            /// reads whatever attribute sits at that position.
            /// </summary>
            public const int PermissionBottomView_permissionbottomviewAnimateElevation = 0;
            public const int PermissionBottomView_permissionbottomviewButtonText = 1;
            public const int PermissionBottomView_permissionbottomviewMessageText = 2;
            public const int PermissionBottomView_permissionbottomviewTitleText = 3;
            /// <summary>
            /// PermissionHeaderView reads its three icon attributes from positions 0 to 2 of its
            /// own array.
            /// </summary>
            public const int PermissionHeaderView_permissionheaderviewBackgroundIconId = 0;
            public const int PermissionHeaderView_permissionheaderviewCenterIconId = 1;
            public const int PermissionHeaderView_permissionheaderviewStampIconId = 2;
            /// <summary>
            /// Indices 8 to 13 mean the FloatingActionButton array has at least 14 entries. The six
            /// fab_ attributes must sit at these positions, in this order.
            /// </summary>
            public const int FloatingActionButton_fab_colorDisabled = 8;
            public const int FloatingActionButton_fab_colorNormal = 9;
            public const int FloatingActionButton_fab_colorPressed = 10;
            public const int FloatingActionButton_fab_colorRipple = 11;
            public const int FloatingActionButton_fab_shadow = 12;
            public const int FloatingActionButton_fab_size = 13;
            /// <summary>
            /// RecyclerView uses positions 0 and 2 to 5. Each value must equal the attribute's
            /// actual position in that array, or the value read will belong to a different
            /// attribute.
            /// </summary>
            public const int RecyclerView_android_orientation = 0;
            public const int RecyclerView_layoutManager = 2;
            public const int RecyclerView_reverseLayout = 3;
            public const int RecyclerView_spanCount = 4;
            public const int RecyclerView_stackFromEnd = 5;
            /// <summary>
            /// Position 0 is blurRadius and position 3 is overlayColor. Swapping two of these makes
            /// each read the other's value.
            /// </summary>
            public const int BlurringView_blurRadius = 0;
            public const int BlurringView_downsampleFactor = 1;
            public const int BlurringView_overlayBackgroundColor = 2;
            public const int BlurringView_overlayColor = 3;
        }
    }
}
