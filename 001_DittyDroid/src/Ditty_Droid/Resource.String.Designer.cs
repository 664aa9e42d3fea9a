#pragma warning disable 1591

namespace Ditty_Droid {
	
	
	public partial class Resource
	{
		
		public partial class String
		{
			
			// aapt resource value: 0x7f0900ea
			public const int ApplicationName = 2131296490;
			
			// aapt resource value: 0x7f09011e
			public const int EmptyFeedText = 2131296542;
			
			// aapt resource value: 0x7f0900e9
			public const int Hello = 2131296489;
			
			// aapt resource value: 0x7f090035
			public const int abc_action_bar_home_description = 2131296309;
			
			// aapt resource value: 0x7f090036
			public const int abc_action_bar_home_description_format = 2131296310;
			
			// aapt resource value: 0x7f090037
			public const int abc_action_bar_home_subtitle_description_format = 2131296311;
			
			// aapt resource value: 0x7f090038
			public const int abc_action_bar_up_description = 2131296312;
			
			// aapt resource value: 0x7f090039
			public const int abc_action_menu_overflow_description = 2131296313;
			
			// aapt resource value: 0x7f09003a
			public const int abc_action_mode_done = 2131296314;
			
			// aapt resource value: 0x7f09003b
			public const int abc_activity_chooser_view_see_all = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public const int abc_activitychooserview_choose_application = 2131296316;
			
			// aapt resource value: 0x7f09003d
			public const int abc_capital_off = 2131296317;
			
			// aapt resource value: 0x7f09003e
			public const int abc_capital_on = 2131296318;
			
			// aapt resource value: 0x7f09004a
			public const int abc_font_family_body_1_material = 2131296330;
			
			// aapt resource value: 0x7f09004b
			public const int abc_font_family_body_2_material = 2131296331;
			
			// aapt resource value: 0x7f09004c
			public const int abc_font_family_button_material = 2131296332;
			
			// aapt resource value: 0x7f09004d
			public const int abc_font_family_caption_material = 2131296333;
			
			// aapt resource value: 0x7f09004e
			public const int abc_font_family_display_1_material = 2131296334;
			
			// aapt resource value: 0x7f09004f
			public const int abc_font_family_display_2_material = 2131296335;
			
			// aapt resource value: 0x7f090050
			public const int abc_font_family_display_3_material = 2131296336;
			
			// aapt resource value: 0x7f090051
			public const int abc_font_family_display_4_material = 2131296337;
			
			// aapt resource value: 0x7f090052
			public const int abc_font_family_headline_material = 2131296338;
			
			// aapt resource value: 0x7f090053
			public const int abc_font_family_menu_material = 2131296339;
			
			// aapt resource value: 0x7f090054
			public const int abc_font_family_subhead_material = 2131296340;
			
			// aapt resource value: 0x7f090055
			public const int abc_font_family_title_material = 2131296341;
			
			// aapt resource value: 0x7f09003f
			public const int abc_search_hint = 2131296319;
			
			// aapt resource value: 0x7f090040
			public const int abc_searchview_description_clear = 2131296320;
			
			// aapt resource value: 0x7f090041
			public const int abc_searchview_description_query = 2131296321;
			
			// aapt resource value: 0x7f090042
			public const int abc_searchview_description_search = 2131296322;
			
			// aapt resource value: 0x7f090043
			public const int abc_searchview_description_submit = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int abc_searchview_description_voice = 2131296324;
			
			// aapt resource value: 0x7f090045
			public const int abc_shareactionprovider_share_with = 2131296325;
			
			// aapt resource value: 0x7f090046
			public const int abc_shareactionprovider_share_with_application = 2131296326;
			
			// aapt resource value: 0x7f090047
			public const int abc_toolbar_collapse_description = 2131296327;
			
			// aapt resource value: 0x7f090000
			public const int accept = 2131296256;
			
			// aapt resource value: 0x7f0901bc
			public const int access_gallery = 2131296700;
			
			// aapt resource value: 0x7f0901a6
			public const int account_recovery_text = 2131296678;
			
			// aapt resource value: 0x7f09018f
			public const int account_settings = 2131296655;
			
			// aapt resource value: 0x7f090170
			public const int activity = 2131296624;
			
			// aapt resource value: 0x7f0901aa
			public const int add_gifs = 2131296682;
			
			// aapt resource value: 0x7f09023a
			public const int alert_account_restored_message = 2131296826;
			
			// aapt resource value: 0x7f090239
			public const int alert_account_restored_title = 2131296825;
			
			// aapt resource value: 0x7f090222
			public const int alert_are_you_sure_title = 2131296802;
			
			// aapt resource value: 0x7f09021d
			public const int alert_button_cancel = 2131296797;
			
			// aapt resource value: 0x7f09021e
			public const int alert_button_delete = 2131296798;
			
			// aapt resource value: 0x7f090225
			public const int alert_button_dismiss = 2131296805;
			
			// aapt resource value: 0x7f090220
			public const int alert_button_edit = 2131296800;
			
			// aapt resource value: 0x7f09021f
			public const int alert_button_log_out = 2131296799;
			
			// aapt resource value: 0x7f09021c
			public const int alert_button_ok = 2131296796;
			
			// aapt resource value: 0x7f09021b
			public const int alert_button_retry = 2131296795;
			
			// aapt resource value: 0x7f090223
			public const int alert_button_sure = 2131296803;
			
			// aapt resource value: 0x7f090221
			public const int alert_button_undo = 2131296801;
			
			// aapt resource value: 0x7f09024b
			public const int alert_cannot_save_public_ditty_message = 2131296843;
			
			// aapt resource value: 0x7f09024a
			public const int alert_cannot_save_public_ditty_title = 2131296842;
			
			// aapt resource value: 0x7f09023c
			public const int alert_connection_unsuccessful_message = 2131296828;
			
			// aapt resource value: 0x7f09023b
			public const int alert_connection_unsuccessful_title = 2131296827;
			
			// aapt resource value: 0x7f090244
			public const int alert_delete_ditty_message = 2131296836;
			
			// aapt resource value: 0x7f090243
			public const int alert_delete_ditty_title = 2131296835;
			
			// aapt resource value: 0x7f09025d
			public const int alert_display_name_empty_message = 2131296861;
			
			// aapt resource value: 0x7f09025c
			public const int alert_display_name_empty_title = 2131296860;
			
			// aapt resource value: 0x7f09024d
			public const int alert_ditty_copied_to_clipboard_message = 2131296845;
			
			// aapt resource value: 0x7f09024c
			public const int alert_ditty_copied_to_clipboard_title = 2131296844;
			
			// aapt resource value: 0x7f09024f
			public const int alert_ditty_not_copied_to_clipboard_message = 2131296847;
			
			// aapt resource value: 0x7f09024e
			public const int alert_ditty_not_copied_to_clipboard_title = 2131296846;
			
			// aapt resource value: 0x7f090226
			public const int alert_ditty_reported_title = 2131296806;
			
			// aapt resource value: 0x7f090251
			public const int alert_ditty_saved_to_camera_roll_message = 2131296849;
			
			// aapt resource value: 0x7f090250
			public const int alert_ditty_saved_to_camera_roll_title = 2131296848;
			
			// aapt resource value: 0x7f090254
			public const int alert_dont_forget_to_attach_ditty_title = 2131296852;
			
			// aapt resource value: 0x7f090242
			public const int alert_email_incorrect_format_message = 2131296834;
			
			// aapt resource value: 0x7f090241
			public const int alert_email_incorrect_format_title = 2131296833;
			
			// aapt resource value: 0x7f090240
			public const int alert_email_unavailable_message = 2131296832;
			
			// aapt resource value: 0x7f09023f
			public const int alert_email_unavailable_title = 2131296831;
			
			// aapt resource value: 0x7f090238
			public const int alert_enable_permission_camera_message = 2131296824;
			
			// aapt resource value: 0x7f090237
			public const int alert_enable_permission_camera_title = 2131296823;
			
