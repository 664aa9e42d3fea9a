#pragma warning disable 1591

namespace Ditty.Droid {
	
	
	/// <summary>
	///  Auto-generated class containing references to all application resources.
	/// </summary>
	public partial class Resource {
		
		public partial class Id {
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f0c0005
			public const int abc_config_activityDefaultDur = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int abc_config_activityShortDur = 2131492870;
			
			// aapt resource value: 0x7f0c000a
			public const int app_bar_elevation_anim_duration = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int bottom_sheet_slide_duration = 2131492875;
			
			// aapt resource value: 0x7f0c0007
			public const int cancel_button_image_alpha = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int config_tooltipAnimTime = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int design_snackbar_text_max_lines = 2131492873;
			
			// aapt resource value: 0x7f0c000c
			public const int design_tab_indicator_anim_duration_ms = 2131492876;
			
			// aapt resource value: 0x7f0c0000
			public const int google_play_services_version = 2131492864;
			
			// aapt resource value: 0x7f0c000d
			public const int hide_password_duration = 2131492877;
			
			// aapt resource value: 0x7f0c0014
			public const int hs__chat_max_lines = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int hs__conversation_detail_lines = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int hs__faqs_list_item_max_lines = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int hs__issue_description_max_lines = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int hs__issue_description_min_chars = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int hs_animation_duration = 2131492889;
			
			// aapt resource value: 0x7f0c0001
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int mr_update_routes_delay_ms = 2131492868;
			
