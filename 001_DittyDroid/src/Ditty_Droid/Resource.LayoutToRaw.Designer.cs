#pragma warning disable 1591

namespace Ditty_Droid
{
	public partial class Resource
	{
        
		public partial class Layout
		{
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_title_item = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_container = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_bar_view_list_nav_layout = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_menu_item_layout = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_action_menu_layout = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_action_mode_bar = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_action_mode_close_item_material = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_activity_chooser_view = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_activity_chooser_view_list_item = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_alert_dialog_button_bar_material = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int abc_alert_dialog_material = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int abc_dialog_title_material = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int abc_expanded_menu_layout = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int abc_list_menu_item_checkbox = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int abc_list_menu_item_icon = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int abc_list_menu_item_layout = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int abc_list_menu_item_radio = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int abc_popup_menu_header_item_layout = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int abc_popup_menu_item_layout = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int abc_screen_content_include = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int abc_screen_simple = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int abc_screen_simple_overlay_action_mode = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int abc_screen_toolbar = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int abc_search_dropdown_item_icons_2line = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int abc_search_view = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int abc_select_dialog_material = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int activity_composition = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int activity_dittymember_profile = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int activity_edit_profile = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int activity_email_signin = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int activity_email_signup = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int activity_enhance = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int activity_find_friends_home = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int activity_followers = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int activity_following = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int activity_guest_login_upsell = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int activity_likes = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int activity_main_feed = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int activity_onboarding = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int activity_password_reset = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int activity_profile_feed = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int activity_profilepic_layout = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int activity_setting_account_blocked_users = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int activity_setting_account_content_filter = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int activity_setting_account_mobile_number = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int activity_settings = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int activity_settings_account_email = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int activity_settings_MyAccount = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int activity_share = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int activity_share_plus_caption = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int activity_share_upsell = 2130968626;
			
			// aapt resource value: 0x7f040033
			public const int activity_shop = 2130968627;
			
			// aapt resource value: 0x7f040034
			public const int activity_single_dittyview = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int activity_song_bundle = 2130968629;
			
			// aapt resource value: 0x7f040036
			public const int activity_song_category = 2130968630;
			
			// aapt resource value: 0x7f040037
			public const int activity_song_home = 2130968631;
			
			// aapt resource value: 0x7f040038
			public const int bundle_bottom_sheet = 2130968632;
			
			// aapt resource value: 0x7f040039
			public const int com_facebook_activity_layout = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public const int com_facebook_device_auth_dialog_fragment = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int com_facebook_login_fragment = 2130968635;
			
			// aapt resource value: 0x7f04003c
			public const int com_facebook_tooltip_bubble = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int contacts_invite_popup = 2130968637;
			
			// aapt resource value: 0x7f04003e
			public const int design_bottom_sheet_dialog = 2130968638;
			
			// aapt resource value: 0x7f04003f
			public const int design_layout_snackbar = 2130968639;
			
			// aapt resource value: 0x7f040040
			public const int design_layout_snackbar_include = 2130968640;
			
			// aapt resource value: 0x7f040041
			public const int design_layout_tab_icon = 2130968641;
			
			// aapt resource value: 0x7f040042
			public const int design_layout_tab_text = 2130968642;
			
			// aapt resource value: 0x7f040043
			public const int design_menu_item_action_area = 2130968643;
			
			// aapt resource value: 0x7f040044
			public const int design_navigation_item = 2130968644;
			
			// aapt resource value: 0x7f040045
			public const int design_navigation_item_header = 2130968645;
			
			// aapt resource value: 0x7f040046
			public const int design_navigation_item_separator = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int design_navigation_item_subheader = 2130968647;
			
			// aapt resource value: 0x7f040048
			public const int design_navigation_menu = 2130968648;
			
			// aapt resource value: 0x7f040049
			public const int design_navigation_menu_item = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public const int design_text_input_password_icon = 2130968650;
			