			// aapt resource value: 0x7f09022b
			public const int alert_log_out_comfirm_message = 2131296811;
			
			// aapt resource value: 0x7f09022a
			public const int alert_log_out_comfirm_title = 2131296810;
			
			// aapt resource value: 0x7f090231
			public const int alert_login_failed_message = 2131296817;
			
			// aapt resource value: 0x7f090230
			public const int alert_login_failed_title = 2131296816;
			
			// aapt resource value: 0x7f09023e
			public const int alert_login_unsuccessful_message = 2131296830;
			
			// aapt resource value: 0x7f09023d
			public const int alert_login_unsuccessful_title = 2131296829;
			
			// aapt resource value: 0x7f09022d
			public const int alert_need_internet_connection_message = 2131296813;
			
			// aapt resource value: 0x7f09022c
			public const int alert_need_internet_connection_title = 2131296812;
			
			// aapt resource value: 0x7f090229
			public const int alert_no_connection_detected_message = 2131296809;
			
			// aapt resource value: 0x7f090228
			public const int alert_no_connection_detected_title = 2131296808;
			
			// aapt resource value: 0x7f090253
			public const int alert_not_enough_room_on_device_message = 2131296851;
			
			// aapt resource value: 0x7f090252
			public const int alert_not_enough_room_on_device_title = 2131296850;
			
			// aapt resource value: 0x7f090233
			public const int alert_server_error_message = 2131296819;
			
			// aapt resource value: 0x7f090232
			public const int alert_server_error_title = 2131296818;
			
			// aapt resource value: 0x7f090236
			public const int alert_server_timeout_help = 2131296822;
			
			// aapt resource value: 0x7f090235
			public const int alert_server_timeout_message = 2131296821;
			
			// aapt resource value: 0x7f090234
			public const int alert_server_timeout_title = 2131296820;
			
			// aapt resource value: 0x7f090249
			public const int alert_service_not_available_message = 2131296841;
			
			// aapt resource value: 0x7f090256
			public const int alert_share_download_completely_message = 2131296854;
			
			// aapt resource value: 0x7f090255
			public const int alert_share_download_completely_title = 2131296853;
			
			// aapt resource value: 0x7f090246
			public const int alert_share_premium_song_message = 2131296838;
			
			// aapt resource value: 0x7f090245
			public const int alert_share_premium_song_title = 2131296837;
			
			// aapt resource value: 0x7f090261
			public const int alert_sth_wrong_message = 2131296865;
			
			// aapt resource value: 0x7f090260
			public const int alert_sth_wrong_title = 2131296864;
			
			// aapt resource value: 0x7f09025f
			public const int alert_too_short_message = 2131296863;
			
			// aapt resource value: 0x7f09025e
			public const int alert_too_short_title = 2131296862;
			
			// aapt resource value: 0x7f09022f
			public const int alert_try_a_new_song_message = 2131296815;
			
			// aapt resource value: 0x7f09022e
			public const int alert_try_a_new_song_title = 2131296814;
			
			// aapt resource value: 0x7f090224
			public const int alert_user_blocked_title = 2131296804;
			
			// aapt resource value: 0x7f090227
			public const int alert_user_reported_title = 2131296807;
			
			// aapt resource value: 0x7f09025b
			public const int alert_username_empty_message = 2131296859;
			
			// aapt resource value: 0x7f09025a
			public const int alert_username_empty_title = 2131296858;
			
			// aapt resource value: 0x7f090259
			public const int alert_username_sign_up_unavailable_message = 2131296857;
			
			// aapt resource value: 0x7f090258
			public const int alert_username_unavailable_message = 2131296856;
			
			// aapt resource value: 0x7f090257
			public const int alert_username_unavailable_title = 2131296855;
			
			// aapt resource value: 0x7f090248
			public const int alert_wait_for_download_message = 2131296840;
			
			// aapt resource value: 0x7f090247
			public const int alert_wait_for_download_title = 2131296839;
			
			// aapt resource value: 0x7f090103
			public const int app_name = 2131296515;
			
			// aapt resource value: 0x7f090032
			public const int appbar_scrolling_view_behavior = 2131296306;
			
			// aapt resource value: 0x7f0901ac
			public const int back_cam = 2131296684;
			
			// aapt resource value: 0x7f09012c
			public const int be = 2131296556;
			
			// aapt resource value: 0x7f090178
			public const int birthday = 2131296632;
			
			// aapt resource value: 0x7f090179
			public const int birthdaytextview = 2131296633;
			
			// aapt resource value: 0x7f0901ed
			public const int blockedUsers = 2131296749;
			
			// aapt resource value: 0x7f090033
			public const int bottom_sheet_behavior = 2131296307;
			
			// aapt resource value: 0x7f090180
			public const int button_like = 2131296640;
			
			// aapt resource value: 0x7f090181
			public const int button_liked = 2131296641;
			
			// aapt resource value: 0x7f09017c
			public const int button_post = 2131296636;
			
			// aapt resource value: 0x7f09017d
			public const int button_posts = 2131296637;
			
			// aapt resource value: 0x7f09017e
			public const int button_private = 2131296638;
			
			// aapt resource value: 0x7f09017f
			public const int button_privates = 2131296639;
			
			// aapt resource value: 0x7f0901d0
			public const int button_text_post = 2131296720;
			
			// aapt resource value: 0x7f0901cf
			public const int button_text_private = 2131296719;
			
			// aapt resource value: 0x7f090205
			public const int button_view_pack = 2131296773;
			
			// aapt resource value: 0x7f090201
			public const int buy = 2131296769;
			
			// aapt resource value: 0x7f09017b
			public const int cancel = 2131296635;
			
			// aapt resource value: 0x7f0901be
			public const int cancel_selection = 2131296702;
			
			// aapt resource value: 0x7f090147
			public const int category = 2131296583;
			
			// aapt resource value: 0x7f09019b
			public const int category_account_actions = 2131296667;
			
			// aapt resource value: 0x7f090199
			public const int category_myaccount = 2131296665;
			
			// aapt resource value: 0x7f09019a
			public const int change_password = 2131296666;
			
			// aapt resource value: 0x7f090034
			public const int character_counter_pattern = 2131296308;
			
			// aapt resource value: 0x7f090144
			public const int check_out_the_ditty_store = 2131296580;
			
			// aapt resource value: 0x7f090104
			public const int com_crashlytics_android_build_id = 2131296516;
			
			// aapt resource value: 0x7f0900e6
			public const int com_facebook_ads_learn_more = 2131296486;
			
			// aapt resource value: 0x7f0900eb
			public const int com_facebook_device_auth_instructions = 2131296491;
			
			// aapt resource value: 0x7f0900ec
			public const int com_facebook_image_download_unknown_error = 2131296492;
			
			// aapt resource value: 0x7f0900ed
			public const int com_facebook_internet_permission_error_message = 2131296493;
			
			// aapt resource value: 0x7f0900ee
			public const int com_facebook_internet_permission_error_title = 2131296494;
			
			// aapt resource value: 0x7f0900ef
			public const int com_facebook_like_button_liked = 2131296495;
			
			// aapt resource value: 0x7f0900f0
			public const int com_facebook_like_button_not_liked = 2131296496;
			
			// aapt resource value: 0x7f0900f1
			public const int com_facebook_loading = 2131296497;
			
			// aapt resource value: 0x7f0900f2
			public const int com_facebook_loginview_cancel_action = 2131296498;
			
			// aapt resource value: 0x7f0900f3
			public const int com_facebook_loginview_log_in_button = 2131296499;
			
			// aapt resource value: 0x7f0900f4
			public const int com_facebook_loginview_log_in_button_long = 2131296500;
			
			// aapt resource value: 0x7f0900f5
			public const int com_facebook_loginview_log_out_action = 2131296501;
			
			// aapt resource value: 0x7f0900f6
			public const int com_facebook_loginview_log_out_button = 2131296502;
			
			// aapt resource value: 0x7f0900f7
			public const int com_facebook_loginview_logged_in_as = 2131296503;
			
