// Resource constants that the code uses and the designer files lack (integration).
// New ids take the range 0x7f3e(TYPE)nnn; styleable indices point into their arrays.

namespace Ditty.Droid
{
    public partial class Resource
    {
        public partial class Attribute
        {
            /// <summary>
            /// Attribute ids run in order from 0x7f3e9001 to 0x7f3e901f with none skipped, so the
            /// next new one takes 0x7f3e9020. The Styleable arrays below repeat these values as
            /// literals, so changing an id here means changing every array entry that holds it.
            /// </summary>
            public const int fab_colorDisabled = 0x7f3e9001;
            public const int fab_colorNormal = 0x7f3e9002;
            public const int fab_colorPressed = 0x7f3e9003;
            public const int fab_colorRipple = 0x7f3e9004;
            public const int fab_shadow = 0x7f3e9005;
            public const int fab_size = 0x7f3e9006;
            public const int layoutManager = 0x7f3e9007;
            public const int reverseLayout = 0x7f3e9008;
            public const int spanCount = 0x7f3e9009;
            public const int stackFromEnd = 0x7f3e900a;
            /// <summary>
            /// alpha (0x7f3e900b) is the first entry of Styleable.ColorStateListItem, read there
            /// through ColorStateListItem_alpha = 0.
            /// </summary>
            public const int alpha = 0x7f3e900b;
            public const int coordinatorLayoutStyle = 0x7f3e900c;
            public const int font = 0x7f3e900d;
            public const int fontProviderAuthority = 0x7f3e900e;
            public const int fontProviderCerts = 0x7f3e900f;
            public const int fontProviderFetchStrategy = 0x7f3e9010;
            public const int fontProviderFetchTimeout = 0x7f3e9011;
            public const int fontProviderPackage = 0x7f3e9012;
            public const int fontProviderQuery = 0x7f3e9013;
            public const int fontStyle = 0x7f3e9014;
            public const int fontVariationSettings = 0x7f3e9015;
            public const int fontWeight = 0x7f3e9016;
            public const int keylines = 0x7f3e9017;
            public const int layout_anchor = 0x7f3e9018;
            public const int layout_anchorGravity = 0x7f3e9019;
            public const int layout_behavior = 0x7f3e901a;
            public const int layout_dodgeInsetEdges = 0x7f3e901b;
            public const int layout_insetEdge = 0x7f3e901c;
            public const int layout_keyline = 0x7f3e901d;
            public const int statusBarBackground = 0x7f3e901e;
            public const int ttcIndex = 0x7f3e901f;
        }

        public partial class Drawable
        {
            /// <summary>
            /// Drawable ids run from 0x7f3e5001 to 0x7f3e500f. No Styleable array refers to them,
            /// so a new drawable only needs the next free value, 0x7f3e5010.
            /// </summary>
            public const int ic_arrow_back = 0x7f3e5001;
            public const int notification_action_background = 0x7f3e5002;
            public const int notification_bg = 0x7f3e5003;
            public const int notification_bg_low = 0x7f3e5004;
            public const int notification_bg_low_normal = 0x7f3e5005;
            public const int notification_bg_low_pressed = 0x7f3e5006;
            public const int notification_bg_normal = 0x7f3e5007;
            public const int notification_bg_normal_pressed = 0x7f3e5008;
            public const int notification_icon_background = 0x7f3e5009;
            public const int notification_template_icon_bg = 0x7f3e500a;
            public const int notification_template_icon_low_bg = 0x7f3e500b;
            public const int notification_tile_bg = 0x7f3e500c;
            public const int notify_panel_notification_icon_bg = 0x7f3e500d;
            /// <summary>
            /// Has the same name as Attribute.fab_shadow but a separate id (0x7f3e500e against
            /// 0x7f3e9005), so code must qualify which class it means.
            /// </summary>
            public const int fab_shadow = 0x7f3e500e;
            public const int fab_shadow_mini = 0x7f3e500f;
        }