			// aapt resource value: 0x7f04004b
			public const int email_clicked_popup_view = 2130968651;
			
			// aapt resource value: 0x7f04004c
			public const int exo_playback_control_view = 2130968652;
			
			// aapt resource value: 0x7f04004d
			public const int exo_simple_player_view = 2130968653;
			
			// aapt resource value: 0x7f04004e
			public const int find_friends_invite_clicked_popup_view = 2130968654;
			
			// aapt resource value: 0x7f04004f
			public const int fragment_activity_feed = 2130968655;
			
			// aapt resource value: 0x7f040050
			public const int fragment_contacts_friends = 2130968656;
			
			// aapt resource value: 0x7f040051
			public const int fragment_ditty_friends = 2130968657;
			
			// aapt resource value: 0x7f040052
			public const int fragment_enhance_giphy = 2130968658;
			
			// aapt resource value: 0x7f040053
			public const int fragment_enhance_record = 2130968659;
			
			// aapt resource value: 0x7f040054
			public const int fragment_enhance_videos = 2130968660;
			
			// aapt resource value: 0x7f040055
			public const int fragment_facebook_friends = 2130968661;
			
			// aapt resource value: 0x7f040056
			public const int fragment_main_feed = 2130968662;
			
			// aapt resource value: 0x7f040057
			public const int fragment_onboarding_page_01 = 2130968663;
			
			// aapt resource value: 0x7f040058
			public const int fragment_onboarding_page_02 = 2130968664;
			
			// aapt resource value: 0x7f040059
			public const int fragment_onboarding_page_04 = 2130968665;
			
			// aapt resource value: 0x7f04005a
			public const int fragment_onbording_loginpage_04 = 2130968666;
			
			// aapt resource value: 0x7f04005b
			public const int fragment_profile_home = 2130968667;
			
			// aapt resource value: 0x7f04005c
			public const int fragment_slut = 2130968668;
			
			// aapt resource value: 0x7f04005d
			public const int fragment_song_home_explore = 2130968669;
			
			// aapt resource value: 0x7f04005e
			public const int fragment_song_home_hottest = 2130968670;
			
			// aapt resource value: 0x7f04005f
			public const int fragment_song_home_my_songs = 2130968671;
			
			// aapt resource value: 0x7f040060
			public const int fragment_twitter_friends = 2130968672;
			
			// aapt resource value: 0x7f040061
			public const int hottest_list_song_banner = 2130968673;
			
			// aapt resource value: 0x7f040062
			public const int hs__action_view_search = 2130968674;
			
			// aapt resource value: 0x7f040063
			public const int hs__admin_rar = 2130968675;
			
			// aapt resource value: 0x7f040064
			public const int hs__admin_txt = 2130968676;
			
			// aapt resource value: 0x7f040065
			public const int hs__badge_layout = 2130968677;
			
			// aapt resource value: 0x7f040066
			public const int hs__campaign_action_view_search = 2130968678;
			
			// aapt resource value: 0x7f040067
			public const int hs__campaign_detail_fragment = 2130968679;
			
			// aapt resource value: 0x7f040068
			public const int hs__campaign_expired_message_view = 2130968680;
			
			// aapt resource value: 0x7f040069
			public const int hs__campaign_inbox_fragment = 2130968681;
			
			// aapt resource value: 0x7f04006a
			public const int hs__campaign_list_fragment = 2130968682;
			
			// aapt resource value: 0x7f04006b
			public const int hs__campaign_parent_activity = 2130968683;
			
			// aapt resource value: 0x7f04006c
			public const int hs__campaign_recycler_view_item = 2130968684;
			
			// aapt resource value: 0x7f04006d
			public const int hs__conversation_flow_fragment = 2130968685;
			
			// aapt resource value: 0x7f04006e
			public const int hs__conversation_fragment = 2130968686;
			
			// aapt resource value: 0x7f04006f
			public const int hs__csat_dialog = 2130968687;
			
			// aapt resource value: 0x7f040070
			public const int hs__csat_holder = 2130968688;
			