			// aapt resource value: 0x7f0900f8
			public const int com_facebook_loginview_logged_in_using_facebook = 2131296504;
			
			// aapt resource value: 0x7f0900f9
			public const int com_facebook_send_button_text = 2131296505;
			
			// aapt resource value: 0x7f0900fa
			public const int com_facebook_share_button_text = 2131296506;
			
			// aapt resource value: 0x7f0900e7
			public const int com_facebook_skip_ad = 2131296487;
			
			// aapt resource value: 0x7f0900e8
			public const int com_facebook_skip_ad_in = 2131296488;
			
			// aapt resource value: 0x7f0900fb
			public const int com_facebook_tooltip_default = 2131296507;
			
			// aapt resource value: 0x7f09000a
			public const int common_google_play_services_enable_button = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int common_google_play_services_enable_text = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int common_google_play_services_enable_title = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int common_google_play_services_install_button = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int common_google_play_services_install_text_phone = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int common_google_play_services_install_text_tablet = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int common_google_play_services_install_title = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int common_google_play_services_notification_ticker = 2131296273;
			
			// aapt resource value: 0x7f09001d
			public const int common_google_play_services_unknown_issue = 2131296285;
			
			// aapt resource value: 0x7f090012
			public const int common_google_play_services_unsupported_text = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int common_google_play_services_unsupported_title = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int common_google_play_services_update_button = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int common_google_play_services_update_text = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int common_google_play_services_update_title = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int common_google_play_services_updating_text = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int common_google_play_services_updating_title = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int common_google_play_services_wear_update_text = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int common_open_on_phone = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int common_signin_button_text = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int common_signin_button_text_long = 2131296284;
			
			// aapt resource value: 0x7f0901ef
			public const int contentFilter = 2131296751;
			
			// aapt resource value: 0x7f0901a2
			public const int country = 2131296674;
			
			// aapt resource value: 0x7f090001
			public const int create_calendar_message = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int create_calendar_title = 2131296258;
			
			// aapt resource value: 0x7f090208
			public const int day_ago = 2131296776;
			
			// aapt resource value: 0x7f090209
			public const int days_ago = 2131296777;
			
			// aapt resource value: 0x7f090003
			public const int debug_menu_ad_information = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int debug_menu_creative_preview = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int debug_menu_title = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int debug_menu_troubleshooting = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int decline = 2131296263;
			
			// aapt resource value: 0x7f0900ff
			public const int default_web_client_id = 2131296511;
			
			// aapt resource value: 0x7f0901bf
			public const int delete = 2131296703;
			
			// aapt resource value: 0x7f09015b
			public const int dialog_block_user = 2131296603;
			
			// aapt resource value: 0x7f090162
			public const int dialog_cancel = 2131296610;
			
			// aapt resource value: 0x7f090160
			public const int dialog_delete = 2131296608;
			
			// aapt resource value: 0x7f09015f
			public const int dialog_delete_alert_message = 2131296607;
			
			// aapt resource value: 0x7f090161
			public const int dialog_delete_alert_messageText = 2131296609;
			
			// aapt resource value: 0x7f0901d3
			public const int dialog_discard_ditty = 2131296723;
			
			// aapt resource value: 0x7f0901d2
			public const int dialog_edit = 2131296722;
			
			// aapt resource value: 0x7f09015d
			public const int dialog_edit_caption = 2131296605;
			
			// aapt resource value: 0x7f09015e
			public const int dialog_other_share_options = 2131296606;
			
			// aapt resource value: 0x7f090157
			public const int dialog_report = 2131296599;
			
			// aapt resource value: 0x7f090159
			public const int dialog_report_inappropriate = 2131296601;
			
			// aapt resource value: 0x7f09015a
			public const int dialog_report_inappropriate_content = 2131296602;
			
			// aapt resource value: 0x7f090158
			public const int dialog_report_spam = 2131296600;
			
			// aapt resource value: 0x7f090156
			public const int dialog_save_to_gallery = 2131296598;
			
			// aapt resource value: 0x7f09015c
			public const int dialog_unblock_user = 2131296604;
			
			// aapt resource value: 0x7f090155
			public const int dialog_upload_now = 2131296597;
			
			// aapt resource value: 0x7f09013c
			public const int discard = 2131296572;
			
			// aapt resource value: 0x7f09013b
			public const int discard_clips_message = 2131296571;
			
			// aapt resource value: 0x7f09013a
			public const int discard_clips_title = 2131296570;
			
			// aapt resource value: 0x7f09016c
			public const int ditty_feed_likes = 2131296620;
			
			// aapt resource value: 0x7f09016b
			public const int ditty_feed_plays = 2131296619;
			
			// aapt resource value: 0x7f09016d
			public const int ditty_feed_shares = 2131296621;
			
			// aapt resource value: 0x7f09016a
			public const int ditty_uploading_failed_message = 2131296618;
			
			// aapt resource value: 0x7f090169
			public const int ditty_uploading_finishing_message = 2131296617;
			
			// aapt resource value: 0x7f090167
			public const int ditty_uploading_message = 2131296615;
			
			// aapt resource value: 0x7f090168
			public const int ditty_uploading_success_message = 2131296616;
			
			// aapt resource value: 0x7f09013d
			public const int dont_discard = 2131296573;
			
			// aapt resource value: 0x7f0901c7
			public const int download = 2131296711;
			
			// aapt resource value: 0x7f09017a
			public const int edit = 2131296634;
			
			// aapt resource value: 0x7f09014c
			public const int edit_profile = 2131296588;
			
			// aapt resource value: 0x7f090175
			public const int edit_profile_display_name = 2131296629;
			
			// aapt resource value: 0x7f090176
			public const int edit_profile_username = 2131296630;
			
			// aapt resource value: 0x7f09019e
			public const int email = 2131296670;
			
			// aapt resource value: 0x7f0901e7
			public const int email_button_signin = 2131296743;
			
			// aapt resource value: 0x7f0901ee
			public const int empty_blocked_users_list = 2131296750;
			
			// aapt resource value: 0x7f0901eb
			public const int empty_follower_list = 2131296747;
			
			// aapt resource value: 0x7f0901e9
			public const int empty_following_list = 2131296745;
			
			// aapt resource value: 0x7f0901bd
			public const int empty_gallery = 2131296701;
			
			// aapt resource value: 0x7f090187
			public const int enable_access = 2131296647;
			
			// aapt resource value: 0x7f09018a
			public const int enable_access_edit_photo_camera_roll = 2131296650;
			
			// aapt resource value: 0x7f090189
			public const int enable_access_save_ditty_camera_roll = 2131296649;
			
			// aapt resource value: 0x7f090188
			public const int enable_access_videos_camera_roll = 2131296648;
			
			// aapt resource value: 0x7f0901b9
			public const int enhance_cleanspeak_button = 2131296697;
			
			// aapt resource value: 0x7f0901b8
			public const int enhance_cleanspeak_dont_worry = 2131296696;
			
			// aapt resource value: 0x7f0901b6
			public const int enhance_cleanspeak_heads_up = 2131296694;
			
			// aapt resource value: 0x7f0901b7
			public const int enhance_cleanspeak_profanity_filter = 2131296695;
			
			// aapt resource value: 0x7f0901ba
			public const int enhance_loading_overlay_preview_loading = 2131296698;
			
			// aapt resource value: 0x7f0901bb
			public const int enhance_loading_overlay_tap_anywhere = 2131296699;
			
			// aapt resource value: 0x7f0901af
			public const int enhance_tutorial_text_01 = 2131296687;
			
			// aapt resource value: 0x7f0901b0
			public const int enhance_tutorial_text_02 = 2131296688;
			
			// aapt resource value: 0x7f0901b1
			public const int enhance_tutorial_text_03 = 2131296689;
			
			// aapt resource value: 0x7f0901b2
			public const int enhance_tutorial_text_04 = 2131296690;
			
			// aapt resource value: 0x7f0901b3
			public const int enhance_tutorial_text_05 = 2131296691;
			
			// aapt resource value: 0x7f0901b4
			public const int enhance_tutorial_text_06 = 2131296692;
			
