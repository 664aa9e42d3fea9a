// Stand-in for the Resource classes of the bound libraries: the app's Resource designers hand them its ids at start-up.

namespace AuditApp.Android
{
	public partial class Resource
	{
		public partial class Id
		{
			/// <summary>
			/// Like every field in this file, this has no initializer, so it reads 0 until the
			/// app's Resource designer assigns it at start-up. The real library Resource classes
			/// start out holding their own compiled resource ids instead.
			/// </summary>
			public static int intercept_suggestion_comment;
			public static int intercept_suggestion_done;
			public static int intercept_suggestion_header;
			public static int intercept_suggestion_id;
		}

		public partial class Layout
		{
			public static int intercept_suggestion_layout;
		}

		public partial class String
		{
			public static int library_name;
		}

		public partial class Style
		{
			public static int intercept_suggestion_background;
			public static int intercept_suggestion_commentstyle;
			public static int intercept_suggestion_donebuttonstyle;
			public static int intercept_suggestion_headerstyle;
			public static int intercept_suggestion_idstyle;
		}
	}
}

namespace Blurring
{
	public partial class Resource
	{
		public partial class Attribute
		{
			public static int blurRadius;
			public static int downsampleFactor;
			public static int overlayBackgroundColor;
			public static int overlayColor;
		}

		public partial class Styleable
		{
			/// <summary>
			/// Array fields such as this one are null in this stub until the app's Resource
			/// designer fills them in, unlike the real library, which starts them as arrays of
			/// attribute ids.
			/// </summary>
			public static int[] BlurringView;
			public static int BlurringView_blurRadius;
			public static int BlurringView_downsampleFactor;
			public static int BlurringView_overlayBackgroundColor;
			public static int BlurringView_overlayColor;
		}
	}
}

namespace com.refractored.fab
{
	public partial class Resource
	{
		public partial class Attribute
		{
			public static int fab_colorDisabled;
			public static int fab_colorNormal;
			public static int fab_colorPressed;
			public static int fab_colorRipple;
			public static int fab_shadow;
			public static int fab_size;
			public static int layoutManager;
			public static int reverseLayout;
			public static int spanCount;
			public static int stackFromEnd;
		}

		public partial class Color
		{
			public static int fab_material_blue_500;
		}

		public partial class Dimension
		{
			public static int fab_elevation_lollipop;
			public static int fab_scroll_threshold;
			public static int fab_shadow_size;
			public static int fab_size_mini;
			public static int fab_size_normal;
			public static int item_touch_helper_max_drag_scroll_per_frame;
		}

		public partial class Drawable
		{
			public static int fab_shadow;
			public static int fab_shadow_mini;
		}

		public partial class Id
		{
			public static int item_touch_helper_previous_elevation;
			public static int mini;
			public static int normal;
		}

		public partial class Styleable
		{
			public static int[] FloatingActionButton;
			public static int FloatingActionButton_fab_colorDisabled;
			public static int FloatingActionButton_fab_colorNormal;
			public static int FloatingActionButton_fab_colorPressed;
			public static int FloatingActionButton_fab_colorRipple;
			public static int FloatingActionButton_fab_shadow;
			public static int FloatingActionButton_fab_size;
			public static int[] RecyclerView;
			public static int RecyclerView_android_orientation;
			public static int RecyclerView_layoutManager;
			public static int RecyclerView_reverseLayout;
			public static int RecyclerView_spanCount;
			public static int RecyclerView_stackFromEnd;
		}
	}
}

namespace Couchbase.Lite.Android
{
	public partial class Resource
	{
		public partial class String
		{
			public static int library_name;
		}
	}
}

namespace FacebookMonoDroid
{
	public partial class Resource
	{
		public partial class String
		{
			public static int library_name;
		}
	}
}

namespace Gcm.Client
{
	public partial class Resource
	{
		public partial class String
		{
			public static int library_name;
		}
	}
}

namespace ModernHttpClient
{
	public partial class Resource
	{
		public partial class String
		{
			public static int library_name;
		}
	}
}

namespace PCLCrypto
{
	public partial class Resource
	{
		public partial class String
		{
			public static int ApplicationName;
			public static int Hello;
		}
	}
}

namespace PCLStorage
{
	public partial class Resource
	{
		public partial class String
		{
			public static int ApplicationName;
			public static int Hello;
		}
	}
}

namespace Refractored.Fab
{
	public partial class Resource
	{
		public partial class Attribute
		{
			public static int fab_colorDisabled;
			public static int fab_colorNormal;
			public static int fab_colorPressed;
			public static int fab_colorRipple;
			public static int fab_shadow;
			public static int fab_size;
			public static int layoutManager;
			public static int reverseLayout;
			public static int spanCount;
			public static int stackFromEnd;
		}

		public partial class Color
		{
			public static int fab_material_blue_500;
		}

		public partial class Dimension
		{
			public static int fab_elevation_lollipop;
			public static int fab_scroll_threshold;
			public static int fab_shadow_size;
			public static int fab_size_mini;
			public static int fab_size_normal;
			public static int item_touch_helper_max_drag_scroll_per_frame;
			public static int item_touch_helper_swipe_escape_max_velocity;
			public static int item_touch_helper_swipe_escape_velocity;
		}