        public partial class Style
        {
            /// <summary>
            /// Style ids run from 0x7f3e8001 to 0x7f3e8012 with none skipped, so the next new one
            /// takes 0x7f3e8013.
            /// </summary>
            public const int TextAppearance_Compat_Notification = 0x7f3e8001;
            public const int TextAppearance_Compat_Notification_Info = 0x7f3e8002;
            public const int TextAppearance_Compat_Notification_Info_Media = 0x7f3e8003;
            public const int TextAppearance_Compat_Notification_Line2 = 0x7f3e8004;
            public const int TextAppearance_Compat_Notification_Line2_Media = 0x7f3e8005;
            public const int TextAppearance_Compat_Notification_Media = 0x7f3e8006;
            public const int TextAppearance_Compat_Notification_Time = 0x7f3e8007;
            public const int TextAppearance_Compat_Notification_Time_Media = 0x7f3e8008;
            public const int TextAppearance_Compat_Notification_Title = 0x7f3e8009;
            public const int TextAppearance_Compat_Notification_Title_Media = 0x7f3e800a;
            public const int Widget_Compat_NotificationActionContainer = 0x7f3e800b;
            public const int Widget_Compat_NotificationActionText = 0x7f3e800c;
            public const int Widget_Support_CoordinatorLayout = 0x7f3e800d;
            public const int intercept_suggestion_background = 0x7f3e800e;
            public const int intercept_suggestion_commentstyle = 0x7f3e800f;
            public const int intercept_suggestion_donebuttonstyle = 0x7f3e8010;
            public const int intercept_suggestion_headerstyle = 0x7f3e8011;
            public const int intercept_suggestion_idstyle = 0x7f3e8012;
        }