			// aapt resource value: 0x7f0901b5
			public const int enhance_tutorial_text_07 = 2131296693;
			
			// aapt resource value: 0x7f0901ae
			public const int enhance_tutorial_title_01 = 2131296686;
			
			// aapt resource value: 0x7f090198
			public const int eula = 2131296664;
			
			// aapt resource value: 0x7f0900df
			public const int exo_controls_fastforward_description = 2131296479;
			
			// aapt resource value: 0x7f0900e0
			public const int exo_controls_next_description = 2131296480;
			
			// aapt resource value: 0x7f0900e1
			public const int exo_controls_pause_description = 2131296481;
			
			// aapt resource value: 0x7f0900e2
			public const int exo_controls_play_description = 2131296482;
			
			// aapt resource value: 0x7f0900e3
			public const int exo_controls_previous_description = 2131296483;
			
			// aapt resource value: 0x7f0900e4
			public const int exo_controls_rewind_description = 2131296484;
			
			// aapt resource value: 0x7f0900e5
			public const int exo_controls_stop_description = 2131296485;
			
			// aapt resource value: 0x7f090140
			public const int explore = 2131296576;
			
			// aapt resource value: 0x7f090154
			public const int exporting = 2131296596;
			
			// aapt resource value: 0x7f0901c9
			public const int facebook = 2131296713;
			
			// aapt resource value: 0x7f0901e3
			public const int feo_blush = 2131296739;
			
			// aapt resource value: 0x7f0901d9
			public const int feo_brooklyn = 2131296729;
			
			// aapt resource value: 0x7f0901e0
			public const int feo_candy = 2131296736;
			
			// aapt resource value: 0x7f0901de
			public const int feo_crush = 2131296734;
			
			// aapt resource value: 0x7f0901db
			public const int feo_drama = 2131296731;
			
			// aapt resource value: 0x7f0901d7
			public const int feo_freezer = 2131296727;
			
			// aapt resource value: 0x7f0901d8
			public const int feo_fresh = 2131296728;
			
			// aapt resource value: 0x7f0901dc
			public const int feo_kaleidoscape = 2131296732;
			
			// aapt resource value: 0x7f0901dd
			public const int feo_let_it_snow = 2131296733;
			
			// aapt resource value: 0x7f0901d4
			public const int feo_no_filter = 2131296724;
			
			// aapt resource value: 0x7f0901da
			public const int feo_old_school = 2131296730;
			
			// aapt resource value: 0x7f0901d5
			public const int feo_pretty = 2131296725;
			
			// aapt resource value: 0x7f0901e1
			public const int feo_rgb3d = 2131296737;
			
			// aapt resource value: 0x7f0901d6
			public const int feo_space_cave = 2131296726;
			
			// aapt resource value: 0x7f0901df
			public const int feo_tree_fort = 2131296735;
			
			// aapt resource value: 0x7f0901e2
			public const int feo_xray = 2131296738;
			
			// aapt resource value: 0x7f090283
			public const int fetching_ditty_friends = 2131296899;
			
			// aapt resource value: 0x7f090153
			public const int fetching_your_dittys = 2131296595;
			
			// aapt resource value: 0x7f09026c
			public const int find_friends_connect_facebook = 2131296876;
			
			// aapt resource value: 0x7f09026d
			public const int find_friends_connect_my_contacts = 2131296877;
			
			// aapt resource value: 0x7f09026b
			public const int find_friends_connect_twitter = 2131296875;
			
			// aapt resource value: 0x7f090280
			public const int find_friends_contact_on_ditty = 2131296896;
			
			// aapt resource value: 0x7f090281
			public const int find_friends_contacts_on_ditty = 2131296897;
			
			// aapt resource value: 0x7f090272
			public const int find_friends_empty_cover_contacts_message = 2131296882;
			
			// aapt resource value: 0x7f09026f
			public const int find_friends_empty_cover_ditty_message = 2131296879;
			
			// aapt resource value: 0x7f090271
			public const int find_friends_empty_cover_facebook_message = 2131296881;
			
			// aapt resource value: 0x7f090270
			public const int find_friends_empty_cover_twitter_message = 2131296880;
			
			// aapt resource value: 0x7f090276
			public const int find_friends_follow_all = 2131296886;
			
			// aapt resource value: 0x7f090279
			public const int find_friends_friend_follow = 2131296889;
			
			// aapt resource value: 0x7f09027e
			public const int find_friends_friend_on_ditty = 2131296894;
			
			// aapt resource value: 0x7f09027f
			public const int find_friends_friends_on_ditty = 2131296895;
			
			// aapt resource value: 0x7f09027c
			public const int find_friends_invite_email = 2131296892;
			
			// aapt resource value: 0x7f09027b
			public const int find_friends_invite_facebook = 2131296891;
			
			// aapt resource value: 0x7f09027a
			public const int find_friends_invite_text_message = 2131296890;
			
			// aapt resource value: 0x7f090274
			public const int find_friends_login_facebook_message = 2131296884;
			
			// aapt resource value: 0x7f090273
			public const int find_friends_login_twitter_message = 2131296883;
			
			// aapt resource value: 0x7f09026e
			public const int find_friends_more_fun_with_friends = 2131296878;
			
			// aapt resource value: 0x7f09026a
			public const int find_friends_page_home_invite = 2131296874;
			
			// aapt resource value: 0x7f090275
			public const int find_friends_read_contacts_message = 2131296885;
			
			// aapt resource value: 0x7f09027d
			public const int find_friends_suggestions = 2131296893;
			
			// aapt resource value: 0x7f090278
			public const int find_friends_undo = 2131296888;
			
			// aapt resource value: 0x7f090277
			public const int find_friends_unfollow_all = 2131296887;
			
			// aapt resource value: 0x7f090100
			public const int firebase_database_url = 2131296512;
			
			// aapt resource value: 0x7f090191
			public const int follow_us = 2131296657;
			
			// aapt resource value: 0x7f0901ea
			public const int followers = 2131296746;
			
			// aapt resource value: 0x7f0901e8
			public const int following = 2131296744;
			
			// aapt resource value: 0x7f0901e6
			public const int forgotpassword = 2131296742;
			
			// aapt resource value: 0x7f090145
			public const int free_single_of_the_day = 2131296581;
			
			// aapt resource value: 0x7f090177
			public const int friends = 2131296631;
			
			// aapt resource value: 0x7f0901ab
			public const int front_cam = 2131296683;
			
			// aapt resource value: 0x7f0900fd
			public const int gcm_defaultSenderId = 2131296509;
			
			// aapt resource value: 0x7f0901a8
			public const int gifs = 2131296680;
			
			// aapt resource value: 0x7f090101
			public const int google_api_key = 2131296513;
			
			// aapt resource value: 0x7f0900fe
			public const int google_app_id = 2131296510;
			
			// aapt resource value: 0x7f090102
			public const int google_crash_reporting_api_key = 2131296514;
			
			// aapt resource value: 0x7f090193
			public const int help_center = 2131296659;
			
			// aapt resource value: 0x7f0901a5
			public const int hint_email_entry = 2131296677;
			
			// aapt resource value: 0x7f0901d1
			public const int hint_text_caption = 2131296721;
			
			// aapt resource value: 0x7f090141
			public const int hottest = 2131296577;
			
			// aapt resource value: 0x7f09020a
			public const int hour_ago = 2131296778;
			
			// aapt resource value: 0x7f09020b
			public const int hours_ago = 2131296779;
			
			// aapt resource value: 0x7f090057
			public const int hs__app_review_button = 2131296343;
			
			// aapt resource value: 0x7f090058
			public const int hs__attach_screenshot_btn = 2131296344;
			
			// aapt resource value: 0x7f090059
			public const int hs__attach_screenshot_button = 2131296345;
			
			// aapt resource value: 0x7f09005a
			public const int hs__ca_msg = 2131296346;
			
			// aapt resource value: 0x7f09005b
			public const int hs__cam_action_accept = 2131296347;
			