		public partial class Drawable
		{
			public static int fab_shadow;
			public static int fab_shadow_mini;
		}

		public partial class Id
		{
			public static int item_touch_helper_previous_elevation;
			public static int mini;
			public static int normal;
		}

		public partial class Styleable
		{
			public static int[] FloatingActionButton;
			public static int FloatingActionButton_fab_colorDisabled;
			public static int FloatingActionButton_fab_colorNormal;
			public static int FloatingActionButton_fab_colorPressed;
			public static int FloatingActionButton_fab_colorRipple;
			public static int FloatingActionButton_fab_shadow;
			public static int FloatingActionButton_fab_size;
			public static int[] RecyclerView;
			public static int RecyclerView_android_descendantFocusability;
			public static int RecyclerView_android_orientation;
			public static int RecyclerView_layoutManager;
			public static int RecyclerView_reverseLayout;
			public static int RecyclerView_spanCount;
			public static int RecyclerView_stackFromEnd;
		}
	}
}

namespace Xamarin.Auth
{
	public partial class Resource
	{
		public partial class Animation
		{
			public static int slide_in_right;
			public static int slide_out_left;
		}

		public partial class Attribute
		{
			public static int alpha;
			public static int coordinatorLayoutStyle;
			public static int font;
			public static int fontProviderAuthority;
			public static int fontProviderCerts;
			public static int fontProviderFetchStrategy;
			public static int fontProviderFetchTimeout;
			public static int fontProviderPackage;
			public static int fontProviderQuery;
			public static int fontStyle;
			public static int fontVariationSettings;
			public static int fontWeight;
			public static int keylines;
			public static int layout_anchor;
			public static int layout_anchorGravity;
			public static int layout_behavior;
			public static int layout_dodgeInsetEdges;
			public static int layout_insetEdge;
			public static int layout_keyline;
			public static int statusBarBackground;
			public static int ttcIndex;
		}

		public partial class Color
		{
			public static int browser_actions_bg_grey;
			public static int browser_actions_divider_color;
			public static int browser_actions_text_color;
			public static int browser_actions_title_color;
			public static int notification_action_color_filter;
			public static int notification_icon_bg_color;
			public static int notification_material_background_media_default_color;
			public static int primary_text_default_material_dark;
			public static int ripple_material_light;
			public static int secondary_text_default_material_dark;
			public static int secondary_text_default_material_light;
		}

		public partial class Dimension
		{
			public static int browser_actions_context_menu_max_width;
			public static int browser_actions_context_menu_min_padding;
			public static int compat_button_inset_horizontal_material;
			public static int compat_button_inset_vertical_material;
			public static int compat_button_padding_horizontal_material;
			public static int compat_button_padding_vertical_material;
			public static int compat_control_corner_material;
			public static int compat_notification_large_icon_max_height;
			public static int compat_notification_large_icon_max_width;
			public static int notification_action_icon_size;
			public static int notification_action_text_size;
			public static int notification_big_circle_margin;
			public static int notification_content_margin_start;
			public static int notification_large_icon_height;
			public static int notification_large_icon_width;
			public static int notification_main_column_padding_top;
			public static int notification_media_narrow_margin;
			public static int notification_right_icon_size;
			public static int notification_right_side_padding_top;
			public static int notification_small_icon_background_padding;
			public static int notification_small_icon_size_as_large;
			public static int notification_subtext_size;
			public static int notification_top_pad;
			public static int notification_top_pad_large_text;
			public static int subtitle_corner_radius;
			public static int subtitle_outline_width;
			public static int subtitle_shadow_offset;
			public static int subtitle_shadow_radius;
		}

		public partial class Drawable
		{
			public static int ic_arrow_back;
			public static int notification_action_background;
			public static int notification_bg;
			public static int notification_bg_low;
			public static int notification_bg_low_normal;
			public static int notification_bg_low_pressed;
			public static int notification_bg_normal;
			public static int notification_bg_normal_pressed;
			public static int notification_icon_background;
			public static int notification_template_icon_bg;
			public static int notification_template_icon_low_bg;
			public static int notification_tile_bg;
			public static int notify_panel_notification_icon_bg;
		}

		public partial class Id
		{
			public static int action0;
			public static int action_container;
			public static int action_divider;
			public static int action_image;
			public static int action_text;
			public static int actions;
			public static int all;
			public static int async;
			public static int blocking;
			public static int bottom;
			public static int browser_actions_header_text;
			public static int browser_actions_menu_item_icon;
			public static int browser_actions_menu_item_text;
			public static int browser_actions_menu_items;
			public static int browser_actions_menu_view;
			public static int cancel_action;
			public static int center;
			public static int center_horizontal;
			public static int center_vertical;
			public static int chronometer;
			public static int clip_horizontal;
			public static int clip_vertical;
			public static int end;
			public static int end_padder;
			public static int fill;
			public static int fill_horizontal;
			public static int fill_vertical;
			public static int forever;
			public static int icon;
			public static int icon_group;
			public static int info;
			public static int italic;
			public static int left;
			public static int line1;
			public static int line3;
			public static int media_actions;
			public static int none;
			public static int normal;
			public static int notification_background;
			public static int notification_main_column;
			public static int notification_main_column_container;
			public static int right;
			public static int right_icon;
			public static int right_side;
			public static int start;
			public static int status_bar_latest_event_content;
			public static int tag_transition_group;
			public static int tag_unhandled_key_event_manager;
			public static int tag_unhandled_key_listeners;
			public static int text;
			public static int text2;
			public static int time;
			public static int title;
			public static int top;
			public static int webview;
		}

