#pragma warning disable 1591

namespace Ditty.Droid
{
	/// <summary>AUTO-GENERATED Resource class. Build your resources and access them<para>
	/// from the constants in this class. Do not modify any part of this class, as it<para>
	/// is generated as part of the build process.</para></para></summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
			global::AuditApp.Android.Resource.Id.intercept_suggestion_comment = global::Ditty.Droid.Resource.Id.intercept_suggestion_comment;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_done = global::Ditty.Droid.Resource.Id.intercept_suggestion_done;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_header = global::Ditty.Droid.Resource.Id.intercept_suggestion_header;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_id = global::Ditty.Droid.Resource.Id.intercept_suggestion_id;
			global::AuditApp.Android.Resource.Layout.intercept_suggestion_layout = global::Ditty.Droid.Resource.Layout.intercept_suggestion_layout;
			global::AuditApp.Android.Resource.String.library_name = global::Ditty.Droid.Resource.String.library_name;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_background = global::Ditty.Droid.Resource.Style.intercept_suggestion_background;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_commentstyle = global::Ditty.Droid.Resource.Style.intercept_suggestion_commentstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_donebuttonstyle = global::Ditty.Droid.Resource.Style.intercept_suggestion_donebuttonstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_headerstyle = global::Ditty.Droid.Resource.Style.intercept_suggestion_headerstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_idstyle = global::Ditty.Droid.Resource.Style.intercept_suggestion_idstyle;
			global::Couchbase.Lite.Android.Resource.String.library_name = global::Ditty.Droid.Resource.String.library_name;
			global::PCLCrypto.Resource.String.ApplicationName = global::Ditty.Droid.Resource.String.ApplicationName;
			global::PCLCrypto.Resource.String.Hello = global::Ditty.Droid.Resource.String.Hello;
			global::PCLStorage.Resource.String.ApplicationName = global::Ditty.Droid.Resource.String.ApplicationName;
			global::PCLStorage.Resource.String.Hello = global::Ditty.Droid.Resource.String.Hello;
			global::Refractored.Fab.Resource.Attribute.fab_colorDisabled = global::Ditty.Droid.Resource.Attribute.fab_colorDisabled;
			global::Refractored.Fab.Resource.Attribute.fab_colorNormal = global::Ditty.Droid.Resource.Attribute.fab_colorNormal;
			global::Refractored.Fab.Resource.Attribute.fab_colorPressed = global::Ditty.Droid.Resource.Attribute.fab_colorPressed;
			global::Refractored.Fab.Resource.Attribute.fab_colorRipple = global::Ditty.Droid.Resource.Attribute.fab_colorRipple;
			global::Refractored.Fab.Resource.Attribute.fab_shadow = global::Ditty.Droid.Resource.Attribute.fab_shadow;
			global::Refractored.Fab.Resource.Attribute.fab_size = global::Ditty.Droid.Resource.Attribute.fab_size;
			global::Refractored.Fab.Resource.Attribute.layoutManager = global::Ditty.Droid.Resource.Attribute.layoutManager;
			global::Refractored.Fab.Resource.Attribute.reverseLayout = global::Ditty.Droid.Resource.Attribute.reverseLayout;
			global::Refractored.Fab.Resource.Attribute.spanCount = global::Ditty.Droid.Resource.Attribute.spanCount;
			global::Refractored.Fab.Resource.Attribute.stackFromEnd = global::Ditty.Droid.Resource.Attribute.stackFromEnd;
			global::Refractored.Fab.Resource.Color.fab_material_blue_500 = global::Ditty.Droid.Resource.Color.fab_material_blue_500;
			global::Refractored.Fab.Resource.Dimension.fab_elevation_lollipop = global::Ditty.Droid.Resource.Dimension.fab_elevation_lollipop;
			global::Refractored.Fab.Resource.Dimension.fab_scroll_threshold = global::Ditty.Droid.Resource.Dimension.fab_scroll_threshold;
			global::Refractored.Fab.Resource.Dimension.fab_shadow_size = global::Ditty.Droid.Resource.Dimension.fab_shadow_size;
			global::Refractored.Fab.Resource.Dimension.fab_size_mini = global::Ditty.Droid.Resource.Dimension.fab_size_mini;
			global::Refractored.Fab.Resource.Dimension.fab_size_normal = global::Ditty.Droid.Resource.Dimension.fab_size_normal;
			global::Refractored.Fab.Resource.Dimension.item_touch_helper_max_drag_scroll_per_frame = global::Ditty.Droid.Resource.Dimension.item_touch_helper_max_drag_scroll_per_frame;
			global::Refractored.Fab.Resource.Dimension.item_touch_helper_swipe_escape_max_velocity = global::Ditty.Droid.Resource.Dimension.item_touch_helper_swipe_escape_max_velocity;
			global::Refractored.Fab.Resource.Dimension.item_touch_helper_swipe_escape_velocity = global::Ditty.Droid.Resource.Dimension.item_touch_helper_swipe_escape_velocity;
			global::Refractored.Fab.Resource.Drawable.fab_shadow = global::Ditty.Droid.Resource.Drawable.fab_shadow;
			global::Refractored.Fab.Resource.Drawable.fab_shadow_mini = global::Ditty.Droid.Resource.Drawable.fab_shadow_mini;
			global::Refractored.Fab.Resource.Id.item_touch_helper_previous_elevation = global::Ditty.Droid.Resource.Id.item_touch_helper_previous_elevation;
			global::Refractored.Fab.Resource.Id.mini = global::Ditty.Droid.Resource.Id.mini;
			global::Refractored.Fab.Resource.Id.normal = global::Ditty.Droid.Resource.Id.normal;
			global::Refractored.Fab.Resource.Styleable.FloatingActionButton = global::Ditty.Droid.Resource.Styleable.FloatingActionButton;
			global::Refractored.Fab.Resource.Styleable.FloatingActionButton_fab_colorDisabled = global::Ditty.Droid.Resource.Styleable.FloatingActionButton_fab_colorDisabled;
			global::Refractored.Fab.Resource.Styleable.FloatingActionButton_fab_colorNormal = global::Ditty.Droid.Resource.Styleable.FloatingActionButton_fab_colorNormal;
			global::Refractored.Fab.Resource.Styleable.FloatingActionButton_fab_colorPressed = global::Ditty.Droid.Resource.Styleable.FloatingActionButton_fab_colorPressed;
			global::Refractored.Fab.Resource.Styleable.FloatingActionButton_fab_colorRipple = global::Ditty.Droid.Resource.Styleable.FloatingActionButton_fab_colorRipple;
			global::Refractored.Fab.Resource.Styleable.FloatingActionButton_fab_shadow = global::Ditty.Droid.Resource.Styleable.FloatingActionButton_fab_shadow;
			global::Refractored.Fab.Resource.Styleable.FloatingActionButton_fab_size = global::Ditty.Droid.Resource.Styleable.FloatingActionButton_fab_size;
			global::Refractored.Fab.Resource.Styleable.RecyclerView = global::Ditty.Droid.Resource.Styleable.RecyclerView;
			global::Refractored.Fab.Resource.Styleable.RecyclerView_android_descendantFocusability = global::Ditty.Droid.Resource.Styleable.RecyclerView_android_descendantFocusability;
			global::Refractored.Fab.Resource.Styleable.RecyclerView_android_orientation = global::Ditty.Droid.Resource.Styleable.RecyclerView_android_orientation;
			global::Refractored.Fab.Resource.Styleable.RecyclerView_layoutManager = global::Ditty.Droid.Resource.Styleable.RecyclerView_layoutManager;
			global::Refractored.Fab.Resource.Styleable.RecyclerView_reverseLayout = global::Ditty.Droid.Resource.Styleable.RecyclerView_reverseLayout;
			global::Refractored.Fab.Resource.Styleable.RecyclerView_spanCount = global::Ditty.Droid.Resource.Styleable.RecyclerView_spanCount;
			global::Refractored.Fab.Resource.Styleable.RecyclerView_stackFromEnd = global::Ditty.Droid.Resource.Styleable.RecyclerView_stackFromEnd;
			global::Xamarin.Auth.Resource.Animation.slide_in_right = global::Ditty.Droid.Resource.Animation.slide_in_right;
			global::Xamarin.Auth.Resource.Animation.slide_out_left = global::Ditty.Droid.Resource.Animation.slide_out_left;
			global::Xamarin.Auth.Resource.Attribute.alpha = global::Ditty.Droid.Resource.Attribute.alpha;
			global::Xamarin.Auth.Resource.Attribute.coordinatorLayoutStyle = global::Ditty.Droid.Resource.Attribute.coordinatorLayoutStyle;
			global::Xamarin.Auth.Resource.Attribute.font = global::Ditty.Droid.Resource.Attribute.font;
			global::Xamarin.Auth.Resource.Attribute.fontProviderAuthority = global::Ditty.Droid.Resource.Attribute.fontProviderAuthority;
			global::Xamarin.Auth.Resource.Attribute.fontProviderCerts = global::Ditty.Droid.Resource.Attribute.fontProviderCerts;
			global::Xamarin.Auth.Resource.Attribute.fontProviderFetchStrategy = global::Ditty.Droid.Resource.Attribute.fontProviderFetchStrategy;
			global::Xamarin.Auth.Resource.Attribute.fontProviderFetchTimeout = global::Ditty.Droid.Resource.Attribute.fontProviderFetchTimeout;
			global::Xamarin.Auth.Resource.Attribute.fontProviderPackage = global::Ditty.Droid.Resource.Attribute.fontProviderPackage;
			global::Xamarin.Auth.Resource.Attribute.fontProviderQuery = global::Ditty.Droid.Resource.Attribute.fontProviderQuery;
			global::Xamarin.Auth.Resource.Attribute.fontStyle = global::Ditty.Droid.Resource.Attribute.fontStyle;
			global::Xamarin.Auth.Resource.Attribute.fontVariationSettings = global::Ditty.Droid.Resource.Attribute.fontVariationSettings;
			global::Xamarin.Auth.Resource.Attribute.fontWeight = global::Ditty.Droid.Resource.Attribute.fontWeight;
			global::Xamarin.Auth.Resource.Attribute.keylines = global::Ditty.Droid.Resource.Attribute.keylines;
			global::Xamarin.Auth.Resource.Attribute.layout_anchor = global::Ditty.Droid.Resource.Attribute.layout_anchor;
			global::Xamarin.Auth.Resource.Attribute.layout_anchorGravity = global::Ditty.Droid.Resource.Attribute.layout_anchorGravity;
			global::Xamarin.Auth.Resource.Attribute.layout_behavior = global::Ditty.Droid.Resource.Attribute.layout_behavior;
			global::Xamarin.Auth.Resource.Attribute.layout_dodgeInsetEdges = global::Ditty.Droid.Resource.Attribute.layout_dodgeInsetEdges;
			global::Xamarin.Auth.Resource.Attribute.layout_insetEdge = global::Ditty.Droid.Resource.Attribute.layout_insetEdge;
			global::Xamarin.Auth.Resource.Attribute.layout_keyline = global::Ditty.Droid.Resource.Attribute.layout_keyline;
			global::Xamarin.Auth.Resource.Attribute.statusBarBackground = global::Ditty.Droid.Resource.Attribute.statusBarBackground;
			global::Xamarin.Auth.Resource.Attribute.ttcIndex = global::Ditty.Droid.Resource.Attribute.ttcIndex;
			global::Xamarin.Auth.Resource.Color.browser_actions_bg_grey = global::Ditty.Droid.Resource.Color.browser_actions_bg_grey;
			global::Xamarin.Auth.Resource.Color.browser_actions_divider_color = global::Ditty.Droid.Resource.Color.browser_actions_divider_color;
			global::Xamarin.Auth.Resource.Color.browser_actions_text_color = global::Ditty.Droid.Resource.Color.browser_actions_text_color;
			global::Xamarin.Auth.Resource.Color.browser_actions_title_color = global::Ditty.Droid.Resource.Color.browser_actions_title_color;
			global::Xamarin.Auth.Resource.Color.notification_action_color_filter = global::Ditty.Droid.Resource.Color.notification_action_color_filter;
			global::Xamarin.Auth.Resource.Color.notification_icon_bg_color = global::Ditty.Droid.Resource.Color.notification_icon_bg_color;
			global::Xamarin.Auth.Resource.Color.notification_material_background_media_default_color = global::Ditty.Droid.Resource.Color.notification_material_background_media_default_color;
			global::Xamarin.Auth.Resource.Color.primary_text_default_material_dark = global::Ditty.Droid.Resource.Color.primary_text_default_material_dark;
			global::Xamarin.Auth.Resource.Color.ripple_material_light = global::Ditty.Droid.Resource.Color.ripple_material_light;
			global::Xamarin.Auth.Resource.Color.secondary_text_default_material_dark = global::Ditty.Droid.Resource.Color.secondary_text_default_material_dark;
			global::Xamarin.Auth.Resource.Color.secondary_text_default_material_light = global::Ditty.Droid.Resource.Color.secondary_text_default_material_light;
			global::Xamarin.Auth.Resource.Dimension.browser_actions_context_menu_max_width = global::Ditty.Droid.Resource.Dimension.browser_actions_context_menu_max_width;
			global::Xamarin.Auth.Resource.Dimension.browser_actions_context_menu_min_padding = global::Ditty.Droid.Resource.Dimension.browser_actions_context_menu_min_padding;
			global::Xamarin.Auth.Resource.Dimension.compat_button_inset_horizontal_material = global::Ditty.Droid.Resource.Dimension.compat_button_inset_horizontal_material;
			global::Xamarin.Auth.Resource.Dimension.compat_button_inset_vertical_material = global::Ditty.Droid.Resource.Dimension.compat_button_inset_vertical_material;
			global::Xamarin.Auth.Resource.Dimension.compat_button_padding_horizontal_material = global::Ditty.Droid.Resource.Dimension.compat_button_padding_horizontal_material;
			global::Xamarin.Auth.Resource.Dimension.compat_button_padding_vertical_material = global::Ditty.Droid.Resource.Dimension.compat_button_padding_vertical_material;
			global::Xamarin.Auth.Resource.Dimension.compat_control_corner_material = global::Ditty.Droid.Resource.Dimension.compat_control_corner_material;
			global::Xamarin.Auth.Resource.Dimension.compat_notification_large_icon_max_height = global::Ditty.Droid.Resource.Dimension.compat_notification_large_icon_max_height;
			global::Xamarin.Auth.Resource.Dimension.compat_notification_large_icon_max_width = global::Ditty.Droid.Resource.Dimension.compat_notification_large_icon_max_width;
			global::Xamarin.Auth.Resource.Dimension.notification_action_icon_size = global::Ditty.Droid.Resource.Dimension.notification_action_icon_size;
			global::Xamarin.Auth.Resource.Dimension.notification_action_text_size = global::Ditty.Droid.Resource.Dimension.notification_action_text_size;
			global::Xamarin.Auth.Resource.Dimension.notification_big_circle_margin = global::Ditty.Droid.Resource.Dimension.notification_big_circle_margin;
			global::Xamarin.Auth.Resource.Dimension.notification_content_margin_start = global::Ditty.Droid.Resource.Dimension.notification_content_margin_start;
			global::Xamarin.Auth.Resource.Dimension.notification_large_icon_height = global::Ditty.Droid.Resource.Dimension.notification_large_icon_height;
			global::Xamarin.Auth.Resource.Dimension.notification_large_icon_width = global::Ditty.Droid.Resource.Dimension.notification_large_icon_width;
			global::Xamarin.Auth.Resource.Dimension.notification_main_column_padding_top = global::Ditty.Droid.Resource.Dimension.notification_main_column_padding_top;
			global::Xamarin.Auth.Resource.Dimension.notification_media_narrow_margin = global::Ditty.Droid.Resource.Dimension.notification_media_narrow_margin;
			global::Xamarin.Auth.Resource.Dimension.notification_right_icon_size = global::Ditty.Droid.Resource.Dimension.notification_right_icon_size;
			global::Xamarin.Auth.Resource.Dimension.notification_right_side_padding_top = global::Ditty.Droid.Resource.Dimension.notification_right_side_padding_top;
			global::Xamarin.Auth.Resource.Dimension.notification_small_icon_background_padding = global::Ditty.Droid.Resource.Dimension.notification_small_icon_background_padding;
			global::Xamarin.Auth.Resource.Dimension.notification_small_icon_size_as_large = global::Ditty.Droid.Resource.Dimension.notification_small_icon_size_as_large;
			global::Xamarin.Auth.Resource.Dimension.notification_subtext_size = global::Ditty.Droid.Resource.Dimension.notification_subtext_size;
			global::Xamarin.Auth.Resource.Dimension.notification_top_pad = global::Ditty.Droid.Resource.Dimension.notification_top_pad;
			global::Xamarin.Auth.Resource.Dimension.notification_top_pad_large_text = global::Ditty.Droid.Resource.Dimension.notification_top_pad_large_text;
			global::Xamarin.Auth.Resource.Dimension.subtitle_corner_radius = global::Ditty.Droid.Resource.Dimension.subtitle_corner_radius;
			global::Xamarin.Auth.Resource.Dimension.subtitle_outline_width = global::Ditty.Droid.Resource.Dimension.subtitle_outline_width;
			global::Xamarin.Auth.Resource.Dimension.subtitle_shadow_offset = global::Ditty.Droid.Resource.Dimension.subtitle_shadow_offset;
			global::Xamarin.Auth.Resource.Dimension.subtitle_shadow_radius = global::Ditty.Droid.Resource.Dimension.subtitle_shadow_radius;
			global::Xamarin.Auth.Resource.Drawable.ic_arrow_back = global::Ditty.Droid.Resource.Drawable.ic_arrow_back;
			global::Xamarin.Auth.Resource.Drawable.notification_action_background = global::Ditty.Droid.Resource.Drawable.notification_action_background;
			global::Xamarin.Auth.Resource.Drawable.notification_bg = global::Ditty.Droid.Resource.Drawable.notification_bg;
			global::Xamarin.Auth.Resource.Drawable.notification_bg_low = global::Ditty.Droid.Resource.Drawable.notification_bg_low;
			global::Xamarin.Auth.Resource.Drawable.notification_bg_low_normal = global::Ditty.Droid.Resource.Drawable.notification_bg_low_normal;
			global::Xamarin.Auth.Resource.Drawable.notification_bg_low_pressed = global::Ditty.Droid.Resource.Drawable.notification_bg_low_pressed;
			global::Xamarin.Auth.Resource.Drawable.notification_bg_normal = global::Ditty.Droid.Resource.Drawable.notification_bg_normal;
			global::Xamarin.Auth.Resource.Drawable.notification_bg_normal_pressed = global::Ditty.Droid.Resource.Drawable.notification_bg_normal_pressed;
			global::Xamarin.Auth.Resource.Drawable.notification_icon_background = global::Ditty.Droid.Resource.Drawable.notification_icon_background;
			global::Xamarin.Auth.Resource.Drawable.notification_template_icon_bg = global::Ditty.Droid.Resource.Drawable.notification_template_icon_bg;
			global::Xamarin.Auth.Resource.Drawable.notification_template_icon_low_bg = global::Ditty.Droid.Resource.Drawable.notification_template_icon_low_bg;
			global::Xamarin.Auth.Resource.Drawable.notification_tile_bg = global::Ditty.Droid.Resource.Drawable.notification_tile_bg;
			global::Xamarin.Auth.Resource.Drawable.notify_panel_notification_icon_bg = global::Ditty.Droid.Resource.Drawable.notify_panel_notification_icon_bg;
			global::Xamarin.Auth.Resource.Id.action0 = global::Ditty.Droid.Resource.Id.action0;
			global::Xamarin.Auth.Resource.Id.action_container = global::Ditty.Droid.Resource.Id.action_container;
			global::Xamarin.Auth.Resource.Id.action_divider = global::Ditty.Droid.Resource.Id.action_divider;
			global::Xamarin.Auth.Resource.Id.action_image = global::Ditty.Droid.Resource.Id.action_image;
			global::Xamarin.Auth.Resource.Id.action_text = global::Ditty.Droid.Resource.Id.action_text;
			global::Xamarin.Auth.Resource.Id.actions = global::Ditty.Droid.Resource.Id.actions;
			global::Xamarin.Auth.Resource.Id.all = global::Ditty.Droid.Resource.Id.all;
			global::Xamarin.Auth.Resource.Id.async = global::Ditty.Droid.Resource.Id.async;
			global::Xamarin.Auth.Resource.Id.blocking = global::Ditty.Droid.Resource.Id.blocking;
			global::Xamarin.Auth.Resource.Id.bottom = global::Ditty.Droid.Resource.Id.bottom;
			global::Xamarin.Auth.Resource.Id.browser_actions_header_text = global::Ditty.Droid.Resource.Id.browser_actions_header_text;
			global::Xamarin.Auth.Resource.Id.browser_actions_menu_item_icon = global::Ditty.Droid.Resource.Id.browser_actions_menu_item_icon;
			global::Xamarin.Auth.Resource.Id.browser_actions_menu_item_text = global::Ditty.Droid.Resource.Id.browser_actions_menu_item_text;
			global::Xamarin.Auth.Resource.Id.browser_actions_menu_items = global::Ditty.Droid.Resource.Id.browser_actions_menu_items;
			global::Xamarin.Auth.Resource.Id.browser_actions_menu_view = global::Ditty.Droid.Resource.Id.browser_actions_menu_view;
			global::Xamarin.Auth.Resource.Id.cancel_action = global::Ditty.Droid.Resource.Id.cancel_action;
			global::Xamarin.Auth.Resource.Id.center = global::Ditty.Droid.Resource.Id.center;
			global::Xamarin.Auth.Resource.Id.center_horizontal = global::Ditty.Droid.Resource.Id.center_horizontal;
			global::Xamarin.Auth.Resource.Id.center_vertical = global::Ditty.Droid.Resource.Id.center_vertical;
			global::Xamarin.Auth.Resource.Id.chronometer = global::Ditty.Droid.Resource.Id.chronometer;
			global::Xamarin.Auth.Resource.Id.clip_horizontal = global::Ditty.Droid.Resource.Id.clip_horizontal;
			global::Xamarin.Auth.Resource.Id.clip_vertical = global::Ditty.Droid.Resource.Id.clip_vertical;
			global::Xamarin.Auth.Resource.Id.end = global::Ditty.Droid.Resource.Id.end;
			global::Xamarin.Auth.Resource.Id.end_padder = global::Ditty.Droid.Resource.Id.end_padder;
			global::Xamarin.Auth.Resource.Id.fill = global::Ditty.Droid.Resource.Id.fill;
			global::Xamarin.Auth.Resource.Id.fill_horizontal = global::Ditty.Droid.Resource.Id.fill_horizontal;
			global::Xamarin.Auth.Resource.Id.fill_vertical = global::Ditty.Droid.Resource.Id.fill_vertical;
			global::Xamarin.Auth.Resource.Id.forever = global::Ditty.Droid.Resource.Id.forever;
			global::Xamarin.Auth.Resource.Id.icon = global::Ditty.Droid.Resource.Id.icon;
			global::Xamarin.Auth.Resource.Id.icon_group = global::Ditty.Droid.Resource.Id.icon_group;
			global::Xamarin.Auth.Resource.Id.info = global::Ditty.Droid.Resource.Id.info;
			global::Xamarin.Auth.Resource.Id.italic = global::Ditty.Droid.Resource.Id.italic;
			global::Xamarin.Auth.Resource.Id.left = global::Ditty.Droid.Resource.Id.left;
			global::Xamarin.Auth.Resource.Id.line1 = global::Ditty.Droid.Resource.Id.line1;
			global::Xamarin.Auth.Resource.Id.line3 = global::Ditty.Droid.Resource.Id.line3;
			global::Xamarin.Auth.Resource.Id.media_actions = global::Ditty.Droid.Resource.Id.media_actions;
			global::Xamarin.Auth.Resource.Id.none = global::Ditty.Droid.Resource.Id.none;
			global::Xamarin.Auth.Resource.Id.normal = global::Ditty.Droid.Resource.Id.normal;
			global::Xamarin.Auth.Resource.Id.notification_background = global::Ditty.Droid.Resource.Id.notification_background;
			global::Xamarin.Auth.Resource.Id.notification_main_column = global::Ditty.Droid.Resource.Id.notification_main_column;
			global::Xamarin.Auth.Resource.Id.notification_main_column_container = global::Ditty.Droid.Resource.Id.notification_main_column_container;
			global::Xamarin.Auth.Resource.Id.right = global::Ditty.Droid.Resource.Id.right;
			global::Xamarin.Auth.Resource.Id.right_icon = global::Ditty.Droid.Resource.Id.right_icon;
			global::Xamarin.Auth.Resource.Id.right_side = global::Ditty.Droid.Resource.Id.right_side;
			global::Xamarin.Auth.Resource.Id.start = global::Ditty.Droid.Resource.Id.start;
			global::Xamarin.Auth.Resource.Id.status_bar_latest_event_content = global::Ditty.Droid.Resource.Id.status_bar_latest_event_content;
			global::Xamarin.Auth.Resource.Id.tag_transition_group = global::Ditty.Droid.Resource.Id.tag_transition_group;
			global::Xamarin.Auth.Resource.Id.tag_unhandled_key_event_manager = global::Ditty.Droid.Resource.Id.tag_unhandled_key_event_manager;
			global::Xamarin.Auth.Resource.Id.tag_unhandled_key_listeners = global::Ditty.Droid.Resource.Id.tag_unhandled_key_listeners;
			global::Xamarin.Auth.Resource.Id.text = global::Ditty.Droid.Resource.Id.text;
			global::Xamarin.Auth.Resource.Id.text2 = global::Ditty.Droid.Resource.Id.text2;
			global::Xamarin.Auth.Resource.Id.time = global::Ditty.Droid.Resource.Id.time;
			global::Xamarin.Auth.Resource.Id.title = global::Ditty.Droid.Resource.Id.title;
			global::Xamarin.Auth.Resource.Id.top = global::Ditty.Droid.Resource.Id.top;
			global::Xamarin.Auth.Resource.Id.webview = global::Ditty.Droid.Resource.Id.webview;
			global::Xamarin.Auth.Resource.Integer.cancel_button_image_alpha = global::Ditty.Droid.Resource.Integer.cancel_button_image_alpha;
			global::Xamarin.Auth.Resource.Integer.status_bar_notification_info_maxnum = global::Ditty.Droid.Resource.Integer.status_bar_notification_info_maxnum;
			global::Xamarin.Auth.Resource.Layout.activity_webview = global::Ditty.Droid.Resource.Layout.activity_webview;
			global::Xamarin.Auth.Resource.Layout.browser_actions_context_menu_page = global::Ditty.Droid.Resource.Layout.browser_actions_context_menu_page;
			global::Xamarin.Auth.Resource.Layout.browser_actions_context_menu_row = global::Ditty.Droid.Resource.Layout.browser_actions_context_menu_row;
			global::Xamarin.Auth.Resource.Layout.notification_action = global::Ditty.Droid.Resource.Layout.notification_action;
			global::Xamarin.Auth.Resource.Layout.notification_action_tombstone = global::Ditty.Droid.Resource.Layout.notification_action_tombstone;
			global::Xamarin.Auth.Resource.Layout.notification_media_action = global::Ditty.Droid.Resource.Layout.notification_media_action;
			global::Xamarin.Auth.Resource.Layout.notification_media_cancel_action = global::Ditty.Droid.Resource.Layout.notification_media_cancel_action;
			global::Xamarin.Auth.Resource.Layout.notification_template_big_media = global::Ditty.Droid.Resource.Layout.notification_template_big_media;
			global::Xamarin.Auth.Resource.Layout.notification_template_big_media_custom = global::Ditty.Droid.Resource.Layout.notification_template_big_media_custom;
			global::Xamarin.Auth.Resource.Layout.notification_template_big_media_narrow = global::Ditty.Droid.Resource.Layout.notification_template_big_media_narrow;
			global::Xamarin.Auth.Resource.Layout.notification_template_big_media_narrow_custom = global::Ditty.Droid.Resource.Layout.notification_template_big_media_narrow_custom;
			global::Xamarin.Auth.Resource.Layout.notification_template_custom_big = global::Ditty.Droid.Resource.Layout.notification_template_custom_big;
			global::Xamarin.Auth.Resource.Layout.notification_template_icon_group = global::Ditty.Droid.Resource.Layout.notification_template_icon_group;
			global::Xamarin.Auth.Resource.Layout.notification_template_lines_media = global::Ditty.Droid.Resource.Layout.notification_template_lines_media;
			global::Xamarin.Auth.Resource.Layout.notification_template_media = global::Ditty.Droid.Resource.Layout.notification_template_media;
			global::Xamarin.Auth.Resource.Layout.notification_template_media_custom = global::Ditty.Droid.Resource.Layout.notification_template_media_custom;
			global::Xamarin.Auth.Resource.Layout.notification_template_part_chronometer = global::Ditty.Droid.Resource.Layout.notification_template_part_chronometer;
			global::Xamarin.Auth.Resource.Layout.notification_template_part_time = global::Ditty.Droid.Resource.Layout.notification_template_part_time;
			global::Xamarin.Auth.Resource.String.status_bar_notification_info_overflow = global::Ditty.Droid.Resource.String.status_bar_notification_info_overflow;
			global::Xamarin.Auth.Resource.String.title_activity_webview = global::Ditty.Droid.Resource.String.title_activity_webview;
			global::Xamarin.Auth.Resource.Style.TextAppearance_Compat_Notification = global::Ditty.Droid.Resource.Style.TextAppearance_Compat_Notification;
			global::Xamarin.Auth.Resource.Style.TextAppearance_Compat_Notification_Info = global::Ditty.Droid.Resource.Style.TextAppearance_Compat_Notification_Info;
			global::Xamarin.Auth.Resource.Style.TextAppearance_Compat_Notification_Info_Media = global::Ditty.Droid.Resource.Style.TextAppearance_Compat_Notification_Info_Media;
			global::Xamarin.Auth.Resource.Style.TextAppearance_Compat_Notification_Line2 = global::Ditty.Droid.Resource.Style.TextAppearance_Compat_Notification_Line2;
			global::Xamarin.Auth.Resource.Style.TextAppearance_Compat_Notification_Line2_Media = global::Ditty.Droid.Resource.Style.TextAppearance_Compat_Notification_Line2_Media;
			global::Xamarin.Auth.Resource.Style.TextAppearance_Compat_Notification_Media = global::Ditty.Droid.Resource.Style.TextAppearance_Compat_Notification_Media;
			global::Xamarin.Auth.Resource.Style.TextAppearance_Compat_Notification_Time = global::Ditty.Droid.Resource.Style.TextAppearance_Compat_Notification_Time;
			global::Xamarin.Auth.Resource.Style.TextAppearance_Compat_Notification_Time_Media = global::Ditty.Droid.Resource.Style.TextAppearance_Compat_Notification_Time_Media;
			global::Xamarin.Auth.Resource.Style.TextAppearance_Compat_Notification_Title = global::Ditty.Droid.Resource.Style.TextAppearance_Compat_Notification_Title;
			global::Xamarin.Auth.Resource.Style.TextAppearance_Compat_Notification_Title_Media = global::Ditty.Droid.Resource.Style.TextAppearance_Compat_Notification_Title_Media;
			global::Xamarin.Auth.Resource.Style.Widget_Compat_NotificationActionContainer = global::Ditty.Droid.Resource.Style.Widget_Compat_NotificationActionContainer;
			global::Xamarin.Auth.Resource.Style.Widget_Compat_NotificationActionText = global::Ditty.Droid.Resource.Style.Widget_Compat_NotificationActionText;
			global::Xamarin.Auth.Resource.Style.Widget_Support_CoordinatorLayout = global::Ditty.Droid.Resource.Style.Widget_Support_CoordinatorLayout;
			global::Xamarin.Auth.Resource.Styleable.ColorStateListItem = global::Ditty.Droid.Resource.Styleable.ColorStateListItem;
			global::Xamarin.Auth.Resource.Styleable.ColorStateListItem_alpha = global::Ditty.Droid.Resource.Styleable.ColorStateListItem_alpha;
			global::Xamarin.Auth.Resource.Styleable.ColorStateListItem_android_alpha = global::Ditty.Droid.Resource.Styleable.ColorStateListItem_android_alpha;
			global::Xamarin.Auth.Resource.Styleable.ColorStateListItem_android_color = global::Ditty.Droid.Resource.Styleable.ColorStateListItem_android_color;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout_keylines = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout_keylines;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout_statusBarBackground = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout_statusBarBackground;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout_Layout = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout_Layout;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout_Layout_android_layout_gravity = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout_Layout_android_layout_gravity;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout_Layout_layout_anchor = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout_Layout_layout_anchor;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout_Layout_layout_anchorGravity = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout_Layout_layout_anchorGravity;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout_Layout_layout_behavior = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout_Layout_layout_behavior;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout_Layout_layout_dodgeInsetEdges = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout_Layout_layout_dodgeInsetEdges;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout_Layout_layout_insetEdge = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout_Layout_layout_insetEdge;
			global::Xamarin.Auth.Resource.Styleable.CoordinatorLayout_Layout_layout_keyline = global::Ditty.Droid.Resource.Styleable.CoordinatorLayout_Layout_layout_keyline;
			global::Xamarin.Auth.Resource.Styleable.FontFamily = global::Ditty.Droid.Resource.Styleable.FontFamily;
			global::Xamarin.Auth.Resource.Styleable.FontFamily_fontProviderAuthority = global::Ditty.Droid.Resource.Styleable.FontFamily_fontProviderAuthority;
			global::Xamarin.Auth.Resource.Styleable.FontFamily_fontProviderCerts = global::Ditty.Droid.Resource.Styleable.FontFamily_fontProviderCerts;
			global::Xamarin.Auth.Resource.Styleable.FontFamily_fontProviderFetchStrategy = global::Ditty.Droid.Resource.Styleable.FontFamily_fontProviderFetchStrategy;
			global::Xamarin.Auth.Resource.Styleable.FontFamily_fontProviderFetchTimeout = global::Ditty.Droid.Resource.Styleable.FontFamily_fontProviderFetchTimeout;
			global::Xamarin.Auth.Resource.Styleable.FontFamily_fontProviderPackage = global::Ditty.Droid.Resource.Styleable.FontFamily_fontProviderPackage;
			global::Xamarin.Auth.Resource.Styleable.FontFamily_fontProviderQuery = global::Ditty.Droid.Resource.Styleable.FontFamily_fontProviderQuery;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont = global::Ditty.Droid.Resource.Styleable.FontFamilyFont;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont_android_font = global::Ditty.Droid.Resource.Styleable.FontFamilyFont_android_font;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont_android_fontStyle = global::Ditty.Droid.Resource.Styleable.FontFamilyFont_android_fontStyle;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont_android_fontVariationSettings = global::Ditty.Droid.Resource.Styleable.FontFamilyFont_android_fontVariationSettings;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont_android_fontWeight = global::Ditty.Droid.Resource.Styleable.FontFamilyFont_android_fontWeight;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont_android_ttcIndex = global::Ditty.Droid.Resource.Styleable.FontFamilyFont_android_ttcIndex;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont_font = global::Ditty.Droid.Resource.Styleable.FontFamilyFont_font;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont_fontStyle = global::Ditty.Droid.Resource.Styleable.FontFamilyFont_fontStyle;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont_fontVariationSettings = global::Ditty.Droid.Resource.Styleable.FontFamilyFont_fontVariationSettings;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont_fontWeight = global::Ditty.Droid.Resource.Styleable.FontFamilyFont_fontWeight;
			global::Xamarin.Auth.Resource.Styleable.FontFamilyFont_ttcIndex = global::Ditty.Droid.Resource.Styleable.FontFamilyFont_ttcIndex;
			global::Xamarin.Auth.Resource.Styleable.GradientColor = global::Ditty.Droid.Resource.Styleable.GradientColor;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_centerColor = global::Ditty.Droid.Resource.Styleable.GradientColor_android_centerColor;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_centerX = global::Ditty.Droid.Resource.Styleable.GradientColor_android_centerX;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_centerY = global::Ditty.Droid.Resource.Styleable.GradientColor_android_centerY;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_endColor = global::Ditty.Droid.Resource.Styleable.GradientColor_android_endColor;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_endX = global::Ditty.Droid.Resource.Styleable.GradientColor_android_endX;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_endY = global::Ditty.Droid.Resource.Styleable.GradientColor_android_endY;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_gradientRadius = global::Ditty.Droid.Resource.Styleable.GradientColor_android_gradientRadius;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_startColor = global::Ditty.Droid.Resource.Styleable.GradientColor_android_startColor;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_startX = global::Ditty.Droid.Resource.Styleable.GradientColor_android_startX;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_startY = global::Ditty.Droid.Resource.Styleable.GradientColor_android_startY;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_tileMode = global::Ditty.Droid.Resource.Styleable.GradientColor_android_tileMode;
			global::Xamarin.Auth.Resource.Styleable.GradientColor_android_type = global::Ditty.Droid.Resource.Styleable.GradientColor_android_type;
			global::Xamarin.Auth.Resource.Styleable.GradientColorItem = global::Ditty.Droid.Resource.Styleable.GradientColorItem;
			global::Xamarin.Auth.Resource.Styleable.GradientColorItem_android_color = global::Ditty.Droid.Resource.Styleable.GradientColorItem_android_color;
			global::Xamarin.Auth.Resource.Styleable.GradientColorItem_android_offset = global::Ditty.Droid.Resource.Styleable.GradientColorItem_android_offset;
			global::Xamarin.InAppBilling.Resource.String.library_name = global::Ditty.Droid.Resource.String.library_name;
		}

		public Resource()
		{
		}

		/// <summary>AUTO-GENERATED Resource class containing animation resource IDs.</summary>
		public class Animation
		{
			public const int abc_fade_in = 2131099648;

			public const int abc_fade_out = 2131099649;

			public const int abc_grow_fade_in_from_bottom = 2131099650;

			public const int abc_popup_enter = 2131099651;

			public const int abc_popup_exit = 2131099652;

			public const int abc_shrink_fade_out_from_bottom = 2131099653;

			public const int abc_slide_in_bottom = 2131099654;

			public const int abc_slide_in_top = 2131099655;

			public const int abc_slide_out_bottom = 2131099656;

			public const int abc_slide_out_top = 2131099657;

			public const int abc_tooltip_enter = 2131099658;

			public const int abc_tooltip_exit = 2131099659;

			public const int activity_scale_in = 2131099660;

			public const int activity_scale_out = 2131099661;

			public const int activity_slide_in_from_bottom = 2131099662;

			public const int activity_slide_in_from_left = 2131099663;

			public const int activity_slide_in_from_right = 2131099664;

			public const int activity_slide_in_from_top = 2131099665;

			public const int activity_slide_out_to_bottom = 2131099666;

			public const int activity_slide_out_to_left = 2131099667;

			public const int activity_slide_out_to_right = 2131099668;

			public const int activity_slide_out_to_top = 2131099669;

			public const int activity_stay_still_appear = 2131099670;

			public const int activity_stay_still_disappear = 2131099671;

			public const int camera_text_slide_in = 2131099672;

			public const int camera_text_slide_out = 2131099673;

			public const int design_bottom_sheet_slide_in = 2131099674;

			public const int design_bottom_sheet_slide_out = 2131099675;

			public const int design_snackbar_in = 2131099676;

			public const int design_snackbar_out = 2131099677;

			public const int hs__slide_in_from_left = 2131099678;

			public const int hs__slide_in_from_right = 2131099679;

			public const int hs__slide_out_to_left = 2131099680;

			public const int hs__slide_out_to_right = 2131099681;

			public const int share_sheet_fade_in = 2131099682;

			public const int share_sheet_fade_out = 2131099683;

			public const int share_sheet_slide_in_from_bottom = 2131099684;

			public const int share_sheet_slide_out_to_bottom = 2131099685;

			public const int slide_in_right = 2131099686;

			public const int slide_out_left = 2131099687;

			public const int slut_name_fade_in = 2131099688;

			public const int slut_name_fade_out = 2131099689;

			public const int tutorial_arrow_slide_down = 2131099690;

			public const int tutorial_enhance_fade_out = 2131099691;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Animation()
			{
			}
		}

		/// <summary>AUTO-GENERATED Resource class containing animator resource IDs.</summary>
		public class Animator
		{
			public const int design_appbar_state_list_animator = 2131165184;

			public const int design_fab_hide_motion_spec = 2131165185;

			public const int design_fab_show_motion_spec = 2131165186;

			public const int hashtag_button_animator = 2131165187;

			public const int mtrl_btn_state_list_anim = 2131165188;

			public const int mtrl_btn_unelevated_state_list_anim = 2131165189;

			public const int mtrl_chip_state_list_anim = 2131165190;

			public const int mtrl_fab_hide_motion_spec = 2131165191;

			public const int mtrl_fab_show_motion_spec = 2131165192;

			public const int mtrl_fab_transformation_sheet_collapse_spec = 2131165193;

			public const int mtrl_fab_transformation_sheet_expand_spec = 2131165194;
			
			static Animator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Animator()
			{
			}
		}

	}
}
#pragma warning restore 1591