			// aapt resource value: 0x7f09005c
			public const int hs__cam_action_book_now = 2131296348;
			
			// aapt resource value: 0x7f09005d
			public const int hs__cam_action_buy_now = 2131296349;
			
			// aapt resource value: 0x7f09005e
			public const int hs__cam_action_chat_now = 2131296350;
			
			// aapt resource value: 0x7f09005f
			public const int hs__cam_action_decline = 2131296351;
			
			// aapt resource value: 0x7f090060
			public const int hs__cam_action_dislike = 2131296352;
			
			// aapt resource value: 0x7f090061
			public const int hs__cam_action_download = 2131296353;
			
			// aapt resource value: 0x7f090062
			public const int hs__cam_action_later = 2131296354;
			
			// aapt resource value: 0x7f090063
			public const int hs__cam_action_launch = 2131296355;
			
			// aapt resource value: 0x7f090064
			public const int hs__cam_action_like = 2131296356;
			
			// aapt resource value: 0x7f090065
			public const int hs__cam_action_no = 2131296357;
			
			// aapt resource value: 0x7f090066
			public const int hs__cam_action_open_help = 2131296358;
			
			// aapt resource value: 0x7f090067
			public const int hs__cam_action_rate = 2131296359;
			
			// aapt resource value: 0x7f090068
			public const int hs__cam_action_read_faq = 2131296360;
			
			// aapt resource value: 0x7f090069
			public const int hs__cam_action_read_faqs = 2131296361;
			
			// aapt resource value: 0x7f09006a
			public const int hs__cam_action_reply = 2131296362;
			
			// aapt resource value: 0x7f09006b
			public const int hs__cam_action_send_feedback = 2131296363;
			
			// aapt resource value: 0x7f09006c
			public const int hs__cam_action_share = 2131296364;
			
			// aapt resource value: 0x7f09006d
			public const int hs__cam_action_shop_now = 2131296365;
			
			// aapt resource value: 0x7f09006e
			public const int hs__cam_action_yes = 2131296366;
			
			// aapt resource value: 0x7f09006f
			public const int hs__cam_delete = 2131296367;
			
			// aapt resource value: 0x7f090070
			public const int hs__cam_expired_campaign_message = 2131296368;
			
			// aapt resource value: 0x7f090071
			public const int hs__cam_inbox = 2131296369;
			
			// aapt resource value: 0x7f090072
			public const int hs__cam_mark_as_read = 2131296370;
			
			// aapt resource value: 0x7f090073
			public const int hs__cam_message = 2131296371;
			
			// aapt resource value: 0x7f090074
			public const int hs__cam_message_deleted = 2131296372;
			
			// aapt resource value: 0x7f090075
			public const int hs__cam_no_campaigns_found = 2131296373;
			
			// aapt resource value: 0x7f090076
			public const int hs__cam_select_a_message_message = 2131296374;
			
			// aapt resource value: 0x7f090077
			public const int hs__cam_undo = 2131296375;
			
			// aapt resource value: 0x7f090078
			public const int hs__change_btn = 2131296376;
			
			// aapt resource value: 0x7f090079
			public const int hs__chat_btn = 2131296377;
			
			// aapt resource value: 0x7f09007a
			public const int hs__chat_hint = 2131296378;
			
			// aapt resource value: 0x7f09007b
			public const int hs__chat_out_of_business_hours = 2131296379;
			
			// aapt resource value: 0x7f09007c
			public const int hs__confirmation_footer_msg = 2131296380;
			
			// aapt resource value: 0x7f09007d
			public const int hs__confirmation_msg = 2131296381;
			
			// aapt resource value: 0x7f09007e
			public const int hs__contact_us_btn = 2131296382;
			
			// aapt resource value: 0x7f09007f
			public const int hs__conversation_detail_error = 2131296383;
			
			// aapt resource value: 0x7f090080
			public const int hs__conversation_end_msg = 2131296384;
			
			// aapt resource value: 0x7f090081
			public const int hs__conversation_header = 2131296385;
			
			// aapt resource value: 0x7f090082
			public const int hs__conversation_started_message = 2131296386;
			
			// aapt resource value: 0x7f090083
			public const int hs__copy = 2131296387;
			
			// aapt resource value: 0x7f090084
			public const int hs__could_not_open_attachment_msg = 2131296388;
			
			// aapt resource value: 0x7f090085
			public const int hs__could_not_reach_support_msg = 2131296389;
			
			// aapt resource value: 0x7f090086
			public const int hs__cr_msg = 2131296390;
			
			// aapt resource value: 0x7f090087
			public const int hs__csat_additonal_feedback_message = 2131296391;
			
			// aapt resource value: 0x7f090088
			public const int hs__csat_dislike_message = 2131296392;
			
			// aapt resource value: 0x7f090089
			public const int hs__csat_like_message = 2131296393;
			
			// aapt resource value: 0x7f09008a
			public const int hs__csat_message = 2131296394;
			
			// aapt resource value: 0x7f09008b
			public const int hs__csat_option_message = 2131296395;
			
			// aapt resource value: 0x7f09008c
			public const int hs__csat_ratingbar = 2131296396;
			
			// aapt resource value: 0x7f09008d
			public const int hs__csat_submit_toast = 2131296397;
			
			// aapt resource value: 0x7f09008e
			public const int hs__data_not_found_msg = 2131296398;
			
			// aapt resource value: 0x7f09008f
			public const int hs__default_notification_content_title = 2131296399;
			
			// aapt resource value: 0x7f090090
			public const int hs__description_invalid_length_error = 2131296400;
			
			// aapt resource value: 0x7f090091
			public const int hs__dm_video_loading = 2131296401;
			
			// aapt resource value: 0x7f090092
			public const int hs__done_btn = 2131296402;
			
			// aapt resource value: 0x7f090093
			public const int hs__email_hint = 2131296403;
			
			// aapt resource value: 0x7f090094
			public const int hs__email_required_hint = 2131296404;
			
			// aapt resource value: 0x7f090095
			public const int hs__empty_section = 2131296405;
			
			// aapt resource value: 0x7f090096
			public const int hs__faq_fetching_fail_message = 2131296406;
			
			// aapt resource value: 0x7f090097
			public const int hs__faq_header = 2131296407;
			
			// aapt resource value: 0x7f090098
			public const int hs__faqs_search_footer = 2131296408;
			
			// aapt resource value: 0x7f090099
			public const int hs__feedback_button = 2131296409;
			
			// aapt resource value: 0x7f09009a
			public const int hs__fetching_faqs_message = 2131296410;
			
			// aapt resource value: 0x7f09009b
			public const int hs__file_not_found_msg = 2131296411;
			
			// aapt resource value: 0x7f09009c
			public const int hs__file_type_audio = 2131296412;
			
			// aapt resource value: 0x7f09009d
			public const int hs__file_type_csv = 2131296413;
			
			// aapt resource value: 0x7f09009e
			public const int hs__file_type_ms_office = 2131296414;
			
			// aapt resource value: 0x7f09009f
			public const int hs__file_type_pdf = 2131296415;
			
			// aapt resource value: 0x7f0900a0
			public const int hs__file_type_rtf = 2131296416;
			
			// aapt resource value: 0x7f0900a1
			public const int hs__file_type_text = 2131296417;
			
			// aapt resource value: 0x7f0900a2
			public const int hs__file_type_unknown = 2131296418;
			
			// aapt resource value: 0x7f0900a3
			public const int hs__file_type_video = 2131296419;
			
			// aapt resource value: 0x7f0900a4
			public const int hs__help_header = 2131296420;
			
			// aapt resource value: 0x7f0900a5
			public const int hs__image_attachment = 2131296421;
			
			// aapt resource value: 0x7f0900a6
			public const int hs__image_not_available = 2131296422;
			
			// aapt resource value: 0x7f0900a7
			public const int hs__invalid_description_error = 2131296423;
			
			// aapt resource value: 0x7f0900a8
			public const int hs__invalid_email_error = 2131296424;
			