		public partial class Integer
		{
			public static int cancel_button_image_alpha;
			public static int status_bar_notification_info_maxnum;
		}

		public partial class Layout
		{
			public static int activity_webview;
			public static int browser_actions_context_menu_page;
			public static int browser_actions_context_menu_row;
			public static int notification_action;
			public static int notification_action_tombstone;
			public static int notification_media_action;
			public static int notification_media_cancel_action;
			public static int notification_template_big_media;
			public static int notification_template_big_media_custom;
			public static int notification_template_big_media_narrow;
			public static int notification_template_big_media_narrow_custom;
			public static int notification_template_custom_big;
			public static int notification_template_icon_group;
			public static int notification_template_lines_media;
			public static int notification_template_media;
			public static int notification_template_media_custom;
			public static int notification_template_part_chronometer;
			public static int notification_template_part_time;
		}

		public partial class String
		{
			public static int status_bar_notification_info_overflow;
			public static int title_activity_webview;
		}

		public partial class Style
		{
			public static int TextAppearance_Compat_Notification;
			public static int TextAppearance_Compat_Notification_Info;
			public static int TextAppearance_Compat_Notification_Info_Media;
			public static int TextAppearance_Compat_Notification_Line2;
			public static int TextAppearance_Compat_Notification_Line2_Media;
			public static int TextAppearance_Compat_Notification_Media;
			public static int TextAppearance_Compat_Notification_Time;
			public static int TextAppearance_Compat_Notification_Time_Media;
			public static int TextAppearance_Compat_Notification_Title;
			public static int TextAppearance_Compat_Notification_Title_Media;
			public static int Widget_Compat_NotificationActionContainer;
			public static int Widget_Compat_NotificationActionText;
			public static int Widget_Support_CoordinatorLayout;
		}

		public partial class Styleable
		{
			public static int[] ColorStateListItem;
			public static int ColorStateListItem_alpha;
			public static int ColorStateListItem_android_alpha;
			public static int ColorStateListItem_android_color;
			public static int[] CoordinatorLayout;
			public static int[] CoordinatorLayout_Layout;
			public static int CoordinatorLayout_Layout_android_layout_gravity;
			public static int CoordinatorLayout_Layout_layout_anchor;
			public static int CoordinatorLayout_Layout_layout_anchorGravity;
			public static int CoordinatorLayout_Layout_layout_behavior;
			public static int CoordinatorLayout_Layout_layout_dodgeInsetEdges;
			public static int CoordinatorLayout_Layout_layout_insetEdge;
			public static int CoordinatorLayout_Layout_layout_keyline;
			public static int CoordinatorLayout_keylines;
			public static int CoordinatorLayout_statusBarBackground;
			public static int[] FontFamily;
			public static int[] FontFamilyFont;
			public static int FontFamilyFont_android_font;
			public static int FontFamilyFont_android_fontStyle;
			public static int FontFamilyFont_android_fontVariationSettings;
			public static int FontFamilyFont_android_fontWeight;
			public static int FontFamilyFont_android_ttcIndex;
			public static int FontFamilyFont_font;
			public static int FontFamilyFont_fontStyle;
			public static int FontFamilyFont_fontVariationSettings;
			public static int FontFamilyFont_fontWeight;
			public static int FontFamilyFont_ttcIndex;
			public static int FontFamily_fontProviderAuthority;
			public static int FontFamily_fontProviderCerts;
			public static int FontFamily_fontProviderFetchStrategy;
			public static int FontFamily_fontProviderFetchTimeout;
			public static int FontFamily_fontProviderPackage;
			public static int FontFamily_fontProviderQuery;
			public static int[] GradientColor;
			public static int[] GradientColorItem;
			public static int GradientColorItem_android_color;
			public static int GradientColorItem_android_offset;
			public static int GradientColor_android_centerColor;
			public static int GradientColor_android_centerX;
			public static int GradientColor_android_centerY;
			public static int GradientColor_android_endColor;
			public static int GradientColor_android_endX;
			public static int GradientColor_android_endY;
			public static int GradientColor_android_gradientRadius;
			public static int GradientColor_android_startColor;
			public static int GradientColor_android_startX;
			public static int GradientColor_android_startY;
			public static int GradientColor_android_tileMode;
			public static int GradientColor_android_type;
		}
	}
}

namespace Xamarin.InAppBilling
{
	public partial class Resource
	{
		public partial class String
		{
			public static int library_name;
		}
	}
}