			// aapt resource value: 0x7f040071
			public const int hs__csat_view = 2130968689;
			
			// aapt resource value: 0x7f040072
			public const int hs__dynamic_form_fragment = 2130968690;
			
			// aapt resource value: 0x7f040073
			public const int hs__faq_flow_fragment = 2130968691;
			
			// aapt resource value: 0x7f040074
			public const int hs__faq_fragment = 2130968692;
			
			// aapt resource value: 0x7f040075
			public const int hs__issue_archival_message_view_holder = 2130968693;
			
			// aapt resource value: 0x7f040076
			public const int hs__local_msg_request_screenshot = 2130968694;
			
			// aapt resource value: 0x7f040077
			public const int hs__messages_fragment = 2130968695;
			
			// aapt resource value: 0x7f040078
			public const int hs__messages_list_footer = 2130968696;
			
			// aapt resource value: 0x7f040079
			public const int hs__mobile_txt = 2130968697;
			
			// aapt resource value: 0x7f04007a
			public const int hs__msg_attachment_generic = 2130968698;
			
			// aapt resource value: 0x7f04007b
			public const int hs__msg_attachment_image = 2130968699;
			
			// aapt resource value: 0x7f04007c
			public const int hs__msg_chat_out_of_business_hours = 2130968700;
			
			// aapt resource value: 0x7f04007d
			public const int hs__msg_confirmation_box = 2130968701;
			
			// aapt resource value: 0x7f04007e
			public const int hs__msg_confirmation_status = 2130968702;
			
			// aapt resource value: 0x7f04007f
			public const int hs__msg_request_screenshot = 2130968703;
			
			// aapt resource value: 0x7f040080
			public const int hs__msg_review_accepted = 2130968704;
			
			// aapt resource value: 0x7f040081
			public const int hs__msg_review_request = 2130968705;
			
			// aapt resource value: 0x7f040082
			public const int hs__msg_screenshot_status = 2130968706;
			
			// aapt resource value: 0x7f040083
			public const int hs__msg_txt_admin = 2130968707;
			
			// aapt resource value: 0x7f040084
			public const int hs__msg_txt_user = 2130968708;
			
			// aapt resource value: 0x7f040085
			public const int hs__new_conversation_frag = 2130968709;
			
			// aapt resource value: 0x7f040086
			public const int hs__new_conversation_fragment = 2130968710;
			
			// aapt resource value: 0x7f040087
			public const int hs__parent_activity = 2130968711;
			
			// aapt resource value: 0x7f040088
			public const int hs__question_list_fragment = 2130968712;
			
			// aapt resource value: 0x7f040089
			public const int hs__screenshot_preview_fragment = 2130968713;
			
			// aapt resource value: 0x7f04008a
			public const int hs__search_fragment = 2130968714;
			
			// aapt resource value: 0x7f04008b
			public const int hs__search_list_footer = 2130968715;
			
			// aapt resource value: 0x7f04008c
			public const int hs__search_result_footer = 2130968716;
			
			// aapt resource value: 0x7f04008d
			public const int hs__search_result_fragment = 2130968717;
			
			// aapt resource value: 0x7f04008e
			public const int hs__search_result_header = 2130968718;
			
			// aapt resource value: 0x7f04008f
			public const int hs__section_list_fragment = 2130968719;
			
			// aapt resource value: 0x7f040090
			public const int hs__section_pager_fragment = 2130968720;
			
			// aapt resource value: 0x7f040091
			public const int hs__simple_list_item_1 = 2130968721;
			
			// aapt resource value: 0x7f040092
			public const int hs__single_question_fragment = 2130968722;
			
			// aapt resource value: 0x7f040093
			public const int hs__support_fragment = 2130968723;
			
			// aapt resource value: 0x7f040094
			public const int hs_simple_recycler_view_item = 2130968724;
			
			// aapt resource value: 0x7f040095
			public const int intercept_suggestion_layout = 2130968725;
			