			// aapt resource value: 0x7f0900a9
			public const int hs__issue_archival_message = 2131296425;
			
			// aapt resource value: 0x7f0900aa
			public const int hs__mark_helpful_toast = 2131296426;
			
			// aapt resource value: 0x7f0900ab
			public const int hs__mark_no = 2131296427;
			
			// aapt resource value: 0x7f0900ac
			public const int hs__mark_unhelpful_toast = 2131296428;
			
			// aapt resource value: 0x7f0900ad
			public const int hs__mark_yes = 2131296429;
			
			// aapt resource value: 0x7f0900ae
			public const int hs__mark_yes_no_question = 2131296430;
			
			// aapt resource value: 0x7f0900af
			public const int hs__message_not_sent = 2131296431;
			
			// aapt resource value: 0x7f0900b0
			public const int hs__network_error_msg = 2131296432;
			
			// aapt resource value: 0x7f0900b1
			public const int hs__network_unavailable_msg = 2131296433;
			
			// aapt resource value: 0x7f0900b2
			public const int hs__new_conversation_btn = 2131296434;
			
			// aapt resource value: 0x7f0900b3
			public const int hs__new_conversation_header = 2131296435;
			
			// aapt resource value: 0x7f0900b4
			public const int hs__new_conversation_hint = 2131296436;
			
			// aapt resource value: 0x7f090269
			public const int hs__new_message_alert_button_not_yet = 2131296873;
			
			// aapt resource value: 0x7f090268
			public const int hs__new_message_alert_button_view = 2131296872;
			
			// aapt resource value: 0x7f090267
			public const int hs__new_message_alert_content = 2131296871;
			
			// aapt resource value: 0x7f090266
			public const int hs__new_message_alert_title = 2131296870;
			
			// aapt resource value: 0x7f090263
			public const int hs__new_message_notification_content_01 = 2131296867;
			
			// aapt resource value: 0x7f090264
			public const int hs__new_message_notification_content_02 = 2131296868;
			
			// aapt resource value: 0x7f090265
			public const int hs__new_message_notification_content_03 = 2131296869;
			
			// aapt resource value: 0x7f090262
			public const int hs__new_message_notification_title = 2131296866;
			
			// aapt resource value: 0x7f0900b5
			public const int hs__no_search_results_message = 2131296437;
			
			// aapt resource value: 0x7f0900b6
			public const int hs__notification_content_text = 2131296438;
			
			// aapt resource value: 0x7f0900b7
			public const int hs__permission_denied_message = 2131296439;
			
			// aapt resource value: 0x7f0900b8
			public const int hs__permission_denied_snackbar_action = 2131296440;
			
			// aapt resource value: 0x7f0900b9
			public const int hs__permission_not_granted = 2131296441;
			
			// aapt resource value: 0x7f0900ba
			public const int hs__permission_rationale_snackbar_action_label = 2131296442;
			
			// aapt resource value: 0x7f0900bb
			public const int hs__question_header = 2131296443;
			
			// aapt resource value: 0x7f0900bc
			public const int hs__question_helpful_message = 2131296444;
			
			// aapt resource value: 0x7f0900bd
			public const int hs__question_unhelpful_message = 2131296445;
			
			// aapt resource value: 0x7f0900be
			public const int hs__rate_button = 2131296446;
			
			// aapt resource value: 0x7f0900bf
			public const int hs__remove_screenshot_btn = 2131296447;
			
			// aapt resource value: 0x7f0900c0
			public const int hs__retry_faq_fetching_button = 2131296448;
			
			// aapt resource value: 0x7f0900c1
			public const int hs__review_accepted_message = 2131296449;
			
			// aapt resource value: 0x7f0900c2
			public const int hs__review_close_button = 2131296450;
			
			// aapt resource value: 0x7f0900c3
			public const int hs__review_message = 2131296451;
			
			// aapt resource value: 0x7f0900c4
			public const int hs__review_request_message = 2131296452;
			
			// aapt resource value: 0x7f0900c5
			public const int hs__review_title = 2131296453;
			
			// aapt resource value: 0x7f0900de
			public const int hs__screen_type = 2131296478;
			
			// aapt resource value: 0x7f0900c6
			public const int hs__screenshot_add = 2131296454;
			
			// aapt resource value: 0x7f0900c7
			public const int hs__screenshot_cloud_attach_error = 2131296455;
			
			// aapt resource value: 0x7f0900c8
			public const int hs__screenshot_limit_error = 2131296456;
			
			// aapt resource value: 0x7f0900c9
			public const int hs__screenshot_remove = 2131296457;
			
			// aapt resource value: 0x7f0900ca
			public const int hs__screenshot_sent_msg = 2131296458;
			
			// aapt resource value: 0x7f0900cb
			public const int hs__screenshot_upload_error_msg = 2131296459;
			
			// aapt resource value: 0x7f0900cc
			public const int hs__search_footer = 2131296460;
			
			// aapt resource value: 0x7f0900cd
			public const int hs__search_hint = 2131296461;
			
			// aapt resource value: 0x7f0900ce
			public const int hs__search_result_message = 2131296462;
			
			// aapt resource value: 0x7f0900cf
			public const int hs__search_result_title = 2131296463;
			
			// aapt resource value: 0x7f0900d0
			public const int hs__search_title = 2131296464;
			
			// aapt resource value: 0x7f0900d1
			public const int hs__select_a_question_message = 2131296465;
			
			// aapt resource value: 0x7f0900d2
			public const int hs__send_anyway = 2131296466;
			
			// aapt resource value: 0x7f0900d3
			public const int hs__send_msg_btn = 2131296467;
			
			// aapt resource value: 0x7f0900d4
			public const int hs__sending_fail_msg = 2131296468;
			
			// aapt resource value: 0x7f0900d5
			public const int hs__sending_msg = 2131296469;
			
			// aapt resource value: 0x7f0900d6
			public const int hs__solved_btn = 2131296470;
			
			// aapt resource value: 0x7f0900d7
			public const int hs__ssl_handshake_error = 2131296471;
			
			// aapt resource value: 0x7f0900d8
			public const int hs__ssl_peer_unverified_error = 2131296472;
			
			// aapt resource value: 0x7f0900d9
			public const int hs__starting_download = 2131296473;
			
			// aapt resource value: 0x7f0900da
			public const int hs__submit_conversation_btn = 2131296474;
			
			// aapt resource value: 0x7f0900db
			public const int hs__unsolved_btn = 2131296475;
			
			// aapt resource value: 0x7f0900dc
			public const int hs__username_blank_error = 2131296476;
			
			// aapt resource value: 0x7f0900dd
			public const int hs__username_hint = 2131296477;
			
			// aapt resource value: 0x7f0901c4
			public const int instagram = 2131296708;
			
			// aapt resource value: 0x7f090282
			public const int invite_more_facebook_friends = 2131296898;
			
			// aapt resource value: 0x7f090172
			public const int is_now_following_you = 2131296626;
			
			// aapt resource value: 0x7f09012d
			public const int lets_go = 2131296557;
			
			// aapt resource value: 0x7f090056
			public const int library_name = 2131296342;
			
			// aapt resource value: 0x7f090173
			public const int liked_your_ditty = 2131296627;
			
			// aapt resource value: 0x7f0901ec
			public const int likes = 2131296748;
			
			// aapt resource value: 0x7f090150
			public const int logged_user_message_text_likes = 2131296592;
			
			// aapt resource value: 0x7f09014f
			public const int logged_user_message_text_private = 2131296591;
			
			// aapt resource value: 0x7f09014e
			public const int logged_user_message_text_public = 2131296590;
			
			// aapt resource value: 0x7f09012f
			public const int login_email = 2131296559;
			
			// aapt resource value: 0x7f090130
			public const int login_facebook = 2131296560;
			
			// aapt resource value: 0x7f090132
			public const int login_login = 2131296562;
			
			// aapt resource value: 0x7f090131
			public const int login_signup = 2131296561;
			
			// aapt resource value: 0x7f09012e
			public const int login_twitter = 2131296558;
			
