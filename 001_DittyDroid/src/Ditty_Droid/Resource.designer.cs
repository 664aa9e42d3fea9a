#pragma warning disable 1591

namespace Ditty_Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
			global::ModernHttpClient.Resource.String.library_name = global::Ditty_Droid.Resource.String.library_name;
			global::Xamarin.InAppBilling.Resource.String.library_name = global::Ditty_Droid.Resource.String.library_name;
			global::com.refractored.fab.Resource.Attribute.fab_colorDisabled = global::Ditty_Droid.Resource.Attribute.fab_colorDisabled;
			global::com.refractored.fab.Resource.Attribute.fab_colorNormal = global::Ditty_Droid.Resource.Attribute.fab_colorNormal;
			global::com.refractored.fab.Resource.Attribute.fab_colorPressed = global::Ditty_Droid.Resource.Attribute.fab_colorPressed;
			global::com.refractored.fab.Resource.Attribute.fab_colorRipple = global::Ditty_Droid.Resource.Attribute.fab_colorRipple;
			global::com.refractored.fab.Resource.Attribute.fab_shadow = global::Ditty_Droid.Resource.Attribute.fab_shadow;
			global::com.refractored.fab.Resource.Attribute.fab_size = global::Ditty_Droid.Resource.Attribute.fab_size;
			global::com.refractored.fab.Resource.Attribute.layoutManager = global::Ditty_Droid.Resource.Attribute.layoutManager;
			global::com.refractored.fab.Resource.Attribute.reverseLayout = global::Ditty_Droid.Resource.Attribute.reverseLayout;
			global::com.refractored.fab.Resource.Attribute.spanCount = global::Ditty_Droid.Resource.Attribute.spanCount;
			global::com.refractored.fab.Resource.Attribute.stackFromEnd = global::Ditty_Droid.Resource.Attribute.stackFromEnd;
			global::com.refractored.fab.Resource.Color.fab_material_blue_500 = global::Ditty_Droid.Resource.Color.fab_material_blue_500;
			global::com.refractored.fab.Resource.Dimension.fab_elevation_lollipop = global::Ditty_Droid.Resource.Dimension.fab_elevation_lollipop;
			global::com.refractored.fab.Resource.Dimension.fab_scroll_threshold = global::Ditty_Droid.Resource.Dimension.fab_scroll_threshold;
			global::com.refractored.fab.Resource.Dimension.fab_shadow_size = global::Ditty_Droid.Resource.Dimension.fab_shadow_size;
			global::com.refractored.fab.Resource.Dimension.fab_size_mini = global::Ditty_Droid.Resource.Dimension.fab_size_mini;
			global::com.refractored.fab.Resource.Dimension.fab_size_normal = global::Ditty_Droid.Resource.Dimension.fab_size_normal;
			global::com.refractored.fab.Resource.Dimension.item_touch_helper_max_drag_scroll_per_frame = global::Ditty_Droid.Resource.Dimension.item_touch_helper_max_drag_scroll_per_frame;
			global::com.refractored.fab.Resource.Drawable.fab_shadow = global::Ditty_Droid.Resource.Drawable.fab_shadow;
			global::com.refractored.fab.Resource.Drawable.fab_shadow_mini = global::Ditty_Droid.Resource.Drawable.fab_shadow_mini;
			global::com.refractored.fab.Resource.Id.item_touch_helper_previous_elevation = global::Ditty_Droid.Resource.Id.item_touch_helper_previous_elevation;
			global::com.refractored.fab.Resource.Id.mini = global::Ditty_Droid.Resource.Id.mini;
			global::com.refractored.fab.Resource.Id.normal = global::Ditty_Droid.Resource.Id.normal;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton = global::Ditty_Droid.Resource.Styleable.FloatingActionButton;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorDisabled = global::Ditty_Droid.Resource.Styleable.FloatingActionButton_fab_colorDisabled;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorNormal = global::Ditty_Droid.Resource.Styleable.FloatingActionButton_fab_colorNormal;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorPressed = global::Ditty_Droid.Resource.Styleable.FloatingActionButton_fab_colorPressed;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorRipple = global::Ditty_Droid.Resource.Styleable.FloatingActionButton_fab_colorRipple;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_shadow = global::Ditty_Droid.Resource.Styleable.FloatingActionButton_fab_shadow;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_size = global::Ditty_Droid.Resource.Styleable.FloatingActionButton_fab_size;
			global::com.refractored.fab.Resource.Styleable.RecyclerView = global::Ditty_Droid.Resource.Styleable.RecyclerView;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_android_orientation = global::Ditty_Droid.Resource.Styleable.RecyclerView_android_orientation;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_layoutManager = global::Ditty_Droid.Resource.Styleable.RecyclerView_layoutManager;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_reverseLayout = global::Ditty_Droid.Resource.Styleable.RecyclerView_reverseLayout;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_spanCount = global::Ditty_Droid.Resource.Styleable.RecyclerView_spanCount;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_stackFromEnd = global::Ditty_Droid.Resource.Styleable.RecyclerView_stackFromEnd;
			global::Blurring.Resource.Attribute.blurRadius = global::Ditty_Droid.Resource.Attribute.blurRadius;
			global::Blurring.Resource.Attribute.downsampleFactor = global::Ditty_Droid.Resource.Attribute.downsampleFactor;
			global::Blurring.Resource.Attribute.overlayBackgroundColor = global::Ditty_Droid.Resource.Attribute.overlayBackgroundColor;
			global::Blurring.Resource.Attribute.overlayColor = global::Ditty_Droid.Resource.Attribute.overlayColor;
			global::Blurring.Resource.Styleable.BlurringView = global::Ditty_Droid.Resource.Styleable.BlurringView;
			global::Blurring.Resource.Styleable.BlurringView_blurRadius = global::Ditty_Droid.Resource.Styleable.BlurringView_blurRadius;
			global::Blurring.Resource.Styleable.BlurringView_downsampleFactor = global::Ditty_Droid.Resource.Styleable.BlurringView_downsampleFactor;
			global::Blurring.Resource.Styleable.BlurringView_overlayBackgroundColor = global::Ditty_Droid.Resource.Styleable.BlurringView_overlayBackgroundColor;
			global::Blurring.Resource.Styleable.BlurringView_overlayColor = global::Ditty_Droid.Resource.Styleable.BlurringView_overlayColor;
			global::PCLStorage.Resource.String.ApplicationName = global::Ditty_Droid.Resource.String.ApplicationName;
			global::PCLStorage.Resource.String.Hello = global::Ditty_Droid.Resource.String.Hello;
			global::PCLCrypto.Resource.String.ApplicationName = global::Ditty_Droid.Resource.String.ApplicationName;
			global::PCLCrypto.Resource.String.Hello = global::Ditty_Droid.Resource.String.Hello;
			global::Couchbase.Lite.Android.Resource.String.library_name = global::Ditty_Droid.Resource.String.library_name;
			global::Gcm.Client.Resource.String.library_name = global::Ditty_Droid.Resource.String.library_name;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_comment = global::Ditty_Droid.Resource.Id.intercept_suggestion_comment;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_done = global::Ditty_Droid.Resource.Id.intercept_suggestion_done;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_header = global::Ditty_Droid.Resource.Id.intercept_suggestion_header;
			global::AuditApp.Android.Resource.Id.intercept_suggestion_id = global::Ditty_Droid.Resource.Id.intercept_suggestion_id;
			global::AuditApp.Android.Resource.Layout.intercept_suggestion_layout = global::Ditty_Droid.Resource.Layout.intercept_suggestion_layout;
			global::AuditApp.Android.Resource.String.library_name = global::Ditty_Droid.Resource.String.library_name;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_background = global::Ditty_Droid.Resource.Style.intercept_suggestion_background;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_commentstyle = global::Ditty_Droid.Resource.Style.intercept_suggestion_commentstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_donebuttonstyle = global::Ditty_Droid.Resource.Style.intercept_suggestion_donebuttonstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_headerstyle = global::Ditty_Droid.Resource.Style.intercept_suggestion_headerstyle;
			global::AuditApp.Android.Resource.Style.intercept_suggestion_idstyle = global::Ditty_Droid.Resource.Style.intercept_suggestion_idstyle;
			global::FacebookMonoDroid.Resource.String.library_name = global::Ditty_Droid.Resource.String.library_name;
		}
		
		public partial class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2131034112;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2131034113;
			
			// aapt resource value: 0x7f040002
			public const int abc_grow_fade_in_from_bottom = 2131034114;
			
			// aapt resource value: 0x7f040003
			public const int abc_popup_enter = 2131034115;
			
			// aapt resource value: 0x7f040004
			public const int abc_popup_exit = 2131034116;
			
			// aapt resource value: 0x7f040005
			public const int abc_shrink_fade_out_from_bottom = 2131034117;
			
			// aapt resource value: 0x7f040006
			public const int abc_slide_in_bottom = 2131034118;
			
			// aapt resource value: 0x7f040007
			public const int abc_slide_in_top = 2131034119;
			
			// aapt resource value: 0x7f040008
			public const int abc_slide_out_bottom = 2131034120;
			
			// aapt resource value: 0x7f040009
			public const int abc_slide_out_top = 2131034121;
			
			// aapt resource value: 0x7f04000a
			public const int activity_scale_in = 2131034122;
			
			// aapt resource value: 0x7f04000b
			public const int activity_scale_out = 2131034123;
			
			// aapt resource value: 0x7f04000c
			public const int activity_slide_in_from_bottom = 2131034124;
			
			// aapt resource value: 0x7f04000d
			public const int activity_slide_in_from_left = 2131034125;
			
			// aapt resource value: 0x7f04000e
			public const int activity_slide_in_from_right = 2131034126;
			
			// aapt resource value: 0x7f04000f
			public const int activity_slide_in_from_top = 2131034127;
			
			// aapt resource value: 0x7f040010
			public const int activity_slide_out_to_bottom = 2131034128;
			
			// aapt resource value: 0x7f040011
			public const int activity_slide_out_to_left = 2131034129;
			
			// aapt resource value: 0x7f040012
			public const int activity_slide_out_to_right = 2131034130;
			
			// aapt resource value: 0x7f040013
			public const int activity_slide_out_to_top = 2131034131;
			
			// aapt resource value: 0x7f040014
			public const int activity_stay_still_appear = 2131034132;
			
			// aapt resource value: 0x7f040015
			public const int activity_stay_still_disappear = 2131034133;
			
			// aapt resource value: 0x7f040016
			public const int camera_text_slide_in = 2131034134;
			
			// aapt resource value: 0x7f040017
			public const int camera_text_slide_out = 2131034135;
			
			// aapt resource value: 0x7f040018
			public const int design_appbar_state_list_animator = 2131034136;
			
			// aapt resource value: 0x7f040019
			public const int design_bottom_sheet_slide_in = 2131034137;
			
			// aapt resource value: 0x7f04001a
			public const int design_bottom_sheet_slide_out = 2131034138;
			
			// aapt resource value: 0x7f04001b
			public const int design_fab_in = 2131034139;
			
			// aapt resource value: 0x7f04001c
			public const int design_fab_out = 2131034140;
			
			// aapt resource value: 0x7f04001d
			public const int design_snackbar_in = 2131034141;
			
			// aapt resource value: 0x7f04001e
			public const int design_snackbar_out = 2131034142;
			
			// aapt resource value: 0x7f04001f
			public const int hs__slide_in_from_left = 2131034143;
			
			// aapt resource value: 0x7f040020
			public const int hs__slide_in_from_right = 2131034144;
			
			// aapt resource value: 0x7f040021
			public const int hs__slide_out_to_left = 2131034145;
			
			// aapt resource value: 0x7f040022
			public const int hs__slide_out_to_right = 2131034146;
			
			// aapt resource value: 0x7f040023
			public const int share_sheet_fade_in = 2131034147;
			
			// aapt resource value: 0x7f040024
			public const int share_sheet_fade_out = 2131034148;
			
			// aapt resource value: 0x7f040025
			public const int share_sheet_slide_in_from_bottom = 2131034149;
			
			// aapt resource value: 0x7f040026
			public const int share_sheet_slide_out_to_bottom = 2131034150;
			
			// aapt resource value: 0x7f040027
			public const int slut_name_fade_in = 2131034151;
			
			// aapt resource value: 0x7f040028
			public const int slut_name_fade_out = 2131034152;
			
			// aapt resource value: 0x7f040029
			public const int tutorial_arrow_slide_down = 2131034153;
			
			// aapt resource value: 0x7f04002a
			public const int tutorial_enhance_fade_out = 2131034154;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
	}
}
#pragma warning restore 1591