			// aapt resource value: 0x7f040096
			public const int list_item_activity_feed_cell = 2130968726;
			
			// aapt resource value: 0x7f040097
			public const int list_item_blocked_user_cell = 2130968727;
			
			// aapt resource value: 0x7f040098
			public const int list_item_feed = 2130968728;
			
			// aapt resource value: 0x7f040099
			public const int list_item_feed_user = 2130968729;
			
			// aapt resource value: 0x7f04009a
			public const int list_item_find_friends_cell = 2130968730;
			
			// aapt resource value: 0x7f04009b
			public const int list_item_header = 2130968731;
			
			// aapt resource value: 0x7f04009c
			public const int list_item_shop_cell = 2130968732;
			
			// aapt resource value: 0x7f04009d
			public const int list_item_shop_header = 2130968733;
			
			// aapt resource value: 0x7f04009e
			public const int list_item_song_cell_01 = 2130968734;
			
			// aapt resource value: 0x7f04009f
			public const int list_item_song_cell_02 = 2130968735;
			
			// aapt resource value: 0x7f0400a0
			public const int list_item_song_cell_03 = 2130968736;
			
			// aapt resource value: 0x7f0400a1
			public const int list_item_video_cell = 2130968737;
			
			// aapt resource value: 0x7f0400a2
			public const int messenger_button_send_blue_large = 2130968738;
			
			// aapt resource value: 0x7f0400a3
			public const int messenger_button_send_blue_round = 2130968739;
			
			// aapt resource value: 0x7f0400a4
			public const int messenger_button_send_blue_small = 2130968740;
			
			// aapt resource value: 0x7f0400a5
			public const int messenger_button_send_white_large = 2130968741;
			
			// aapt resource value: 0x7f0400a6
			public const int messenger_button_send_white_round = 2130968742;
			
			// aapt resource value: 0x7f0400a7
			public const int messenger_button_send_white_small = 2130968743;
			
			// aapt resource value: 0x7f0400a8
			public const int mr_chooser_dialog = 2130968744;
			
			// aapt resource value: 0x7f0400a9
			public const int mr_chooser_list_item = 2130968745;
			
			// aapt resource value: 0x7f0400aa
			public const int mr_controller_material_dialog_b = 2130968746;
			
			// aapt resource value: 0x7f0400ab
			public const int mr_controller_volume_item = 2130968747;
			
			// aapt resource value: 0x7f0400ac
			public const int mr_playback_control = 2130968748;
			
			// aapt resource value: 0x7f0400ad
			public const int mr_volume_control = 2130968749;
			
			// aapt resource value: 0x7f0400ae
			public const int notification_media_action = 2130968750;
			
			// aapt resource value: 0x7f0400af
			public const int notification_media_cancel_action = 2130968751;
			
			// aapt resource value: 0x7f0400b0
			public const int notification_template_big_media = 2130968752;
			
			// aapt resource value: 0x7f0400b1
			public const int notification_template_big_media_narrow = 2130968753;
			
			// aapt resource value: 0x7f0400b2
			public const int notification_template_lines = 2130968754;
			
			// aapt resource value: 0x7f0400b3
			public const int notification_template_media = 2130968755;
			
			// aapt resource value: 0x7f0400b4
			public const int notification_template_part_chronometer = 2130968756;
			
			// aapt resource value: 0x7f0400b5
			public const int notification_template_part_time = 2130968757;
			
			// aapt resource value: 0x7f0400b6
			public const int profile_menu_item = 2130968758;
			
			// aapt resource value: 0x7f0400b7
			public const int reusable_camera_mode = 2130968759;
			
			// aapt resource value: 0x7f0400b8
			public const int reusable_explore_grid_cell = 2130968760;
			
			// aapt resource value: 0x7f0400b9
			public const int reusable_friends_list_header = 2130968761;
			
			// aapt resource value: 0x7f0400ba
			public const int reusable_onboarding_permission_header_section = 2130968762;
			