			// aapt resource value: 0x7f09014d
			public const int login_user_welcome_message = 2131296589;
			
			// aapt resource value: 0x7f09019c
			public const int logout = 2131296668;
			
			// aapt resource value: 0x7f0901c5
			public const int messenger = 2131296709;
			
			// aapt resource value: 0x7f0900fc
			public const int messenger_send_button_text = 2131296508;
			
			// aapt resource value: 0x7f09020c
			public const int minute_ago = 2131296780;
			
			// aapt resource value: 0x7f09020d
			public const int minutes_ago = 2131296781;
			
			// aapt resource value: 0x7f09019f
			public const int mobile_number = 2131296671;
			
			// aapt resource value: 0x7f0901a1
			public const int mobilenumbertext = 2131296673;
			
			// aapt resource value: 0x7f09020e
			public const int moment_ago = 2131296782;
			
			// aapt resource value: 0x7f090212
			public const int month_april = 2131296786;
			
			// aapt resource value: 0x7f090216
			public const int month_august = 2131296790;
			
			// aapt resource value: 0x7f09021a
			public const int month_december = 2131296794;
			
			// aapt resource value: 0x7f090210
			public const int month_february = 2131296784;
			
			// aapt resource value: 0x7f09020f
			public const int month_january = 2131296783;
			
			// aapt resource value: 0x7f090215
			public const int month_july = 2131296789;
			
			// aapt resource value: 0x7f090214
			public const int month_june = 2131296788;
			
			// aapt resource value: 0x7f090211
			public const int month_march = 2131296785;
			
			// aapt resource value: 0x7f090213
			public const int month_may = 2131296787;
			
			// aapt resource value: 0x7f090219
			public const int month_november = 2131296793;
			
			// aapt resource value: 0x7f090218
			public const int month_october = 2131296792;
			
			// aapt resource value: 0x7f090217
			public const int month_september = 2131296791;
			
			// aapt resource value: 0x7f09001e
			public const int mr_button_content_description = 2131296286;
			
			// aapt resource value: 0x7f09002e
			public const int mr_cast_button_connected = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int mr_cast_button_connecting = 2131296303;
			
			// aapt resource value: 0x7f090030
			public const int mr_cast_button_disconnected = 2131296304;
			
			// aapt resource value: 0x7f09001f
			public const int mr_chooser_searching = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int mr_chooser_title = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int mr_controller_album_art = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int mr_controller_casting_screen = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int mr_controller_close_description = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int mr_controller_collapse_group = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int mr_controller_disconnect = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int mr_controller_expand_group = 2131296294;
			
			// aapt resource value: 0x7f090027
			public const int mr_controller_no_info_available = 2131296295;
			
			// aapt resource value: 0x7f090028
			public const int mr_controller_no_media_selected = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int mr_controller_pause = 2131296297;
			
			// aapt resource value: 0x7f09002a
			public const int mr_controller_play = 2131296298;
			
			// aapt resource value: 0x7f09002b
			public const int mr_controller_stop = 2131296299;
			
			// aapt resource value: 0x7f090031
			public const int mr_controller_volume_slider = 2131296305;
			
			// aapt resource value: 0x7f09002c
			public const int mr_system_route_name = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int mr_user_route_category_name = 2131296301;
			
			// aapt resource value: 0x7f090288
			public const int my_profile_home_followers_screen_text = 2131296904;
			
			// aapt resource value: 0x7f090287
			public const int my_profile_home_likes_text = 2131296903;
			
			// aapt resource value: 0x7f090286
			public const int my_profile_home_title = 2131296902;
			
			// aapt resource value: 0x7f09028b
			public const int my_profile_menu_delete = 2131296907;
			
			// aapt resource value: 0x7f090289
			public const int my_profile_menu_savecamera = 2131296905;
			
			// aapt resource value: 0x7f09028a
			public const int my_profile_menu_share = 2131296906;
			
			// aapt resource value: 0x7f090142
			public const int my_songs = 2131296578;
			
			// aapt resource value: 0x7f09019d
			public const int name = 2131296669;
			
			// aapt resource value: 0x7f0901c1
			public const int new_gif_magic_incoming = 2131296705;
			
			// aapt resource value: 0x7f0901cc
			public const int new_menu = 2131296716;
			
			// aapt resource value: 0x7f09013e
			public const int next = 2131296574;
			
			// aapt resource value: 0x7f090171
			public const int no_activity_yet = 2131296625;
			
			// aapt resource value: 0x7f0901ad
			public const int no_cam = 2131296685;
			
			// aapt resource value: 0x7f0901cd
			public const int no_connection_detected = 2131296717;
			
			// aapt resource value: 0x7f090165
			public const int no_likes_yet = 2131296613;
			
			// aapt resource value: 0x7f090163
			public const int no_posts_user = 2131296611;
			
			// aapt resource value: 0x7f090164
			public const int no_posts_yet = 2131296612;
			
			// aapt resource value: 0x7f090166
			public const int no_privates_yet = 2131296614;
			
			// aapt resource value: 0x7f0901c2
			public const int no_videos_found = 2131296706;
			
			// aapt resource value: 0x7f0901a0
			public const int numbertext = 2131296672;
			
			// aapt resource value: 0x7f09011d
			public const int ok = 2131296541;
			
			// aapt resource value: 0x7f090138
			public const int onboarding_enable_find_friends_access_text = 2131296568;
			
			// aapt resource value: 0x7f090137
			public const int onboarding_enable_photo_access_text = 2131296567;
			
			// aapt resource value: 0x7f090136
			public const int onboarding_friends_connect_text = 2131296566;
			
			// aapt resource value: 0x7f090134
			public const int onboarding_friends_text = 2131296564;
			
			// aapt resource value: 0x7f090133
			public const int onboarding_photo_text = 2131296563;
			
			// aapt resource value: 0x7f090127
			public const int onboarding_terms_01 = 2131296551;
			
			// aapt resource value: 0x7f090128
			public const int onboarding_terms_02 = 2131296552;
			
			// aapt resource value: 0x7f090129
			public const int onboarding_terms_03 = 2131296553;
			
			// aapt resource value: 0x7f09012a
			public const int onboarding_terms_04 = 2131296554;
			
			// aapt resource value: 0x7f09012b
			public const int onboarding_terms_05 = 2131296555;
			
			// aapt resource value: 0x7f090120
			public const int onboarding_text_message_01 = 2131296544;
			
			// aapt resource value: 0x7f090121
			public const int onboarding_text_message_02 = 2131296545;
			
			// aapt resource value: 0x7f090122
			public const int onboarding_text_message_03 = 2131296546;
			
			// aapt resource value: 0x7f090123
			public const int onboarding_text_message_04 = 2131296547;
			
			// aapt resource value: 0x7f090124
			public const int onboarding_text_message_05 = 2131296548;
			
			// aapt resource value: 0x7f090125
			public const int onboarding_text_srsly = 2131296549;
			
			// aapt resource value: 0x7f090126
			public const int onboarding_text_stupid = 2131296550;
			
			// aapt resource value: 0x7f0901fb
			public const int only_gifs_star_wars = 2131296763;
			
			// aapt resource value: 0x7f0901c6
			public const int otherApp = 2131296710;
			
			// aapt resource value: 0x7f090114
			public const int page_title_activity = 2131296532;
			
			// aapt resource value: 0x7f090106
			public const int page_title_blocked_users = 2131296518;
			
			// aapt resource value: 0x7f090107
			public const int page_title_content_filter = 2131296519;
			
			// aapt resource value: 0x7f09010a
			public const int page_title_edit_profile = 2131296522;
			
			// aapt resource value: 0x7f090108
			public const int page_title_email = 2131296520;
			
			// aapt resource value: 0x7f09010d
			public const int page_title_enhance = 2131296525;
			
			// aapt resource value: 0x7f090113
			public const int page_title_find_friends = 2131296531;
			
			// aapt resource value: 0x7f090110
			public const int page_title_followers = 2131296528;
			
			// aapt resource value: 0x7f09010f
			public const int page_title_following = 2131296527;
			