			// aapt resource value: 0x7f0c000e
			public const int mtrl_btn_anim_delay_ms = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int mtrl_btn_anim_duration_ms = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int mtrl_chip_anim_duration = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int mtrl_tab_indicator_anim_duration_ms = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int show_password_duration = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int status_bar_notification_info_maxnum = 2131492883;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Interpolator {
			
			// aapt resource value: 0x7f080000
			public const int mr_fast_out_slow_in = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int mr_linear_out_slow_in = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int mtrl_fast_out_linear_in = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int mtrl_fast_out_slow_in = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int mtrl_linear = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int mtrl_linear_out_slow_in = 2131230725;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f050000
			public const int abc_action_bar_title_item = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int abc_action_bar_up_container = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int abc_action_menu_item_layout = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int abc_action_menu_layout = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int abc_action_mode_bar = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int abc_action_mode_close_item_material = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int abc_activity_chooser_view = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int abc_activity_chooser_view_list_item = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int abc_alert_dialog_button_bar_material = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int abc_alert_dialog_material = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int abc_alert_dialog_title_material = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int abc_cascading_menu_item_layout = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int abc_dialog_title_material = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int abc_expanded_menu_layout = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int abc_list_menu_item_checkbox = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int abc_list_menu_item_icon = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int abc_list_menu_item_layout = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int abc_list_menu_item_radio = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int abc_popup_menu_header_item_layout = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int abc_popup_menu_item_layout = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int abc_screen_content_include = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int abc_screen_simple = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int abc_screen_simple_overlay_action_mode = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int abc_screen_toolbar = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int abc_search_dropdown_item_icons_2line = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int abc_search_view = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int abc_select_dialog_material = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int abc_tooltip = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public const int activity_comments = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int activity_composition = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int activity_dittymember_profile = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int activity_edit_profile = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int activity_edit_text = 2131034144;
			
			// aapt resource value: 0x7f050021
			public const int activity_email_signin = 2131034145;
			
			// aapt resource value: 0x7f050022
			public const int activity_email_signup = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int activity_enhance = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int activity_find_friends_home = 2131034148;
			
			// aapt resource value: 0x7f050025
			public const int activity_followers = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int activity_following = 2131034150;
			
			// aapt resource value: 0x7f050027
			public const int activity_gif_picker = 2131034151;
			
			// aapt resource value: 0x7f050028
			public const int activity_guest_login_upsell = 2131034152;
			
			// aapt resource value: 0x7f050029
			public const int activity_hashtag_feed = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int activity_hashtag_video_feed = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int activity_likes = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int activity_main_feed = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public const int activity_notifications = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int activity_onboarding = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public const int activity_password_reset = 2131034159;
			
			// aapt resource value: 0x7f050030
			public const int activity_profile_feed = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int activity_profilepic_layout = 2131034161;
			
			// aapt resource value: 0x7f050032
			public const int activity_search_friends = 2131034162;
			
			// aapt resource value: 0x7f050033
			public const int activity_setting_account_blocked_users = 2131034163;
			
			// aapt resource value: 0x7f050034
			public const int activity_setting_account_content_filter = 2131034164;
			
			// aapt resource value: 0x7f050035
			public const int activity_setting_account_mobile_number = 2131034165;
			
			// aapt resource value: 0x7f050036
			public const int activity_settings = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int activity_settings_account_email = 2131034167;
			
			// aapt resource value: 0x7f050038
			public const int activity_settings_my_account = 2131034168;
			
			// aapt resource value: 0x7f050039
			public const int activity_share = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public const int activity_share_new = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public const int activity_share_plus_caption = 2131034171;
			
			// aapt resource value: 0x7f05003c
			public const int activity_share_upsell = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public const int activity_shares = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public const int activity_shop = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public const int activity_single_dittyview = 2131034175;
			
			// aapt resource value: 0x7f050040
			public const int activity_song_bundle = 2131034176;
			
			// aapt resource value: 0x7f050041
			public const int activity_song_category = 2131034177;
			
			// aapt resource value: 0x7f050042
			public const int activity_song_home = 2131034178;
			
			// aapt resource value: 0x7f050043
			public const int activity_user_profile_feed = 2131034179;
			
			// aapt resource value: 0x7f050044
			public const int activity_webview = 2131034180;
			
			// aapt resource value: 0x7f050045
			public const int browser_actions_context_menu_page = 2131034181;
			
			// aapt resource value: 0x7f050046
			public const int browser_actions_context_menu_row = 2131034182;
			
			// aapt resource value: 0x7f050047
			public const int bundle_bottom_sheet = 2131034183;
			
			// aapt resource value: 0x7f050048
			public const int com_facebook_activity_layout = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int com_facebook_device_auth_dialog_fragment = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int com_facebook_login_fragment = 2131034186;
			
			// aapt resource value: 0x7f05004b
			public const int com_facebook_smart_device_dialog_fragment = 2131034187;
			
			// aapt resource value: 0x7f05004c
			public const int com_facebook_tooltip_bubble = 2131034188;
			
			// aapt resource value: 0x7f05004d
			public const int contacts_invite_popup = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int design_bottom_navigation_item = 2131034190;
			
			// aapt resource value: 0x7f05004f
			public const int design_bottom_sheet_dialog = 2131034191;
			
			// aapt resource value: 0x7f050050
			public const int design_layout_snackbar = 2131034192;
			
			// aapt resource value: 0x7f050051
			public const int design_layout_snackbar_include = 2131034193;
			
			// aapt resource value: 0x7f050052
			public const int design_layout_tab_icon = 2131034194;
			
			// aapt resource value: 0x7f050053
			public const int design_layout_tab_text = 2131034195;
			
			// aapt resource value: 0x7f050054
			public const int design_menu_item_action_area = 2131034196;
			
			// aapt resource value: 0x7f050055
			public const int design_navigation_item = 2131034197;
			
			// aapt resource value: 0x7f050056
			public const int design_navigation_item_header = 2131034198;
			
			// aapt resource value: 0x7f050057
			public const int design_navigation_item_separator = 2131034199;
			
			// aapt resource value: 0x7f050058
			public const int design_navigation_item_subheader = 2131034200;
			
			// aapt resource value: 0x7f050059
			public const int design_navigation_menu = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public const int design_navigation_menu_item = 2131034202;
			
			// aapt resource value: 0x7f05005b
			public const int design_text_input_password_icon = 2131034203;
			
			// aapt resource value: 0x7f05005c
			public const int email_clicked_popup_view = 2131034204;
			
			// aapt resource value: 0x7f05005d
			public const int find_friends_invite_clicked_popup_view = 2131034205;
			
			// aapt resource value: 0x7f05005e
			public const int follow_user_button_layout = 2131034206;
			
			// aapt resource value: 0x7f05005f
			public const int fragment_activity_feed = 2131034207;
			
			// aapt resource value: 0x7f050060
			public const int fragment_all_search_friends = 2131034208;
			
			// aapt resource value: 0x7f050061
			public const int fragment_contacts_friends = 2131034209;
			
			// aapt resource value: 0x7f050062
			public const int fragment_discover_search = 2131034210;
			
			// aapt resource value: 0x7f050063
			public const int fragment_ditty_feed = 2131034211;
			
			// aapt resource value: 0x7f050064
			public const int fragment_ditty_friends = 2131034212;
			
			// aapt resource value: 0x7f050065
			public const int fragment_enhance_giphy = 2131034213;
			
			// aapt resource value: 0x7f050066
			public const int fragment_enhance_giphy_new = 2131034214;
			
			// aapt resource value: 0x7f050067
			public const int fragment_enhance_record = 2131034215;
			
			// aapt resource value: 0x7f050068
			public const int fragment_enhance_videos = 2131034216;
			
			// aapt resource value: 0x7f050069
			public const int fragment_facebook_friends = 2131034217;
			
			// aapt resource value: 0x7f05006a
			public const int fragment_main_feed = 2131034218;
			
			// aapt resource value: 0x7f05006b
			public const int fragment_my_profile_feed = 2131034219;
			
			// aapt resource value: 0x7f05006c
			public const int fragment_onboarding_page_01 = 2131034220;
			
			// aapt resource value: 0x7f05006d
			public const int fragment_onboarding_page_02 = 2131034221;
			
			// aapt resource value: 0x7f05006e
			public const int fragment_onboarding_page_04 = 2131034222;
			
			// aapt resource value: 0x7f05006f
			public const int fragment_onbording_loginpage_04 = 2131034223;
			
			// aapt resource value: 0x7f050070
			public const int fragment_profile_home = 2131034224;
			
			// aapt resource value: 0x7f050071
			public const int fragment_search_hashtags = 2131034225;
			
			// aapt resource value: 0x7f050072
			public const int fragment_search_people = 2131034226;
			
			// aapt resource value: 0x7f050073
			public const int fragment_slut = 2131034227;
			
			// aapt resource value: 0x7f050074
			public const int fragment_song_home_explore = 2131034228;
			
			// aapt resource value: 0x7f050075
			public const int fragment_song_home_hottest = 2131034229;
			
			// aapt resource value: 0x7f050076
			public const int fragment_song_home_my_songs = 2131034230;
			
			// aapt resource value: 0x7f050077
			public const int fragment_twitter_friends = 2131034231;
			
			// aapt resource value: 0x7f050078
			public const int hottest_list_song_banner = 2131034232;
			
			// aapt resource value: 0x7f050079
			public const int hs__action_view_search = 2131034233;
			
			// aapt resource value: 0x7f05007a
			public const int hs__badge_layout = 2131034234;
			
			// aapt resource value: 0x7f05007b
			public const int hs__campaign_action_view_search = 2131034235;
			
			// aapt resource value: 0x7f05007c
			public const int hs__campaign_detail_fragment = 2131034236;
			
			// aapt resource value: 0x7f05007d
			public const int hs__campaign_expired_message_view = 2131034237;
			
			// aapt resource value: 0x7f05007e
			public const int hs__campaign_inbox_fragment = 2131034238;
			
			// aapt resource value: 0x7f05007f
			public const int hs__campaign_list_fragment = 2131034239;
			
			// aapt resource value: 0x7f050080
			public const int hs__campaign_parent_activity = 2131034240;
			
			// aapt resource value: 0x7f050081
			public const int hs__campaign_recycler_view_item = 2131034241;
			
			// aapt resource value: 0x7f050082
			public const int hs__conversation_fragment = 2131034242;
			
			// aapt resource value: 0x7f050083
			public const int hs__conversation_info_fragment = 2131034243;
			
			// aapt resource value: 0x7f050084
			public const int hs__conversation_info_layout = 2131034244;
			
			// aapt resource value: 0x7f050085
			public const int hs__conversation_layout = 2131034245;
			
			// aapt resource value: 0x7f050086
			public const int hs__csat_dialog = 2131034246;
			
			// aapt resource value: 0x7f050087
			public const int hs__csat_holder = 2131034247;
			
			// aapt resource value: 0x7f050088
			public const int hs__csat_view = 2131034248;
			
			// aapt resource value: 0x7f050089
			public const int hs__dynamic_form_fragment = 2131034249;
			
			// aapt resource value: 0x7f05008a
			public const int hs__faq_flow_fragment = 2131034250;
			
			// aapt resource value: 0x7f05008b
			public const int hs__faq_fragment = 2131034251;
			
			// aapt resource value: 0x7f05008c
			public const int hs__issue_archival_message_view_holder = 2131034252;
			
			// aapt resource value: 0x7f05008d
			public const int hs__local_msg_request_screenshot = 2131034253;
			
			// aapt resource value: 0x7f05008e
			public const int hs__messages_list_footer = 2131034254;
			
			// aapt resource value: 0x7f05008f
			public const int hs__msg_agent_typing = 2131034255;
			
			// aapt resource value: 0x7f050090
			public const int hs__msg_attachment_generic = 2131034256;
			
			// aapt resource value: 0x7f050091
			public const int hs__msg_attachment_image = 2131034257;
			
			// aapt resource value: 0x7f050092
			public const int hs__msg_request_screenshot = 2131034258;
			
			// aapt resource value: 0x7f050093
			public const int hs__msg_review_accepted = 2131034259;
			
			// aapt resource value: 0x7f050094
			public const int hs__msg_review_request = 2131034260;
			
			// aapt resource value: 0x7f050095
			public const int hs__msg_screenshot_status = 2131034261;
			
			// aapt resource value: 0x7f050096
			public const int hs__msg_txt_admin = 2131034262;
			
			// aapt resource value: 0x7f050097
			public const int hs__msg_txt_user = 2131034263;
			
			// aapt resource value: 0x7f050098
			public const int hs__new_conversation_fragment = 2131034264;
			
			// aapt resource value: 0x7f050099
			public const int hs__new_conversation_layout = 2131034265;
			
			// aapt resource value: 0x7f05009a
			public const int hs__parent_activity = 2131034266;
			
			// aapt resource value: 0x7f05009b
			public const int hs__question_list_fragment = 2131034267;
			
			// aapt resource value: 0x7f05009c
			public const int hs__screenshot_preview_fragment = 2131034268;
			
			// aapt resource value: 0x7f05009d
			public const int hs__screenshot_preview_layout = 2131034269;
			
			// aapt resource value: 0x7f05009e
			public const int hs__search_fragment = 2131034270;
			
			// aapt resource value: 0x7f05009f
			public const int hs__search_list_footer = 2131034271;
			
			// aapt resource value: 0x7f0500a0
			public const int hs__search_result_footer = 2131034272;
			
			// aapt resource value: 0x7f0500a1
			public const int hs__search_result_fragment = 2131034273;
			
			// aapt resource value: 0x7f0500a2
			public const int hs__search_result_header = 2131034274;
			
			// aapt resource value: 0x7f0500a3
			public const int hs__search_result_layout = 2131034275;
			
			// aapt resource value: 0x7f0500a4
			public const int hs__section_list_fragment = 2131034276;
			
			// aapt resource value: 0x7f0500a5
			public const int hs__section_pager_fragment = 2131034277;
			
			// aapt resource value: 0x7f0500a6
			public const int hs__simple_list_item_1 = 2131034278;
			
			// aapt resource value: 0x7f0500a7
			public const int hs__single_question_fragment = 2131034279;
			
			// aapt resource value: 0x7f0500a8
			public const int hs__single_question_layout_with_cardview = 2131034280;
			
			// aapt resource value: 0x7f0500a9
			public const int hs__support_fragment = 2131034281;
			
			// aapt resource value: 0x7f0500aa
			public const int hs_simple_recycler_view_item = 2131034282;
			
			// aapt resource value: 0x7f0500ab
			public const int intercept_suggestion_layout = 2131034283;
			
			// aapt resource value: 0x7f0500ac
			public const int list_item_activity_feed_cell = 2131034284;
			
			// aapt resource value: 0x7f0500ad
			public const int list_item_blocked_user_cell = 2131034285;
			
			// aapt resource value: 0x7f0500ae
			public const int list_item_comment_cell = 2131034286;
			
			// aapt resource value: 0x7f0500af
			public const int list_item_feed_user = 2131034287;
			
			// aapt resource value: 0x7f0500b0
			public const int list_item_find_friends_cell = 2131034288;
			
			// aapt resource value: 0x7f0500b1
			public const int list_item_header = 2131034289;
			
			// aapt resource value: 0x7f0500b2
			public const int list_item_load_more_cell = 2131034290;
			
			// aapt resource value: 0x7f0500b3
			public const int list_item_shop_cell = 2131034291;
			
			// aapt resource value: 0x7f0500b4
			public const int list_item_shop_header = 2131034292;
			
			// aapt resource value: 0x7f0500b5
			public const int list_item_song_cell_01 = 2131034293;
			
			// aapt resource value: 0x7f0500b6
			public const int list_item_song_cell_02 = 2131034294;
			
			// aapt resource value: 0x7f0500b7
			public const int list_item_song_cell_03 = 2131034295;
			
			// aapt resource value: 0x7f0500b8
			public const int list_item_video_cell = 2131034296;
			
			// aapt resource value: 0x7f0500b9
			public const int messenger_button_send_blue_large = 2131034297;
			
			// aapt resource value: 0x7f0500ba
			public const int messenger_button_send_blue_round = 2131034298;
			
			// aapt resource value: 0x7f0500bb
			public const int messenger_button_send_blue_small = 2131034299;
			
			// aapt resource value: 0x7f0500bc
			public const int messenger_button_send_white_large = 2131034300;
			
			// aapt resource value: 0x7f0500bd
			public const int messenger_button_send_white_round = 2131034301;
			
			// aapt resource value: 0x7f0500be
			public const int messenger_button_send_white_small = 2131034302;
			
			// aapt resource value: 0x7f0500bf
			public const int mr_cast_dialog = 2131034303;
			
			// aapt resource value: 0x7f0500c0
			public const int mr_cast_group_item = 2131034304;
			
			// aapt resource value: 0x7f0500c1
			public const int mr_cast_group_volume_item = 2131034305;
			
			// aapt resource value: 0x7f0500c2
			public const int mr_cast_media_metadata = 2131034306;
			
			// aapt resource value: 0x7f0500c3
			public const int mr_cast_route_item = 2131034307;
			
			// aapt resource value: 0x7f0500c4
			public const int mr_chooser_dialog = 2131034308;
			
			// aapt resource value: 0x7f0500c5
			public const int mr_chooser_list_item = 2131034309;
			
			// aapt resource value: 0x7f0500c6
			public const int mr_controller_material_dialog_b = 2131034310;
			
			// aapt resource value: 0x7f0500c7
			public const int mr_controller_volume_item = 2131034311;
			
			// aapt resource value: 0x7f0500c8
			public const int mr_dialog_header_item = 2131034312;
			
			// aapt resource value: 0x7f0500c9
			public const int mr_picker_dialog = 2131034313;
			
			// aapt resource value: 0x7f0500ca
			public const int mr_picker_route_item = 2131034314;
			
			// aapt resource value: 0x7f0500cb
			public const int mr_playback_control = 2131034315;
			
			// aapt resource value: 0x7f0500cc
			public const int mr_volume_control = 2131034316;
			
			// aapt resource value: 0x7f0500cd
			public const int mtrl_layout_snackbar = 2131034317;
			
			// aapt resource value: 0x7f0500ce
			public const int mtrl_layout_snackbar_include = 2131034318;
			
			// aapt resource value: 0x7f0500cf
			public const int notification_action = 2131034319;
			
			// aapt resource value: 0x7f0500d0
			public const int notification_action_tombstone = 2131034320;
			
			// aapt resource value: 0x7f0500d1
			public const int notification_media_action = 2131034321;
			
			// aapt resource value: 0x7f0500d2
			public const int notification_media_cancel_action = 2131034322;
			
			// aapt resource value: 0x7f0500d3
			public const int notification_template_big_media = 2131034323;
			
			// aapt resource value: 0x7f0500d4
			public const int notification_template_big_media_custom = 2131034324;
			
			// aapt resource value: 0x7f0500d5
			public const int notification_template_big_media_narrow = 2131034325;
			
			// aapt resource value: 0x7f0500d6
			public const int notification_template_big_media_narrow_custom = 2131034326;
			
			// aapt resource value: 0x7f0500d7
			public const int notification_template_custom_big = 2131034327;
			
			// aapt resource value: 0x7f0500d8
			public const int notification_template_icon_group = 2131034328;
			
			// aapt resource value: 0x7f0500d9
			public const int notification_template_lines_media = 2131034329;
			
			// aapt resource value: 0x7f0500da
			public const int notification_template_media = 2131034330;
			
			// aapt resource value: 0x7f0500db
			public const int notification_template_media_custom = 2131034331;
			
			// aapt resource value: 0x7f0500dc
			public const int notification_template_part_chronometer = 2131034332;
			
			// aapt resource value: 0x7f0500dd
			public const int notification_template_part_time = 2131034333;
			
			// aapt resource value: 0x7f0500de
			public const int profile_menu_item = 2131034334;
			
			// aapt resource value: 0x7f0500df
			public const int reusable_camera_mode = 2131034335;
			
			// aapt resource value: 0x7f0500e0
			public const int reusable_explore_grid_cell = 2131034336;
			
			// aapt resource value: 0x7f0500e1
			public const int reusable_friends_list_header = 2131034337;
			
			// aapt resource value: 0x7f0500e2
			public const int reusable_onboarding_permission_header_section = 2131034338;
			
			// aapt resource value: 0x7f0500e3
			public const int reusable_permission_bottom_section = 2131034339;
			
			// aapt resource value: 0x7f0500e4
			public const int reusable_social_login_buttons = 2131034340;
			
			// aapt resource value: 0x7f0500e5
			public const int reusable_song_cell_album_art = 2131034341;
			
			// aapt resource value: 0x7f0500e6
			public const int reusable_song_cell_album_art_composition = 2131034342;
			
			// aapt resource value: 0x7f0500e7
			public const int reusable_song_cell_info_01 = 2131034343;
			
			// aapt resource value: 0x7f0500e8
			public const int reusable_song_cell_info_01_composition = 2131034344;
			
			// aapt resource value: 0x7f0500e9
			public const int reusable_song_cell_info_02 = 2131034345;
			
			// aapt resource value: 0x7f0500ea
			public const int reusable_song_cell_info_02_composition = 2131034346;
			
			// aapt resource value: 0x7f0500eb
			public const int reusable_song_cell_info_03 = 2131034347;
			
			// aapt resource value: 0x7f0500ec
			public const int reusable_song_cell_info_03_composition = 2131034348;
			
			// aapt resource value: 0x7f0500ed
			public const int select_dialog_item_material = 2131034349;
			
			// aapt resource value: 0x7f0500ee
			public const int select_dialog_multichoice_material = 2131034350;
			
			// aapt resource value: 0x7f0500ef
			public const int select_dialog_singlechoice_material = 2131034351;
			
			// aapt resource value: 0x7f0500f0
			public const int share_screen_ditty_export_view = 2131034352;
			
			// aapt resource value: 0x7f0500f1
			public const int share_screen_ditty_hashtag_view = 2131034353;
			
			// aapt resource value: 0x7f0500f2
			public const int share_screen_ditty_view = 2131034354;
			
			// aapt resource value: 0x7f0500f3
			public const int share_screen_enter_caption_view = 2131034355;
			
			// aapt resource value: 0x7f0500f4
			public const int share_screen_section_title_view = 2131034356;
			
			// aapt resource value: 0x7f0500f5
			public const int share_screen_share_button = 2131034357;
			
			// aapt resource value: 0x7f0500f6
			public const int share_screen_share_option_view = 2131034358;
			
			// aapt resource value: 0x7f0500f7
			public const int share_screen_togglable_option_view = 2131034359;
			
			// aapt resource value: 0x7f0500f8
			public const int song_list_bottom_sheet = 2131034360;
			
			// aapt resource value: 0x7f0500f9
			public const int support_simple_spinner_dropdown_item = 2131034361;
			
			// aapt resource value: 0x7f0500fa
			public const int view_activity_count = 2131034362;
			
			// aapt resource value: 0x7f0500fb
			public const int view_best_of_the_best_videos = 2131034363;
			
			// aapt resource value: 0x7f0500fc
			public const int view_camera_mode_selector = 2131034364;
			
			// aapt resource value: 0x7f0500fd
			public const int view_caption_textview_focused = 2131034365;
			
			// aapt resource value: 0x7f0500fe
			public const int view_circle_image_button = 2131034366;
			
			// aapt resource value: 0x7f0500ff
			public const int view_composition_bottom_section = 2131034367;
			
			// aapt resource value: 0x7f050100
			public const int view_composition_song_cell = 2131034368;
			
			// aapt resource value: 0x7f050101
			public const int view_ctg_button = 2131034369;
			
			// aapt resource value: 0x7f050102
			public const int view_dialog_exporting = 2131034370;
			
			// aapt resource value: 0x7f050103
			public const int view_dialog_window = 2131034371;
			
			// aapt resource value: 0x7f050104
			public const int view_ditty_button = 2131034372;
			
			// aapt resource value: 0x7f050105
			public const int view_ditty_custom_edittext = 2131034373;
			
			// aapt resource value: 0x7f050106
			public const int view_ditty_feed_footer = 2131034374;
			
			// aapt resource value: 0x7f050107
			public const int view_ditty_feed_header = 2131034375;
			
			// aapt resource value: 0x7f050108
			public const int view_ditty_search = 2131034376;
			
			// aapt resource value: 0x7f050109
			public const int view_ditty_user_info_cell = 2131034377;
			
			// aapt resource value: 0x7f05010a
			public const int view_editprofile_circleImage_button = 2131034378;
			
			// aapt resource value: 0x7f05010b
			public const int view_empty_feed = 2131034379;
			
			// aapt resource value: 0x7f05010c
			public const int view_enhance_cleanspeak = 2131034380;
			
			// aapt resource value: 0x7f05010d
			public const int view_enhance_edit_text_button = 2131034381;
			
			// aapt resource value: 0x7f05010e
			public const int view_enhance_tutorial = 2131034382;
			
			// aapt resource value: 0x7f05010f
			public const int view_fetching_ditty_loading = 2131034383;
			
			// aapt resource value: 0x7f050110
			public const int view_filter_share_captionwithButtons = 2131034384;
			
			// aapt resource value: 0x7f050111
			public const int view_gif_grid_cell = 2131034385;
			
			// aapt resource value: 0x7f050112
			public const int view_gif_picker_ctg_scroll_view = 2131034386;
			
			// aapt resource value: 0x7f050113
			public const int view_gif_picker_grid_header = 2131034387;
			
			// aapt resource value: 0x7f050114
			public const int view_guest_signup_cell = 2131034388;
			
			// aapt resource value: 0x7f050115
			public const int view_guestpage_body = 2131034389;
			
			// aapt resource value: 0x7f050116
			public const int view_guestviewpage_header = 2131034390;
			
			// aapt resource value: 0x7f050117
			public const int view_hashtag_grid_cell = 2131034391;
			
			// aapt resource value: 0x7f050118
			public const int view_hashtag_list_cell = 2131034392;
			
			// aapt resource value: 0x7f050119
			public const int view_hashtag_search_list_cell = 2131034393;
			
			// aapt resource value: 0x7f05011a
			public const int view_loading_block = 2131034394;
			
			// aapt resource value: 0x7f05011b
			public const int view_loading_overlay = 2131034395;
			
			// aapt resource value: 0x7f05011c
			public const int view_loading_search = 2131034396;
			
			// aapt resource value: 0x7f05011d
			public const int view_main_feed_header = 2131034397;
			
			// aapt resource value: 0x7f05011e
			public const int view_main_search_home = 2131034398;
			
			// aapt resource value: 0x7f05011f
			public const int view_member_profile_header = 2131034399;
			
			// aapt resource value: 0x7f050120
			public const int view_music_marquee_view = 2131034400;
			
			// aapt resource value: 0x7f050121
			public const int view_new_dittys_toast = 2131034401;
			
			// aapt resource value: 0x7f050122
			public const int view_next_button = 2131034402;
			
			// aapt resource value: 0x7f050123
			public const int view_no_connection = 2131034403;
			
			// aapt resource value: 0x7f050124
			public const int view_notification_message_item = 2131034404;
			
			// aapt resource value: 0x7f050125
			public const int view_notification_options = 2131034405;
			
			// aapt resource value: 0x7f050126
			public const int view_notifications_group_title = 2131034406;
			
			// aapt resource value: 0x7f050127
			public const int view_notifications_item = 2131034407;
			
			// aapt resource value: 0x7f050128
			public const int view_onboarding_contacts_connect_main_view = 2131034408;
			
			// aapt resource value: 0x7f050129
			public const int view_pager_dots = 2131034409;
			
			// aapt resource value: 0x7f05012a
			public const int view_post_uploading_feed = 2131034410;
			
			// aapt resource value: 0x7f05012b
			public const int view_profile_user_info_list_cell = 2131034411;
			
			// aapt resource value: 0x7f05012c
			public const int view_purchase_bar = 2131034412;
			
			// aapt resource value: 0x7f05012d
			public const int view_reported_blocked = 2131034413;
			
			// aapt resource value: 0x7f05012e
			public const int view_settings_group_title = 2131034414;
			
			// aapt resource value: 0x7f05012f
			public const int view_settings_item = 2131034415;
			
			// aapt resource value: 0x7f050130
			public const int view_share_bottom_sheet = 2131034416;
			
			// aapt resource value: 0x7f050131
			public const int view_share_button = 2131034417;
			
			// aapt resource value: 0x7f050132
			public const int view_share_ditty = 2131034418;
			
			// aapt resource value: 0x7f050133
			public const int view_shutdown_upsell_view = 2131034419;
			
			// aapt resource value: 0x7f050134
			public const int view_tab_indicator = 2131034420;
			
			// aapt resource value: 0x7f050135
			public const int view_tabbed_view_pager = 2131034421;
			
			// aapt resource value: 0x7f050136
			public const int view_tooltip_swipe_filters = 2131034422;
			
			// aapt resource value: 0x7f050137
			public const int view_uploading_feed_cell = 2131034423;
			
			// aapt resource value: 0x7f050138
			public const int view_user_info_cell = 2131034424;
			
			// aapt resource value: 0x7f050139
			public const int view_username_edittext = 2131034425;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f130000
			public const int activity_find_friends = 2131951616;
			
			// aapt resource value: 0x7f130001
			public const int activity_menu = 2131951617;
			
			// aapt resource value: 0x7f130002
			public const int bottom_navigation_main = 2131951618;
			
			// aapt resource value: 0x7f130003
			public const int bundles_toolbar = 2131951619;
			
			// aapt resource value: 0x7f130004
			public const int hs__campaign_list_item_menu = 2131951620;
			
			// aapt resource value: 0x7f130005
			public const int hs__campaign_list_menu = 2131951621;
			
			// aapt resource value: 0x7f130006
			public const int hs__support_fragment = 2131951622;
			
			// aapt resource value: 0x7f130007
			public const int main_feed_menu = 2131951623;
			
			// aapt resource value: 0x7f130008
			public const int my_profile_menu = 2131951624;
			
			// aapt resource value: 0x7f130009
			public const int SearchBar = 2131951625;
			
			// aapt resource value: 0x7f13000a
			public const int song_home_toolbar = 2131951626;
			
			// aapt resource value: 0x7f13000b
			public const int user_profile_feed_menu = 2131951627;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f030000
			public const int app_icon = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int app_icon_round = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int buy_more_songs_banner = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int by_evvitec = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int carrot = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int delete_icon = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int ditty_logo = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int ditty_logo_upsell = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int ditty_notification_icon = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int down_arrow = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int edit_icon = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int featured_star = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int featured_star_borderless = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int featured_star_small = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int full_size_find_friends_b_g = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int horizontal_lockup = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int horizontal_lockup_gradient = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int ic_add_white_24dp = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int ic_launcher_background = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int ic_launcher_foreground = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int icon_play_count = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int icon_reditty_count = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int icon_reditty_selected = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int leigh = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int leigh_profile_on_boarding = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int leigh_profile_on_boarding_tab = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int leigh_tab = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int like_count_icon = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int more_icon = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int pack_banner_fortnite = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int pack_banner_hottest = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int pack_banner_meme = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int placeholderDitty = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int powered_by_giphy = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int poweredby_giphy_white_vert_text = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int profanity_small = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int redittyd_icon_small = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int send_active = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int send_disabled = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int shadow_bar = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int text_2_gif_image = 2130903080;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class Plurals {
			
			// aapt resource value: 0x7f120000
			public const int hs__csat_rating_value = 2131886080;
			
			// aapt resource value: 0x7f120001
			public const int hs__notification_content_title = 2131886081;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
		
		public partial class Raw {
			
			// aapt resource value: 0x7f0a0000
			public const int Blurred_thumb = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int OnboardingVideo01 = 2131361793;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
	}
}
#pragma warning restore 1591