        public partial class Styleable
        {
            /// <summary>
            /// Each Styleable array lists attribute ids, and each const after it is a position in
            /// that array. Here position 0 holds 0x7f3e900b, which is Attribute.alpha. Reordering
            /// an array without renumbering its consts makes them read the wrong attribute. Entries
            /// outside the 0x7f3e range are not defined in this class.
            /// </summary>
            public static int[] ColorStateListItem = new int[] {0x7f3e900b, 0x0101031f, 0x010101a5};
            public const int ColorStateListItem_alpha = 0;
            public const int ColorStateListItem_android_alpha = 1;
            public const int ColorStateListItem_android_color = 2;
            /// <summary>
            /// keylines (0x7f3e9017) sits at 0 and statusBarBackground (0x7f3e901e) at 1, matching
            /// the two consts that follow.
            /// </summary>
            public static int[] CoordinatorLayout = new int[] {0x7f3e9017, 0x7f3e901e};
            public const int CoordinatorLayout_keylines = 0;
            public const int CoordinatorLayout_statusBarBackground = 1;
            /// <summary>
            /// Position 0 holds the one id outside the 0x7f3e range. Positions 1 to 6 hold
            /// 0x7f3e9018 through 0x7f3e901d in const order, so
            /// CoordinatorLayout_Layout_layout_behavior = 3 picks 0x7f3e901a, which is
            /// Attribute.layout_behavior.
            /// </summary>
            public static int[] CoordinatorLayout_Layout = new int[] {0x010100b3, 0x7f3e9018, 0x7f3e9019, 0x7f3e901a, 0x7f3e901b, 0x7f3e901c, 0x7f3e901d};
            public const int CoordinatorLayout_Layout_android_layout_gravity = 0;
            public const int CoordinatorLayout_Layout_layout_anchor = 1;
            public const int CoordinatorLayout_Layout_layout_anchorGravity = 2;
            public const int CoordinatorLayout_Layout_layout_behavior = 3;
            public const int CoordinatorLayout_Layout_layout_dodgeInsetEdges = 4;
            public const int CoordinatorLayout_Layout_layout_insetEdge = 5;
            public const int CoordinatorLayout_Layout_layout_keyline = 6;
            /// <summary>
            /// All six entries are the app attributes 0x7f3e900e to 0x7f3e9013 in order, so each
            /// const is its id's offset from 0x7f3e900e. For example, fontProviderQuery is
            /// 0x7f3e9013, at index 5.
            /// </summary>
            public static int[] FontFamily = new int[] {0x7f3e900e, 0x7f3e900f, 0x7f3e9010, 0x7f3e9011, 0x7f3e9012, 0x7f3e9013};
            public const int FontFamily_fontProviderAuthority = 0;
            public const int FontFamily_fontProviderCerts = 1;
            public const int FontFamily_fontProviderFetchStrategy = 2;
            public const int FontFamily_fontProviderFetchTimeout = 3;
            public const int FontFamily_fontProviderPackage = 4;
            public const int FontFamily_fontProviderQuery = 5;
            /// <summary>
            /// The first five entries, outside the 0x7f3e range, back the android_ consts 0 to 4.
            /// The last five are this app's font, fontStyle, fontVariationSettings, fontWeight and
            /// ttcIndex ids. So FontFamilyFont_fontWeight = 8 reads 0x7f3e9016, while
            /// FontFamilyFont_android_fontWeight = 3 reads a different entry.
            /// </summary>
            public static int[] FontFamilyFont = new int[] {0x01010532, 0x01010533, 0x01010567, 0x01010534, 0x01010568, 0x7f3e900d, 0x7f3e9014, 0x7f3e9015, 0x7f3e9016, 0x7f3e901f};
            public const int FontFamilyFont_android_font = 0;
            public const int FontFamilyFont_android_fontStyle = 1;
            public const int FontFamilyFont_android_fontVariationSettings = 2;
            public const int FontFamilyFont_android_fontWeight = 3;
            public const int FontFamilyFont_android_ttcIndex = 4;
            public const int FontFamilyFont_font = 5;
            public const int FontFamilyFont_fontStyle = 6;
            public const int FontFamilyFont_fontVariationSettings = 7;
            public const int FontFamilyFont_fontWeight = 8;
            public const int FontFamilyFont_ttcIndex = 9;
            /// <summary>
            /// Twelve entries, none of them this app's ids, sit at positions 0 to 11 named by the
            /// GradientColor_android_ consts. The highest const, GradientColor_android_type = 11,
            /// is the array length minus one.
            /// </summary>
            public static int[] GradientColor = new int[] {0x0101020b, 0x010101a2, 0x010101a3, 0x0101019e, 0x01010512, 0x01010513, 0x010101a4, 0x0101019d, 0x01010510, 0x01010511, 0x01010201, 0x010101a1};
            public const int GradientColor_android_centerColor = 0;
            public const int GradientColor_android_centerX = 1;
            public const int GradientColor_android_centerY = 2;
            public const int GradientColor_android_endColor = 3;
            public const int GradientColor_android_endX = 4;
            public const int GradientColor_android_endY = 5;
            public const int GradientColor_android_gradientRadius = 6;
            public const int GradientColor_android_startColor = 7;
            public const int GradientColor_android_startX = 8;
            public const int GradientColor_android_startY = 9;
            public const int GradientColor_android_tileMode = 10;
            public const int GradientColor_android_type = 11;
            /// <summary>
            /// Two entries, addressed by GradientColorItem_android_color = 0 and
            /// GradientColorItem_android_offset = 1.
            /// </summary>
            public static int[] GradientColorItem = new int[] {0x010101a5, 0x01010514};
            public const int GradientColorItem_android_color = 0;
            public const int GradientColorItem_android_offset = 1;
            /// <summary>
            /// Holds Attribute.fab_colorDisabled through fab_size (0x7f3e9001 to 0x7f3e9006) in
            /// declaration order, so each const is its id minus 0x7f3e9001. For example, fab_size
            /// is 0x7f3e9006, at index 5.
            /// </summary>
            public static int[] FloatingActionButton = new int[] {0x7f3e9001, 0x7f3e9002, 0x7f3e9003, 0x7f3e9004, 0x7f3e9005, 0x7f3e9006};
            public const int FloatingActionButton_fab_colorDisabled = 0;
            public const int FloatingActionButton_fab_colorNormal = 1;
            public const int FloatingActionButton_fab_colorPressed = 2;
            public const int FloatingActionButton_fab_colorRipple = 3;
            public const int FloatingActionButton_fab_shadow = 4;
            public const int FloatingActionButton_fab_size = 5;
            /// <summary>
            /// Positions 0 and 1 hold ids outside the 0x7f3e range for the android_ consts.
            /// Positions 2 to 5 hold layoutManager, reverseLayout, spanCount and stackFromEnd
            /// (0x7f3e9007 to 0x7f3e900a), so RecyclerView_spanCount = 4 reads 0x7f3e9009.
            /// </summary>
            public static int[] RecyclerView = new int[] {0x010100f1, 0x010100c4, 0x7f3e9007, 0x7f3e9008, 0x7f3e9009, 0x7f3e900a};
            public const int RecyclerView_android_descendantFocusability = 0;
            public const int RecyclerView_android_orientation = 1;
            public const int RecyclerView_layoutManager = 2;
            public const int RecyclerView_reverseLayout = 3;
            public const int RecyclerView_spanCount = 4;
            public const int RecyclerView_stackFromEnd = 5;
        }
    }
}