			// aapt resource value: 0x7f0400bb
			public const int reusable_permission_bottom_section = 2130968763;
			
			// aapt resource value: 0x7f0400bc
			public const int reusable_social_login_buttons = 2130968764;
			
			// aapt resource value: 0x7f0400bd
			public const int reusable_song_cell_album_art = 2130968765;
			
			// aapt resource value: 0x7f0400be
			public const int reusable_song_cell_album_art_composition = 2130968766;
			
			// aapt resource value: 0x7f0400bf
			public const int reusable_song_cell_info_01 = 2130968767;
			
			// aapt resource value: 0x7f0400c0
			public const int reusable_song_cell_info_01_composition = 2130968768;
			
			// aapt resource value: 0x7f0400c1
			public const int reusable_song_cell_info_02 = 2130968769;
			
			// aapt resource value: 0x7f0400c2
			public const int reusable_song_cell_info_02_composition = 2130968770;
			
			// aapt resource value: 0x7f0400c3
			public const int reusable_song_cell_info_03 = 2130968771;
			
			// aapt resource value: 0x7f0400c4
			public const int reusable_song_cell_info_03_composition = 2130968772;
			
			// aapt resource value: 0x7f0400c5
			public const int select_dialog_item_material = 2130968773;
			
			// aapt resource value: 0x7f0400c6
			public const int select_dialog_multichoice_material = 2130968774;
			
			// aapt resource value: 0x7f0400c7
			public const int select_dialog_singlechoice_material = 2130968775;
			
			// aapt resource value: 0x7f0400c8
			public const int song_list_bottom_sheet = 2130968776;
			
			// aapt resource value: 0x7f0400c9
			public const int support_simple_spinner_dropdown_item = 2130968777;
			
			// aapt resource value: 0x7f0400ca
			public const int view_activity_count = 2130968778;
			
			// aapt resource value: 0x7f0400cb
			public const int view_button_add_gifs = 2130968779;
			
			// aapt resource value: 0x7f0400cc
			public const int view_camera_mode_selector = 2130968780;
			
			// aapt resource value: 0x7f0400cd
			public const int view_caption_textview_focused = 2130968781;
			
			// aapt resource value: 0x7f0400ce
			public const int view_circle_image_button = 2130968782;
			
			// aapt resource value: 0x7f0400cf
			public const int view_composition_bottom_section = 2130968783;
			
			// aapt resource value: 0x7f0400d0
			public const int view_composition_song_cell = 2130968784;
			
			// aapt resource value: 0x7f0400d1
			public const int view_dialog_exporting = 2130968785;
			
			// aapt resource value: 0x7f0400d2
			public const int view_dialog_window = 2130968786;
			
			// aapt resource value: 0x7f0400d3
			public const int view_ditty_button = 2130968787;
			
			// aapt resource value: 0x7f0400d4
			public const int view_ditty_feed_footer = 2130968788;
			
			// aapt resource value: 0x7f0400d5
			public const int view_ditty_member_user_info_cell = 2130968789;
			
			// aapt resource value: 0x7f0400d6
			public const int view_editprofile_circleImage_button = 2130968790;
			
			// aapt resource value: 0x7f0400d7
			public const int view_enhance_cleanspeak = 2130968791;
			
			// aapt resource value: 0x7f0400d8
			public const int view_enhance_tutorial = 2130968792;
			
			// aapt resource value: 0x7f0400d9
			public const int view_fetching_ditty_loading = 2130968793;
			
			// aapt resource value: 0x7f0400da
			public const int view_filter_share_captionwithButtons = 2130968794;
			
			// aapt resource value: 0x7f0400db
			public const int view_guestpage_body = 2130968795;
			
			// aapt resource value: 0x7f0400dc
			public const int view_guestviewpage_header = 2130968796;
			
			// aapt resource value: 0x7f0400dd
			public const int view_loading_block = 2130968797;
			