			// aapt resource value: 0x7f090111
			public const int page_title_likes = 2131296529;
			
			// aapt resource value: 0x7f090109
			public const int page_title_mobile_number = 2131296521;
			
			// aapt resource value: 0x7f09011a
			public const int page_title_my_account = 2131296538;
			
			// aapt resource value: 0x7f090119
			public const int page_title_password_reset = 2131296537;
			
			// aapt resource value: 0x7f09010c
			public const int page_title_pick_the_music = 2131296524;
			
			// aapt resource value: 0x7f090116
			public const int page_title_profile_photo = 2131296534;
			
			// aapt resource value: 0x7f090105
			public const int page_title_settings = 2131296517;
			
			// aapt resource value: 0x7f09010e
			public const int page_title_share = 2131296526;
			
			// aapt resource value: 0x7f090112
			public const int page_title_shares = 2131296530;
			
			// aapt resource value: 0x7f09010b
			public const int page_title_shop = 2131296523;
			
			// aapt resource value: 0x7f090118
			public const int page_title_sign_in = 2131296536;
			
			// aapt resource value: 0x7f090117
			public const int page_title_sign_up = 2131296535;
			
			// aapt resource value: 0x7f09011b
			public const int page_title_single_ditty = 2131296539;
			
			// aapt resource value: 0x7f09011c
			public const int page_title_song_category = 2131296540;
			
			// aapt resource value: 0x7f090115
			public const int page_title_user_profile = 2131296533;
			
			// aapt resource value: 0x7f090182
			public const int permission_camera = 2131296642;
			
			// aapt resource value: 0x7f090185
			public const int permission_disabled = 2131296645;
			
			// aapt resource value: 0x7f090184
			public const int permission_enabled = 2131296644;
			
			// aapt resource value: 0x7f090186
			public const int permission_message = 2131296646;
			
			// aapt resource value: 0x7f090183
			public const int permission_photos = 2131296643;
			
			// aapt resource value: 0x7f0901f1
			public const int photo = 2131296753;
			
			// aapt resource value: 0x7f090135
			public const int photo_access_text = 2131296565;
			
			// aapt resource value: 0x7f0901cb
			public const int prepare_bar = 2131296715;
			
			// aapt resource value: 0x7f0901fd
			public const int press_and_hold = 2131296765;
			
			// aapt resource value: 0x7f090197
			public const int privacy_policy = 2131296663;
			
			// aapt resource value: 0x7f090152
			public const int private_banner = 2131296594;
			
			// aapt resource value: 0x7f0901f0
			public const int profilephoto = 2131296752;
			
			// aapt resource value: 0x7f0901f2
			public const int profiletext = 2131296754;
			
			// aapt resource value: 0x7f090151
			public const int public_banner = 2131296593;
			
			// aapt resource value: 0x7f090192
			public const int rate_ditty = 2131296658;
			
			// aapt resource value: 0x7f0901a9
			public const int @record = 2131296681;
			
			// aapt resource value: 0x7f090194
			public const int report_problem = 2131296660;
			
			// aapt resource value: 0x7f09016e
			public const int reported = 2131296622;
			
			// aapt resource value: 0x7f090195
			public const int request_song = 2131296661;
			
			// aapt resource value: 0x7f0901f3
			public const int reset = 2131296755;
			
			// aapt resource value: 0x7f0901f4
			public const int reset_message = 2131296756;
			
			// aapt resource value: 0x7f0901ce
			public const int retry = 2131296718;
			
			// aapt resource value: 0x7f0901ca
			public const int save_gallery = 2131296714;
			
			// aapt resource value: 0x7f090148
			public const int save_up_to_50 = 2131296584;
			
			// aapt resource value: 0x7f09028c
			public const int search = 2131296908;
			
			// aapt resource value: 0x7f090048
			public const int search_menu_title = 2131296328;
			
			// aapt resource value: 0x7f090284
			public const int searching_for_ditty_friends = 2131296900;
			
			// aapt resource value: 0x7f09018e
			public const int settings_category_about = 2131296654;
			
			// aapt resource value: 0x7f09018b
			public const int settings_category_account = 2131296651;
			
			// aapt resource value: 0x7f09018c
			public const int settings_category_general = 2131296652;
			
			// aapt resource value: 0x7f09018d
			public const int settings_category_support = 2131296653;
			
			// aapt resource value: 0x7f0901c3
			public const int share = 2131296707;
			
			// aapt resource value: 0x7f09014b
			public const int share_caps = 2131296587;
			
			// aapt resource value: 0x7f090174
			public const int shared_your_ditty = 2131296628;
			
			// aapt resource value: 0x7f0901f5
			public const int sign_in_upsell_guest_share = 2131296757;
			
			// aapt resource value: 0x7f0901f6
			public const int sign_in_upsell_message = 2131296758;
			
			// aapt resource value: 0x7f0901f7
			public const int sign_in_upsell_sign_up_today = 2131296759;
			
			// aapt resource value: 0x7f0901a3
			public const int sign_up_log_in = 2131296675;
			
			// aapt resource value: 0x7f0901e5
			public const int signin = 2131296741;
			
			// aapt resource value: 0x7f0901e4
			public const int signup = 2131296740;
			
			// aapt resource value: 0x7f09011f
			public const int skip = 2131296543;
			
			// aapt resource value: 0x7f090139
			public const int skip_for_now = 2131296569;
			
			// aapt resource value: 0x7f0901ff
			public const int song_cell_as_made_famous_by = 2131296767;
			
			// aapt resource value: 0x7f090200
			public const int song_cell_free = 2131296768;
			
			// aapt resource value: 0x7f090143
			public const int songs_you_own = 2131296579;
			
			// aapt resource value: 0x7f090049
			public const int status_bar_notification_info_overflow = 2131296329;
			
			// aapt resource value: 0x7f090008
			public const int store_picture_message = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int store_picture_title = 2131296265;
			
			// aapt resource value: 0x7f0901fe
			public const int swipe_for_filters = 2131296766;
			
			// aapt resource value: 0x7f0901fa
			public const int tap_add_confirm_clip = 2131296762;
			
			// aapt resource value: 0x7f0901f9
			public const int tap_new_song = 2131296761;
			
			// aapt resource value: 0x7f090196
			public const int terms_of_service = 2131296662;
			
			// aapt resource value: 0x7f0901a4
			public const int termsandconditions = 2131296676;
			
			// aapt resource value: 0x7f0901f8
			public const int text_caption = 2131296760;
			
			// aapt resource value: 0x7f090203
			public const int text_hottest_pack = 2131296771;
			
			// aapt resource value: 0x7f090204
			public const int text_most_popular_songs = 2131296772;
			
			// aapt resource value: 0x7f090285
			public const int this_may_take_a_while = 2131296901;
			
			// aapt resource value: 0x7f0901fc
			public const int timeline_full_press_delete = 2131296764;
			
			// aapt resource value: 0x7f09016f
			public const int toast_new_dittys = 2131296623;
			
			// aapt resource value: 0x7f09013f
			public const int try_song = 2131296575;
			
			// aapt resource value: 0x7f0901c8
			public const int twitter = 2131296712;
			
			// aapt resource value: 0x7f090202
			public const int upload_failed = 2131296770;
			
			// aapt resource value: 0x7f0901a7
			public const int videos = 2131296679;
			
			// aapt resource value: 0x7f090146
			public const int view = 2131296582;
			
			// aapt resource value: 0x7f090190
			public const int watch_other_dittys = 2131296656;
			
			// aapt resource value: 0x7f090206
			public const int week_ago = 2131296774;
			
			// aapt resource value: 0x7f090207
			public const int weeks_ago = 2131296775;
			
			// aapt resource value: 0x7f0901c0
			public const int working_some_gif_magic = 2131296704;
			
			// aapt resource value: 0x7f090149
			public const int you_are_awesome = 2131296585;
			
			// aapt resource value: 0x7f09014a
			public const int you_own_all_bundles = 2131296586;
		}
	}
}
#pragma warning restore 1591