			// aapt resource value: 0x7f0400de
			public const int view_loading_overlay = 2130968798;
			
			// aapt resource value: 0x7f0400df
			public const int view_member_profile_header = 2130968799;
			
			// aapt resource value: 0x7f0400e0
			public const int view_new_dittys_toast = 2130968800;
			
			// aapt resource value: 0x7f0400e1
			public const int view_next_button = 2130968801;
			
			// aapt resource value: 0x7f0400e2
			public const int view_onboarding_contacts_connect_main_view = 2130968802;
			
			// aapt resource value: 0x7f0400e3
			public const int view_pager_dots = 2130968803;
			
			// aapt resource value: 0x7f0400e4
			public const int view_profile_logged_first = 2130968804;
			
			// aapt resource value: 0x7f0400e5
			public const int view_profile_user_info_list_cell = 2130968805;
			
			// aapt resource value: 0x7f0400e6
			public const int view_progress_bar = 2130968806;
			
			// aapt resource value: 0x7f0400e7
			public const int view_purchase_bar = 2130968807;
			
			// aapt resource value: 0x7f0400e8
			public const int view_reported_blocked = 2130968808;
			
			// aapt resource value: 0x7f0400e9
			public const int view_settings_group_title = 2130968809;
			
			// aapt resource value: 0x7f0400ea
			public const int view_settings_item = 2130968810;
			
			// aapt resource value: 0x7f0400eb
			public const int view_share_bottom_sheet = 2130968811;
			
			// aapt resource value: 0x7f0400ec
			public const int view_share_button = 2130968812;
			
			// aapt resource value: 0x7f0400ed
			public const int view_share_ditty = 2130968813;
			
			// aapt resource value: 0x7f0400ee
			public const int view_tab_layout_tab_text = 2130968814;
			
			// aapt resource value: 0x7f0400ef
			public const int view_tabbed_view_pager = 2130968815;
			
			// aapt resource value: 0x7f0400f0
			public const int view_tooltip_swipe_filters = 2130968816;
			
			// aapt resource value: 0x7f0400f1
			public const int view_uploading_feed_cell = 2130968817;
			
			// aapt resource value: 0x7f0400f2
			public const int view_user_info_cell = 2130968818;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Menu
		{
			
			// aapt resource value: 0x7f110000
			public const int bundles_toolbar = 2131820544;
			
			// aapt resource value: 0x7f110001
			public const int hs__campaign_list_item_menu = 2131820545;
			
			// aapt resource value: 0x7f110002
			public const int hs__campaign_list_menu = 2131820546;
			
			// aapt resource value: 0x7f110003
			public const int hs__support_fragment = 2131820547;
			
			// aapt resource value: 0x7f110004
			public const int SearchBar = 2131820548;
			
			// aapt resource value: 0x7f110005
			public const int song_home_toolbar = 2131820549;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public partial class Mipmap
		{
			
			// aapt resource value: 0x7f030000
			public const int buy_more_songs_banner = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int by_evvitec = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int carrot = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int ditty_logo = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int dittyNotificationIcon = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int down_arrow = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int featured_star = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int featured_star_small = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int full_size_find_friends_b_g = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int horizontal_lockup = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int horizontal_lockup_gradient = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int ic_ad_choices = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int ic_add_white_24dp = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int Icon = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int leigh = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int leigh_profile_on_boarding = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int leigh_profile_on_boarding_tab = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int leigh_tab = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int placeholderDitty = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int powered_by_giphy = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int profanity_small = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int shadow_bar = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int xmas_icon = 2130903062;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		public partial class Plurals
		{
			
			// aapt resource value: 0x7f100000
			public const int hs__csat_rating_value = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int hs__notification_content_title = 2131755009;
			
			static Plurals()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals()
			{
			}
		}
		
		public partial class Raw
		{
			
			// aapt resource value: 0x7f080000
			public const int Blurred_thumb = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int OnboardingVideo01 = 2131230721;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
	}
}
#pragma warning restore 1591
