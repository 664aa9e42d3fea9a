#pragma warning disable 1591

namespace Ditty.Droid {
    
    
    public partial class Resource {
        
        public partial class String {
            
            // aapt resource value: 0x7f0b0089
            public const int ApplicationName = 2131427465;
            
            // aapt resource value: 0x7f0b0124
            public const int EmptyFeedText = 2131427620;
            
            // aapt resource value: 0x7f0b0088
            public const int Hello = 2131427464;
            
            // aapt resource value: 0x7f0b0051
            public const int abc_action_bar_home_description = 2131427409;
            
            // aapt resource value: 0x7f0b0052
            public const int abc_action_bar_up_description = 2131427410;
            
            // aapt resource value: 0x7f0b0053
            public const int abc_action_menu_overflow_description = 2131427411;
            
            // aapt resource value: 0x7f0b0054
            public const int abc_action_mode_done = 2131427412;
            
            // aapt resource value: 0x7f0b0055
            public const int abc_activity_chooser_view_see_all = 2131427413;
            
            // aapt resource value: 0x7f0b0056
            public const int abc_activitychooserview_choose_application = 2131427414;
            
            // aapt resource value: 0x7f0b0057
            public const int abc_capital_off = 2131427415;
            
            // aapt resource value: 0x7f0b0058
            public const int abc_capital_on = 2131427416;
            
            // aapt resource value: 0x7f0b006d
            public const int abc_font_family_body_1_material = 2131427437;
            
            // aapt resource value: 0x7f0b006e
            public const int abc_font_family_body_2_material = 2131427438;
            
            // aapt resource value: 0x7f0b006f
            public const int abc_font_family_button_material = 2131427439;
            
            // aapt resource value: 0x7f0b0070
            public const int abc_font_family_caption_material = 2131427440;
            
            // aapt resource value: 0x7f0b0071
            public const int abc_font_family_display_1_material = 2131427441;
            
            // aapt resource value: 0x7f0b0072
            public const int abc_font_family_display_2_material = 2131427442;
            
            // aapt resource value: 0x7f0b0073
            public const int abc_font_family_display_3_material = 2131427443;
            
            // aapt resource value: 0x7f0b0074
            public const int abc_font_family_display_4_material = 2131427444;
            
            // aapt resource value: 0x7f0b0075
            public const int abc_font_family_headline_material = 2131427445;
            
            // aapt resource value: 0x7f0b0076
            public const int abc_font_family_menu_material = 2131427446;
            
            // aapt resource value: 0x7f0b0077
            public const int abc_font_family_subhead_material = 2131427447;
            
            // aapt resource value: 0x7f0b0078
            public const int abc_font_family_title_material = 2131427448;
            
            // aapt resource value: 0x7f0b0059
            public const int abc_menu_alt_shortcut_label = 2131427417;
            
            // aapt resource value: 0x7f0b005a
            public const int abc_menu_ctrl_shortcut_label = 2131427418;
            
            // aapt resource value: 0x7f0b005b
            public const int abc_menu_delete_shortcut_label = 2131427419;
            
            // aapt resource value: 0x7f0b005c
            public const int abc_menu_enter_shortcut_label = 2131427420;
            
            // aapt resource value: 0x7f0b005d
            public const int abc_menu_function_shortcut_label = 2131427421;
            
            // aapt resource value: 0x7f0b005e
            public const int abc_menu_meta_shortcut_label = 2131427422;
            
            // aapt resource value: 0x7f0b005f
            public const int abc_menu_shift_shortcut_label = 2131427423;
            
            // aapt resource value: 0x7f0b0060
            public const int abc_menu_space_shortcut_label = 2131427424;
            
            // aapt resource value: 0x7f0b0061
            public const int abc_menu_sym_shortcut_label = 2131427425;
            
            // aapt resource value: 0x7f0b0062
            public const int abc_prepend_shortcut_label = 2131427426;
            
            // aapt resource value: 0x7f0b0063
            public const int abc_search_hint = 2131427427;
            
            // aapt resource value: 0x7f0b0064
            public const int abc_searchview_description_clear = 2131427428;
            
            // aapt resource value: 0x7f0b0065
            public const int abc_searchview_description_query = 2131427429;
            
            // aapt resource value: 0x7f0b0066
            public const int abc_searchview_description_search = 2131427430;
            
            // aapt resource value: 0x7f0b0067
            public const int abc_searchview_description_submit = 2131427431;
            
            // aapt resource value: 0x7f0b0068
            public const int abc_searchview_description_voice = 2131427432;
            
            // aapt resource value: 0x7f0b0069
            public const int abc_shareactionprovider_share_with = 2131427433;
            
            // aapt resource value: 0x7f0b006a
            public const int abc_shareactionprovider_share_with_application = 2131427434;
            
            // aapt resource value: 0x7f0b006b
            public const int abc_toolbar_collapse_description = 2131427435;
            
            // aapt resource value: 0x7f0b01ef
            public const int access_gallery = 2131427823;
            
            // aapt resource value: 0x7f0b01d9
            public const int account_recovery_text = 2131427801;
            
            // aapt resource value: 0x7f0b01b2
            public const int account_settings = 2131427762;
            
            // aapt resource value: 0x7f0b018e
            public const int activity = 2131427726;
            
            // aapt resource value: 0x7f0b0237
            public const int add_a_comment = 2131427895;
            
            // aapt resource value: 0x7f0b017c
            public const int add_first_comment = 2131427708;
            
            // aapt resource value: 0x7f0b01dd
            public const int add_gifs = 2131427805;
            
            // aapt resource value: 0x7f0b0291
            public const int alert_account_restored_message = 2131427985;
            
            // aapt resource value: 0x7f0b0290
            public const int alert_account_restored_title = 2131427984;
            
            // aapt resource value: 0x7f0b0278
            public const int alert_are_you_sure_title = 2131427960;
            
            // aapt resource value: 0x7f0b026f
            public const int alert_button_cancel = 2131427951;
            
            // aapt resource value: 0x7f0b0277
            public const int alert_button_cancel_discard_ditty = 2131427959;
            
            // aapt resource value: 0x7f0b01d2
            public const int alert_button_deactivate = 2131427794;
            
            // aapt resource value: 0x7f0b0270
            public const int alert_button_delete = 2131427952;
            
            // aapt resource value: 0x7f0b0276
            public const int alert_button_discard_discard_ditty = 2131427958;
            
            // aapt resource value: 0x7f0b027b
            public const int alert_button_dismiss = 2131427963;
            
            // aapt resource value: 0x7f0b0272
            public const int alert_button_edit = 2131427954;
            
            // aapt resource value: 0x7f0b0271
            public const int alert_button_log_out = 2131427953;
            
            // aapt resource value: 0x7f0b026e
            public const int alert_button_ok = 2131427950;
            
            // aapt resource value: 0x7f0b026d
            public const int alert_button_retry = 2131427949;
            
            // aapt resource value: 0x7f0b0279
            public const int alert_button_sure = 2131427961;
            
            // aapt resource value: 0x7f0b0273
            public const int alert_button_undo = 2131427955;
            
            // aapt resource value: 0x7f0b02a8
            public const int alert_cannot_save_public_ditty_message = 2131428008;
            
            // aapt resource value: 0x7f0b02a7
            public const int alert_cannot_save_public_ditty_title = 2131428007;
            
            // aapt resource value: 0x7f0b0293
            public const int alert_connection_unsuccessful_message = 2131427987;
            
            // aapt resource value: 0x7f0b0292
            public const int alert_connection_unsuccessful_title = 2131427986;
            
            // aapt resource value: 0x7f0b02a1
            public const int alert_delete_ditty_message = 2131428001;
            
            // aapt resource value: 0x7f0b02a0
            public const int alert_delete_ditty_title = 2131428000;
            
            // aapt resource value: 0x7f0b02ba
            public const int alert_display_name_empty_message = 2131428026;
            
            // aapt resource value: 0x7f0b02b9
            public const int alert_display_name_empty_title = 2131428025;
            
            // aapt resource value: 0x7f0b02aa
            public const int alert_ditty_copied_to_clipboard_message = 2131428010;
            
            // aapt resource value: 0x7f0b02a9
            public const int alert_ditty_copied_to_clipboard_title = 2131428009;
            
            // aapt resource value: 0x7f0b02ac
            public const int alert_ditty_not_copied_to_clipboard_message = 2131428012;
            
            // aapt resource value: 0x7f0b02ab
            public const int alert_ditty_not_copied_to_clipboard_title = 2131428011;
            
            // aapt resource value: 0x7f0b027c
            public const int alert_ditty_reported_title = 2131427964;
            
            // aapt resource value: 0x7f0b02ae
            public const int alert_ditty_saved_to_camera_roll_message = 2131428014;
            
            // aapt resource value: 0x7f0b02ad
            public const int alert_ditty_saved_to_camera_roll_title = 2131428013;
            
            // aapt resource value: 0x7f0b02b1
            public const int alert_dont_forget_to_attach_ditty_title = 2131428017;
            
            // aapt resource value: 0x7f0b029f
            public const int alert_email_incorrect_format_message = 2131427999;
            
            // aapt resource value: 0x7f0b029e
            public const int alert_email_incorrect_format_title = 2131427998;
            
            // aapt resource value: 0x7f0b029d
            public const int alert_email_unavailable_message = 2131427997;
            
            // aapt resource value: 0x7f0b029c
            public const int alert_email_unavailable_title = 2131427996;
            
            // aapt resource value: 0x7f0b028f
            public const int alert_enable_permission_camera_message = 2131427983;
            
            // aapt resource value: 0x7f0b028e
            public const int alert_enable_permission_camera_title = 2131427982;
            
            // aapt resource value: 0x7f0b029b
            public const int alert_incorrect_password_message = 2131427995;
            
            // aapt resource value: 0x7f0b029a
            public const int alert_incorrect_password_title = 2131427994;
            
            // aapt resource value: 0x7f0b0281
            public const int alert_log_out_comfirm_message = 2131427969;
            
            // aapt resource value: 0x7f0b0280
            public const int alert_log_out_comfirm_title = 2131427968;
            
            // aapt resource value: 0x7f0b0275
            public const int alert_login_discard_ditty_message = 2131427957;
            
            // aapt resource value: 0x7f0b0274
            public const int alert_login_discard_ditty_title = 2131427956;
            
            // aapt resource value: 0x7f0b0288
            public const int alert_login_failed_message = 2131427976;
            
            // aapt resource value: 0x7f0b0287
            public const int alert_login_failed_title = 2131427975;
            
            // aapt resource value: 0x7f0b0295
            public const int alert_login_unsuccessful_message = 2131427989;
            
            // aapt resource value: 0x7f0b0294
            public const int alert_login_unsuccessful_title = 2131427988;
            
            // aapt resource value: 0x7f0b0283
            public const int alert_need_internet_connection_message = 2131427971;
            
            // aapt resource value: 0x7f0b0282
            public const int alert_need_internet_connection_title = 2131427970;
            
            // aapt resource value: 0x7f0b0284
            public const int alert_needs_internet_connection = 2131427972;
            
            // aapt resource value: 0x7f0b0297
            public const int alert_new_account_message = 2131427991;
            
            // aapt resource value: 0x7f0b0298
            public const int alert_new_account_negative_button = 2131427992;
            
            // aapt resource value: 0x7f0b0299
            public const int alert_new_account_positive_button = 2131427993;
            
            // aapt resource value: 0x7f0b0296
            public const int alert_new_account_title = 2131427990;
            
            // aapt resource value: 0x7f0b027f
            public const int alert_no_connection_detected_message = 2131427967;
            
            // aapt resource value: 0x7f0b027e
            public const int alert_no_connection_detected_title = 2131427966;
            
            // aapt resource value: 0x7f0b02b0
            public const int alert_not_enough_room_on_device_message = 2131428016;
            
            // aapt resource value: 0x7f0b02af
            public const int alert_not_enough_room_on_device_title = 2131428015;
            
            // aapt resource value: 0x7f0b028a
            public const int alert_server_error_message = 2131427978;
            
            // aapt resource value: 0x7f0b0289
            public const int alert_server_error_title = 2131427977;
            
            // aapt resource value: 0x7f0b028d
            public const int alert_server_timeout_help = 2131427981;
            
            // aapt resource value: 0x7f0b028c
            public const int alert_server_timeout_message = 2131427980;
            
            // aapt resource value: 0x7f0b028b
            public const int alert_server_timeout_title = 2131427979;
            
            // aapt resource value: 0x7f0b02a6
            public const int alert_service_not_available_message = 2131428006;
            
            // aapt resource value: 0x7f0b02b3
            public const int alert_share_download_completely_message = 2131428019;
            
            // aapt resource value: 0x7f0b02b2
            public const int alert_share_download_completely_title = 2131428018;
            
            // aapt resource value: 0x7f0b02a3
            public const int alert_share_premium_song_message = 2131428003;
            
            // aapt resource value: 0x7f0b02a2
            public const int alert_share_premium_song_title = 2131428002;
            
            // aapt resource value: 0x7f0b02be
            public const int alert_sth_wrong_message = 2131428030;
            
            // aapt resource value: 0x7f0b02bd
            public const int alert_sth_wrong_title = 2131428029;
            
            // aapt resource value: 0x7f0b02bc
            public const int alert_too_short_message = 2131428028;
            
            // aapt resource value: 0x7f0b02bb
            public const int alert_too_short_title = 2131428027;
            
            // aapt resource value: 0x7f0b0286
            public const int alert_try_a_new_song_message = 2131427974;
            
            // aapt resource value: 0x7f0b0285
            public const int alert_try_a_new_song_title = 2131427973;
            
            // aapt resource value: 0x7f0b027a
            public const int alert_user_blocked_title = 2131427962;
            
            // aapt resource value: 0x7f0b027d
            public const int alert_user_reported_title = 2131427965;
            
            // aapt resource value: 0x7f0b02b8
            public const int alert_username_empty_message = 2131428024;
            
            // aapt resource value: 0x7f0b02b7
            public const int alert_username_empty_title = 2131428023;
            
            // aapt resource value: 0x7f0b02b6
            public const int alert_username_sign_up_unavailable_message = 2131428022;
            
            // aapt resource value: 0x7f0b02b5
            public const int alert_username_unavailable_message = 2131428021;
            
            // aapt resource value: 0x7f0b02b4
            public const int alert_username_unavailable_title = 2131428020;
            
            // aapt resource value: 0x7f0b02a5
            public const int alert_wait_for_download_message = 2131428005;
            
            // aapt resource value: 0x7f0b02a4
            public const int alert_wait_for_download_title = 2131428004;
            
            // aapt resource value: 0x7f0b0105
            public const int app_name = 2131427589;
            
            // aapt resource value: 0x7f0b0079
            public const int appbar_scrolling_view_behavior = 2131427449;
            
            // aapt resource value: 0x7f0b01df
            public const int back_cam = 2131427807;
            
            // aapt resource value: 0x7f0b0132
            public const int be = 2131427634;
            
            // aapt resource value: 0x7f0b019b
            public const int birthday = 2131427739;
            
            // aapt resource value: 0x7f0b019c
            public const int birthdaytextview = 2131427740;
            
            // aapt resource value: 0x7f0b023c
            public const int blockedUsers = 2131427900;
            
            // aapt resource value: 0x7f0b007a
            public const int bottom_sheet_behavior = 2131427450;
            
            // aapt resource value: 0x7f0b01a3
            public const int button_like = 2131427747;
            
            // aapt resource value: 0x7f0b01a4
            public const int button_liked = 2131427748;
            
            // aapt resource value: 0x7f0b019f
            public const int button_post = 2131427743;
            
            // aapt resource value: 0x7f0b01a0
            public const int button_posts = 2131427744;
            
            // aapt resource value: 0x7f0b01a1
            public const int button_private = 2131427745;
            
            // aapt resource value: 0x7f0b01a2
            public const int button_privates = 2131427746;
            
            // aapt resource value: 0x7f0b0209
            public const int button_text_post = 2131427849;
            
            // aapt resource value: 0x7f0b0208
            public const int button_text_private = 2131427848;
            
            // aapt resource value: 0x7f0b0256
            public const int button_view_pack = 2131427926;
            
            // aapt resource value: 0x7f0b0252
            public const int buy = 2131427922;
            
            // aapt resource value: 0x7f0b019e
            public const int cancel = 2131427742;
            
            // aapt resource value: 0x7f0b01f1
            public const int cancel_selection = 2131427825;
            
            // aapt resource value: 0x7f0b0152
            public const int category = 2131427666;
            
            // aapt resource value: 0x7f0b01c5
            public const int category_account_actions = 2131427781;
            
            // aapt resource value: 0x7f0b01c3
            public const int category_myaccount = 2131427779;
            
            // aapt resource value: 0x7f0b01c4
            public const int change_password = 2131427780;
            
            // aapt resource value: 0x7f0b007b
            public const int character_counter_content_description = 2131427451;
            
            // aapt resource value: 0x7f0b007c
            public const int character_counter_pattern = 2131427452;
            
            // aapt resource value: 0x7f0b014f
            public const int check_out_the_ditty_store = 2131427663;
            
            // aapt resource value: 0x7f0b014a
            public const int choosing_a_song = 2131427658;
            
            // aapt resource value: 0x7f0b0106
            public const int com_crashlytics_android_build_id = 2131427590;
            
            // aapt resource value: 0x7f0b0021
            public const int com_facebook_device_auth_instructions = 2131427361;
            
            // aapt resource value: 0x7f0b0022
            public const int com_facebook_image_download_unknown_error = 2131427362;
            
            // aapt resource value: 0x7f0b0023
            public const int com_facebook_internet_permission_error_message = 2131427363;
            
            // aapt resource value: 0x7f0b0024
            public const int com_facebook_internet_permission_error_title = 2131427364;
            
            // aapt resource value: 0x7f0b0025
            public const int com_facebook_like_button_liked = 2131427365;
            
            // aapt resource value: 0x7f0b0026
            public const int com_facebook_like_button_not_liked = 2131427366;
            
            // aapt resource value: 0x7f0b0027
            public const int com_facebook_loading = 2131427367;
            
            // aapt resource value: 0x7f0b0028
            public const int com_facebook_loginview_cancel_action = 2131427368;
            
            // aapt resource value: 0x7f0b0029
            public const int com_facebook_loginview_log_in_button = 2131427369;
            
            // aapt resource value: 0x7f0b002a
            public const int com_facebook_loginview_log_in_button_continue = 2131427370;
            
            // aapt resource value: 0x7f0b002b
            public const int com_facebook_loginview_log_in_button_long = 2131427371;
            
            // aapt resource value: 0x7f0b002c
            public const int com_facebook_loginview_log_out_action = 2131427372;
            
            // aapt resource value: 0x7f0b002d
            public const int com_facebook_loginview_log_out_button = 2131427373;
            
            // aapt resource value: 0x7f0b002e
            public const int com_facebook_loginview_logged_in_as = 2131427374;
            
            // aapt resource value: 0x7f0b002f
            public const int com_facebook_loginview_logged_in_using_facebook = 2131427375;
            
            // aapt resource value: 0x7f0b0030
            public const int com_facebook_send_button_text = 2131427376;
            
            // aapt resource value: 0x7f0b0031
            public const int com_facebook_share_button_text = 2131427377;
            
            // aapt resource value: 0x7f0b0032
            public const int com_facebook_smart_device_instructions = 2131427378;
            
            // aapt resource value: 0x7f0b0033
            public const int com_facebook_smart_device_instructions_or = 2131427379;
            
            // aapt resource value: 0x7f0b0034
            public const int com_facebook_smart_login_confirmation_cancel = 2131427380;
            
            // aapt resource value: 0x7f0b0035
            public const int com_facebook_smart_login_confirmation_continue_as = 2131427381;
            
            // aapt resource value: 0x7f0b0036
            public const int com_facebook_smart_login_confirmation_title = 2131427382;
            
            // aapt resource value: 0x7f0b0037
            public const int com_facebook_tooltip_default = 2131427383;
            
            // aapt resource value: 0x7f0b0238
            public const int comment_deleted = 2131427896;
            
            // aapt resource value: 0x7f0b0193
            public const int commented_on_your_ditty = 2131427731;
            
            // aapt resource value: 0x7f0b0233
            public const int comments = 2131427891;
            
            // aapt resource value: 0x7f0b0234
            public const int comments_edit = 2131427892;
            
            // aapt resource value: 0x7f0b030e
            public const int comments_notifications_message = 2131428110;
            
            // aapt resource value: 0x7f0b0009
            public const int common_google_play_services_enable_button = 2131427337;
            
            // aapt resource value: 0x7f0b000a
            public const int common_google_play_services_enable_text = 2131427338;
            
            // aapt resource value: 0x7f0b000b
            public const int common_google_play_services_enable_title = 2131427339;
            
            // aapt resource value: 0x7f0b000c
            public const int common_google_play_services_install_button = 2131427340;
            
            // aapt resource value: 0x7f0b000d
            public const int common_google_play_services_install_text = 2131427341;
            
            // aapt resource value: 0x7f0b000e
            public const int common_google_play_services_install_title = 2131427342;
            
            // aapt resource value: 0x7f0b000f
            public const int common_google_play_services_notification_ticker = 2131427343;
            
            // aapt resource value: 0x7f0b0008
            public const int common_google_play_services_unknown_issue = 2131427336;
            
            // aapt resource value: 0x7f0b0010
            public const int common_google_play_services_unsupported_text = 2131427344;
            
            // aapt resource value: 0x7f0b0011
            public const int common_google_play_services_update_button = 2131427345;
            
            // aapt resource value: 0x7f0b0012
            public const int common_google_play_services_update_text = 2131427346;
            
            // aapt resource value: 0x7f0b0013
            public const int common_google_play_services_update_title = 2131427347;
            
            // aapt resource value: 0x7f0b0014
            public const int common_google_play_services_updating_text = 2131427348;
            
            // aapt resource value: 0x7f0b0015
            public const int common_google_play_services_wear_update_text = 2131427349;
            
            // aapt resource value: 0x7f0b0016
            public const int common_open_on_phone = 2131427350;
            
            // aapt resource value: 0x7f0b0017
            public const int common_signin_button_text = 2131427351;
            
            // aapt resource value: 0x7f0b0018
            public const int common_signin_button_text_long = 2131427352;
            
            // aapt resource value: 0x7f0b0195
            public const int congrats = 2131427733;
            
            // aapt resource value: 0x7f0b023e
            public const int contentFilter = 2131427902;
            
            // aapt resource value: 0x7f0b01cc
            public const int country = 2131427788;
            
            // aapt resource value: 0x7f0b025a
            public const int day_ago = 2131427930;
            
            // aapt resource value: 0x7f0b025b
            public const int days_ago = 2131427931;
            
            // aapt resource value: 0x7f0b01ce
            public const int deactivate_account = 2131427790;
            
            // aapt resource value: 0x7f0b01d5
            public const int deactivate_account_failed_msg = 2131427797;
            
            // aapt resource value: 0x7f0b01d4
            public const int deactivate_account_failed_title = 2131427796;
            
            // aapt resource value: 0x7f0b01d1
            public const int deactivate_account_msg = 2131427793;
            
            // aapt resource value: 0x7f0b01d0
            public const int deactivate_account_title = 2131427792;
            
            // aapt resource value: 0x7f0b01d7
            public const int deactivate_account_wait_msg = 2131427799;
            
            // aapt resource value: 0x7f0b01d6
            public const int deactivate_account_wait_title = 2131427798;
            
            // aapt resource value: 0x7f0b01d3
            public const int deactivate_acount_header = 2131427795;
            
            // aapt resource value: 0x7f0b01cf
            public const int deactivate_acount_item = 2131427791;
            
            // aapt resource value: 0x7f0b0002
            public const int default_web_client_id = 2131427330;
            
            // aapt resource value: 0x7f0b01f2
            public const int delete = 2131427826;
            
            // aapt resource value: 0x7f0b0166
            public const int dialog_block_user = 2131427686;
            
            // aapt resource value: 0x7f0b016d
            public const int dialog_cancel = 2131427693;
            
            // aapt resource value: 0x7f0b016b
            public const int dialog_delete = 2131427691;
            
            // aapt resource value: 0x7f0b016a
            public const int dialog_delete_alert_message = 2131427690;
            
            // aapt resource value: 0x7f0b016c
            public const int dialog_delete_alert_messageText = 2131427692;
            
            // aapt resource value: 0x7f0b020c
            public const int dialog_discard_ditty = 2131427852;
            
            // aapt resource value: 0x7f0b020b
            public const int dialog_edit = 2131427851;
            
            // aapt resource value: 0x7f0b0168
            public const int dialog_edit_caption = 2131427688;
            
            // aapt resource value: 0x7f0b0169
            public const int dialog_other_share_options = 2131427689;
            
            // aapt resource value: 0x7f0b01c1
            public const int dialog_rate_app_later = 2131427777;
            
            // aapt resource value: 0x7f0b01bf
            public const int dialog_rate_app_message = 2131427775;
            
            // aapt resource value: 0x7f0b01c2
            public const int dialog_rate_app_no_thanks = 2131427778;
            
            // aapt resource value: 0x7f0b01c0
            public const int dialog_rate_app_ok = 2131427776;
            
            // aapt resource value: 0x7f0b01be
            public const int dialog_rate_app_title = 2131427774;
            
            // aapt resource value: 0x7f0b0162
            public const int dialog_report = 2131427682;
            
            // aapt resource value: 0x7f0b0164
            public const int dialog_report_inappropriate = 2131427684;
            
            // aapt resource value: 0x7f0b0165
            public const int dialog_report_inappropriate_content = 2131427685;
            
            // aapt resource value: 0x7f0b0163
            public const int dialog_report_spam = 2131427683;
            
            // aapt resource value: 0x7f0b0161
            public const int dialog_save_to_gallery = 2131427681;
            
            // aapt resource value: 0x7f0b0167
            public const int dialog_unblock_user = 2131427687;
            
            // aapt resource value: 0x7f0b0160
            public const int dialog_upload_now = 2131427680;
            
            // aapt resource value: 0x7f0b0146
            public const int discard = 2131427654;
            
            // aapt resource value: 0x7f0b0145
            public const int discard_clips_message = 2131427653;
            
            // aapt resource value: 0x7f0b0144
            public const int discard_clips_title = 2131427652;
            
            // aapt resource value: 0x7f0b01b9
            public const int ditty_api = 2131427769;
            
            // aapt resource value: 0x7f0b0177
            public const int ditty_feed_likes = 2131427703;
            
            // aapt resource value: 0x7f0b0176
            public const int ditty_feed_plays = 2131427702;
            
            // aapt resource value: 0x7f0b0178
            public const int ditty_feed_shares = 2131427704;
            
            // aapt resource value: 0x7f0b0107
            public const int ditty_notification_channel = 2131427591;
            
            // aapt resource value: 0x7f0b0109
            public const int ditty_notification_channel_description = 2131427593;
            
            // aapt resource value: 0x7f0b0108
            public const int ditty_notification_channel_id = 2131427592;
            
            // aapt resource value: 0x7f0b0175
            public const int ditty_uploading_failed_message = 2131427701;
            
            // aapt resource value: 0x7f0b0174
            public const int ditty_uploading_finishing_message = 2131427700;
            
            // aapt resource value: 0x7f0b0172
            public const int ditty_uploading_message = 2131427698;
            
            // aapt resource value: 0x7f0b0173
            public const int ditty_uploading_success_message = 2131427699;
            
            // aapt resource value: 0x7f0b0147
            public const int dont_discard = 2131427655;
            
            // aapt resource value: 0x7f0b01ff
            public const int download = 2131427839;
            
            // aapt resource value: 0x7f0b019d
            public const int edit = 2131427741;
            
            // aapt resource value: 0x7f0b0157
            public const int edit_profile = 2131427671;
            
            // aapt resource value: 0x7f0b0198
            public const int edit_profile_display_name = 2131427736;
            
            // aapt resource value: 0x7f0b0199
            public const int edit_profile_username = 2131427737;
            
            // aapt resource value: 0x7f0b01c8
            public const int email = 2131427784;
            
            // aapt resource value: 0x7f0b0220
            public const int email_button_signin = 2131427872;
            
            // aapt resource value: 0x7f0b023d
            public const int empty_blocked_users_list = 2131427901;
            
            // aapt resource value: 0x7f0b0235
            public const int empty_comments_list = 2131427893;
            
            // aapt resource value: 0x7f0b022f
            public const int empty_follower_list = 2131427887;
            
            // aapt resource value: 0x7f0b022c
            public const int empty_following_list = 2131427884;
            
            // aapt resource value: 0x7f0b01f0
            public const int empty_gallery = 2131427824;
            
            // aapt resource value: 0x7f0b032a
            public const int empty_gif_picker_list = 2131428138;
            
            // aapt resource value: 0x7f0b0232
            public const int empty_likes_list = 2131427890;
            
            // aapt resource value: 0x7f0b0302
            public const int empty_search_users_list = 2131428098;
            
            // aapt resource value: 0x7f0b023b
            public const int empty_shares_list = 2131427899;
            
            // aapt resource value: 0x7f0b01aa
            public const int enable_access = 2131427754;
            
            // aapt resource value: 0x7f0b01ad
            public const int enable_access_edit_photo_camera_roll = 2131427757;
            
            // aapt resource value: 0x7f0b01ac
            public const int enable_access_save_ditty_camera_roll = 2131427756;
            
            // aapt resource value: 0x7f0b01ab
            public const int enable_access_videos_camera_roll = 2131427755;
            
            // aapt resource value: 0x7f0b01ec
            public const int enhance_cleanspeak_button = 2131427820;
            
            // aapt resource value: 0x7f0b01eb
            public const int enhance_cleanspeak_dont_worry = 2131427819;
            
            // aapt resource value: 0x7f0b01e9
            public const int enhance_cleanspeak_heads_up = 2131427817;
            
            // aapt resource value: 0x7f0b01ea
            public const int enhance_cleanspeak_profanity_filter = 2131427818;
            
            // aapt resource value: 0x7f0b01ed
            public const int enhance_loading_overlay_preview_loading = 2131427821;
            
            // aapt resource value: 0x7f0b01ee
            public const int enhance_loading_overlay_tap_anywhere = 2131427822;
            
            // aapt resource value: 0x7f0b01e2
            public const int enhance_tutorial_text_01 = 2131427810;
            
            // aapt resource value: 0x7f0b01e3
            public const int enhance_tutorial_text_02 = 2131427811;
            
            // aapt resource value: 0x7f0b01e4
            public const int enhance_tutorial_text_03 = 2131427812;
            
            // aapt resource value: 0x7f0b01e5
            public const int enhance_tutorial_text_04 = 2131427813;
            
            // aapt resource value: 0x7f0b01e6
            public const int enhance_tutorial_text_05 = 2131427814;
            
            // aapt resource value: 0x7f0b01e7
            public const int enhance_tutorial_text_06 = 2131427815;
            
            // aapt resource value: 0x7f0b01e8
            public const int enhance_tutorial_text_07 = 2131427816;
            
            // aapt resource value: 0x7f0b01e1
            public const int enhance_tutorial_title_01 = 2131427809;
            
            // aapt resource value: 0x7f0b0228
            public const int error_email_message_validate = 2131427880;
            
            // aapt resource value: 0x7f0b022a
            public const int error_facebookLogin_msg = 2131427882;
            
            // aapt resource value: 0x7f0b0229
            public const int error_facebookLogin_title = 2131427881;
            
            // aapt resource value: 0x7f0b0227
            public const int error_message_email = 2131427879;
            
            // aapt resource value: 0x7f0b0224
            public const int error_message_password = 2131427876;
            
            // aapt resource value: 0x7f0b0225
            public const int error_message_username = 2131427877;
            
            // aapt resource value: 0x7f0b0226
            public const int error_message_username_weak = 2131427878;
            
            // aapt resource value: 0x7f0b01bc
            public const int eula = 2131427772;
            
            // aapt resource value: 0x7f0b014b
            public const int explore = 2131427659;
            
            // aapt resource value: 0x7f0b015f
            public const int exporting = 2131427679;
            
            // aapt resource value: 0x7f0b007d
            public const int fab_transformation_scrim_behavior = 2131427453;
            
            // aapt resource value: 0x7f0b007e
            public const int fab_transformation_sheet_behavior = 2131427454;
            
            // aapt resource value: 0x7f0b0201
            public const int facebook = 2131427841;
            
            // aapt resource value: 0x7f0b001f
            public const int fcm_fallback_notification_channel_label = 2131427359;
            
            // aapt resource value: 0x7f0b017a
            public const int featured = 2131427706;
            
            // aapt resource value: 0x7f0b0196
            public const int featured_ditty = 2131427734;
            
            // aapt resource value: 0x7f0b021c
            public const int feo_blush = 2131427868;
            
            // aapt resource value: 0x7f0b0212
            public const int feo_brooklyn = 2131427858;
            
            // aapt resource value: 0x7f0b0219
            public const int feo_candy = 2131427865;
            
            // aapt resource value: 0x7f0b0217
            public const int feo_crush = 2131427863;
            
            // aapt resource value: 0x7f0b0214
            public const int feo_drama = 2131427860;
            
            // aapt resource value: 0x7f0b0210
            public const int feo_freezer = 2131427856;
            
            // aapt resource value: 0x7f0b0211
            public const int feo_fresh = 2131427857;
            
            // aapt resource value: 0x7f0b0215
            public const int feo_kaleidoscape = 2131427861;
            
            // aapt resource value: 0x7f0b0216
            public const int feo_let_it_snow = 2131427862;
            
            // aapt resource value: 0x7f0b020d
            public const int feo_no_filter = 2131427853;
            
            // aapt resource value: 0x7f0b0213
            public const int feo_old_school = 2131427859;
            
            // aapt resource value: 0x7f0b020e
            public const int feo_pretty = 2131427854;
            
            // aapt resource value: 0x7f0b021a
            public const int feo_rgb3d = 2131427866;
            
            // aapt resource value: 0x7f0b020f
            public const int feo_space_cave = 2131427855;
            
            // aapt resource value: 0x7f0b0218
            public const int feo_tree_fort = 2131427864;
            
            // aapt resource value: 0x7f0b021b
            public const int feo_xray = 2131427867;
            
            // aapt resource value: 0x7f0b02f6
            public const int fetching_ditty_friends = 2131428086;
            
            // aapt resource value: 0x7f0b015e
            public const int fetching_your_dittys = 2131427678;
            
            // aapt resource value: 0x7f0b02de
            public const int find_friends_connect_facebook = 2131428062;
            
            // aapt resource value: 0x7f0b02df
            public const int find_friends_connect_my_contacts = 2131428063;
            
            // aapt resource value: 0x7f0b02dd
            public const int find_friends_connect_twitter = 2131428061;
            
            // aapt resource value: 0x7f0b02f2
            public const int find_friends_contact_on_ditty = 2131428082;
            
            // aapt resource value: 0x7f0b02f3
            public const int find_friends_contacts_on_ditty = 2131428083;
            
            // aapt resource value: 0x7f0b02e4
            public const int find_friends_empty_cover_contacts_message = 2131428068;
            
            // aapt resource value: 0x7f0b02e1
            public const int find_friends_empty_cover_ditty_message = 2131428065;
            
            // aapt resource value: 0x7f0b02e3
            public const int find_friends_empty_cover_facebook_message = 2131428067;
            
            // aapt resource value: 0x7f0b02e2
            public const int find_friends_empty_cover_twitter_message = 2131428066;
            
            // aapt resource value: 0x7f0b02e8
            public const int find_friends_follow_all = 2131428072;
            
            // aapt resource value: 0x7f0b02eb
            public const int find_friends_friend_follow = 2131428075;
            
            // aapt resource value: 0x7f0b02f0
            public const int find_friends_friend_on_ditty = 2131428080;
            
            // aapt resource value: 0x7f0b02f1
            public const int find_friends_friends_on_ditty = 2131428081;
            
            // aapt resource value: 0x7f0b02ee
            public const int find_friends_invite_email = 2131428078;
            
            // aapt resource value: 0x7f0b02ed
            public const int find_friends_invite_facebook = 2131428077;
            
            // aapt resource value: 0x7f0b02ec
            public const int find_friends_invite_text_message = 2131428076;
            
            // aapt resource value: 0x7f0b02e6
            public const int find_friends_login_facebook_message = 2131428070;
            
            // aapt resource value: 0x7f0b02e5
            public const int find_friends_login_twitter_message = 2131428069;
            
            // aapt resource value: 0x7f0b02e0
            public const int find_friends_more_fun_with_friends = 2131428064;
            
            // aapt resource value: 0x7f0b02dc
            public const int find_friends_page_home_invite = 2131428060;
            
            // aapt resource value: 0x7f0b02e7
            public const int find_friends_read_contacts_message = 2131428071;
            
            // aapt resource value: 0x7f0b02ef
            public const int find_friends_suggestions = 2131428079;
            
            // aapt resource value: 0x7f0b02ea
            public const int find_friends_undo = 2131428074;
            
            // aapt resource value: 0x7f0b02e9
            public const int find_friends_unfollow_all = 2131428073;
            
            // aapt resource value: 0x7f0b0003
            public const int firebase_database_url = 2131427331;
            
            // aapt resource value: 0x7f0b0313
            public const int first_posts_notifications_message = 2131428115;
            
            // aapt resource value: 0x7f0b032b
            public const int follow_button_text_on_ditty_cell = 2131428139;
            
            // aapt resource value: 0x7f0b01b4
            public const int follow_us = 2131427764;
            
            // aapt resource value: 0x7f0b022e
            public const int followers = 2131427886;
            
            // aapt resource value: 0x7f0b022b
            public const int following = 2131427883;
            
            // aapt resource value: 0x7f0b0320
            public const int footer_trending = 2131428128;
            
            // aapt resource value: 0x7f0b021f
            public const int forgotpassword = 2131427871;
            
            // aapt resource value: 0x7f0b0150
            public const int free_single_of_the_day = 2131427664;
            
            // aapt resource value: 0x7f0b019a
            public const int friends = 2131427738;
            
            // aapt resource value: 0x7f0b0312
            public const int friends_on_ditty_notifications_message = 2131428114;
            
            // aapt resource value: 0x7f0b01de
            public const int front_cam = 2131427806;
            
            // aapt resource value: 0x7f0b0000
            public const int gcm_defaultSenderId = 2131427328;
            
            // aapt resource value: 0x7f0b01f6
            public const int gif_picker = 2131427830;
            
            // aapt resource value: 0x7f0b01db
            public const int gifs = 2131427803;
            
            // aapt resource value: 0x7f0b0328
            public const int giphy_dst = 2131428136;
            
            // aapt resource value: 0x7f0b0004
            public const int google_api_key = 2131427332;
            
            // aapt resource value: 0x7f0b0001
            public const int google_app_id = 2131427329;
            
            // aapt resource value: 0x7f0b0221
            public const int google_button_signin = 2131427873;
            
            // aapt resource value: 0x7f0b0005
            public const int google_crash_reporting_api_key = 2131427333;
            
            // aapt resource value: 0x7f0b0006
            public const int google_storage_bucket = 2131427334;
            
            // aapt resource value: 0x7f0b0322
            public const int hashtag_page_tab_all = 2131428130;
            
            // aapt resource value: 0x7f0b0324
            public const int hashtag_page_tab_people = 2131428132;
            
            // aapt resource value: 0x7f0b0323
            public const int hashtag_page_tab_tags = 2131428131;
            
            // aapt resource value: 0x7f0b0321
            public const int hashtag_page_title = 2131428129;
            
            // aapt resource value: 0x7f0b01b6
            public const int help_center = 2131427766;
            
            // aapt resource value: 0x7f0b007f
            public const int hide_bottom_view_on_scroll_behavior = 2131427455;
            
            // aapt resource value: 0x7f0b0222
            public const int hint_email = 2131427874;
            
            // aapt resource value: 0x7f0b01d8
            public const int hint_email_entry = 2131427800;
            
            // aapt resource value: 0x7f0b0223
            public const int hint_password = 2131427875;
            
            // aapt resource value: 0x7f0b020a
            public const int hint_text_caption = 2131427850;
            
            // aapt resource value: 0x7f0b014c
            public const int hottest = 2131427660;
            
            // aapt resource value: 0x7f0b025c
            public const int hour_ago = 2131427932;
            
            // aapt resource value: 0x7f0b025d
            public const int hours_ago = 2131427933;
            
            // aapt resource value: 0x7f0b008a
            public const int hs__app_review_button = 2131427466;
            
            // aapt resource value: 0x7f0b008b
            public const int hs__attach_screenshot_btn = 2131427467;
            
            // aapt resource value: 0x7f0b02bf
            public const int hs__attach_screenshot_button = 2131428031;
            
            // aapt resource value: 0x7f0b008c
            public const int hs__ca_msg = 2131427468;
            
            // aapt resource value: 0x7f0b008d
            public const int hs__cam_action_accept = 2131427469;
            
            // aapt resource value: 0x7f0b008e
            public const int hs__cam_action_book_now = 2131427470;
            
            // aapt resource value: 0x7f0b008f
            public const int hs__cam_action_buy_now = 2131427471;
            
            // aapt resource value: 0x7f0b0090
            public const int hs__cam_action_chat_now = 2131427472;
            
            // aapt resource value: 0x7f0b0091
            public const int hs__cam_action_decline = 2131427473;
            
            // aapt resource value: 0x7f0b0092
            public const int hs__cam_action_dislike = 2131427474;
            
            // aapt resource value: 0x7f0b0093
            public const int hs__cam_action_download = 2131427475;
            
            // aapt resource value: 0x7f0b0094
            public const int hs__cam_action_later = 2131427476;
            
            // aapt resource value: 0x7f0b0095
            public const int hs__cam_action_launch = 2131427477;
            
            // aapt resource value: 0x7f0b0096
            public const int hs__cam_action_like = 2131427478;
            
            // aapt resource value: 0x7f0b0097
            public const int hs__cam_action_no = 2131427479;
            
            // aapt resource value: 0x7f0b0098
            public const int hs__cam_action_open_help = 2131427480;
            
            // aapt resource value: 0x7f0b0099
            public const int hs__cam_action_rate = 2131427481;
            
            // aapt resource value: 0x7f0b009a
            public const int hs__cam_action_read_faq = 2131427482;
            
            // aapt resource value: 0x7f0b009b
            public const int hs__cam_action_read_faqs = 2131427483;
            
            // aapt resource value: 0x7f0b009c
            public const int hs__cam_action_reply = 2131427484;
            
            // aapt resource value: 0x7f0b009d
            public const int hs__cam_action_send_feedback = 2131427485;
            
            // aapt resource value: 0x7f0b009e
            public const int hs__cam_action_share = 2131427486;
            
            // aapt resource value: 0x7f0b009f
            public const int hs__cam_action_shop_now = 2131427487;
            
            // aapt resource value: 0x7f0b00a0
            public const int hs__cam_action_yes = 2131427488;
            
            // aapt resource value: 0x7f0b00a1
            public const int hs__cam_delete = 2131427489;
            
            // aapt resource value: 0x7f0b00a2
            public const int hs__cam_expired_campaign_message = 2131427490;
            
            // aapt resource value: 0x7f0b00a3
            public const int hs__cam_inbox = 2131427491;
            
            // aapt resource value: 0x7f0b00a4
            public const int hs__cam_mark_as_read = 2131427492;
            
            // aapt resource value: 0x7f0b00a5
            public const int hs__cam_message = 2131427493;
            
            // aapt resource value: 0x7f0b00a6
            public const int hs__cam_message_deleted = 2131427494;
            
            // aapt resource value: 0x7f0b00a7
            public const int hs__cam_no_campaigns_found = 2131427495;
            
            // aapt resource value: 0x7f0b00a8
            public const int hs__cam_select_a_message_message = 2131427496;
            
            // aapt resource value: 0x7f0b00a9
            public const int hs__cam_undo = 2131427497;
            
            // aapt resource value: 0x7f0b00aa
            public const int hs__change_btn = 2131427498;
            
            // aapt resource value: 0x7f0b00ab
            public const int hs__chat_hint = 2131427499;
            
            // aapt resource value: 0x7f0b00ac
            public const int hs__confirmation_footer_msg = 2131427500;
            
            // aapt resource value: 0x7f0b00ad
            public const int hs__confirmation_msg = 2131427501;
            
            // aapt resource value: 0x7f0b00ae
            public const int hs__contact_us_btn = 2131427502;
            
            // aapt resource value: 0x7f0b00af
            public const int hs__conversation_detail_error = 2131427503;
            
            // aapt resource value: 0x7f0b00b0
            public const int hs__conversation_end_msg = 2131427504;
            
            // aapt resource value: 0x7f0b00b1
            public const int hs__conversation_header = 2131427505;
            
            // aapt resource value: 0x7f0b00b2
            public const int hs__conversation_info_header = 2131427506;
            
            // aapt resource value: 0x7f0b0103
            public const int hs__conversation_info_id_format = 2131427587;
            
            // aapt resource value: 0x7f0b00b3
            public const int hs__conversation_info_issue_id = 2131427507;
            
            // aapt resource value: 0x7f0b00b4
            public const int hs__conversation_info_menu_item_title = 2131427508;
            
            // aapt resource value: 0x7f0b00b5
            public const int hs__conversation_started_message = 2131427509;
            
            // aapt resource value: 0x7f0b00b6
            public const int hs__copied_to_clipboard = 2131427510;
            
            // aapt resource value: 0x7f0b00b7
            public const int hs__copy = 2131427511;
            
            // aapt resource value: 0x7f0b00b8
            public const int hs__copy_to_clipboard_tooltip = 2131427512;
            
            // aapt resource value: 0x7f0b00b9
            public const int hs__could_not_open_attachment_msg = 2131427513;
            
            // aapt resource value: 0x7f0b00ba
            public const int hs__could_not_reach_support_msg = 2131427514;
            
            // aapt resource value: 0x7f0b00bb
            public const int hs__cr_msg = 2131427515;
            
            // aapt resource value: 0x7f0b00bc
            public const int hs__csat_additonal_feedback_message = 2131427516;
            
            // aapt resource value: 0x7f0b00bd
            public const int hs__csat_dislike_message = 2131427517;
            
            // aapt resource value: 0x7f0b00be
            public const int hs__csat_like_message = 2131427518;
            
            // aapt resource value: 0x7f0b00bf
            public const int hs__csat_message = 2131427519;
            
            // aapt resource value: 0x7f0b00c0
            public const int hs__csat_option_message = 2131427520;
            
            // aapt resource value: 0x7f0b00c1
            public const int hs__csat_ratingbar = 2131427521;
            
            // aapt resource value: 0x7f0b00c2
            public const int hs__csat_submit_toast = 2131427522;
            
            // aapt resource value: 0x7f0b00c3
            public const int hs__data_not_found_msg = 2131427523;
            
            // aapt resource value: 0x7f0b0104
            public const int hs__default_notification_channel_desc = 2131427588;
            
            // aapt resource value: 0x7f0b00c4
            public const int hs__default_notification_channel_name = 2131427524;
            
            // aapt resource value: 0x7f0b00c5
            public const int hs__default_notification_content_title = 2131427525;
            
            // aapt resource value: 0x7f0b00c6
            public const int hs__description_invalid_length_error = 2131427526;
            
            // aapt resource value: 0x7f0b02c0
            public const int hs__dm_video_loading = 2131428032;
            
            // aapt resource value: 0x7f0b00c7
            public const int hs__done_btn = 2131427527;
            
            // aapt resource value: 0x7f0b00c8
            public const int hs__email_hint = 2131427528;
            
            // aapt resource value: 0x7f0b00c9
            public const int hs__email_required_hint = 2131427529;
            
            // aapt resource value: 0x7f0b02c1
            public const int hs__empty_section = 2131428033;
            
            // aapt resource value: 0x7f0b00ca
            public const int hs__faq_fetching_fail_message = 2131427530;
            
            // aapt resource value: 0x7f0b02c2
            public const int hs__faq_header = 2131428034;
            
            // aapt resource value: 0x7f0b00cb
            public const int hs__faqs_search_footer = 2131427531;
            
            // aapt resource value: 0x7f0b00cc
            public const int hs__feedback_button = 2131427532;
            
            // aapt resource value: 0x7f0b00cd
            public const int hs__fetching_faqs_message = 2131427533;
            
            // aapt resource value: 0x7f0b00ce
            public const int hs__file_not_found_msg = 2131427534;
            
            // aapt resource value: 0x7f0b02c3
            public const int hs__file_type_audio = 2131428035;
            
            // aapt resource value: 0x7f0b02c4
            public const int hs__file_type_csv = 2131428036;
            
            // aapt resource value: 0x7f0b02c5
            public const int hs__file_type_ms_office = 2131428037;
            
            // aapt resource value: 0x7f0b02c6
            public const int hs__file_type_pdf = 2131428038;
            
            // aapt resource value: 0x7f0b02c7
            public const int hs__file_type_rtf = 2131428039;
            
            // aapt resource value: 0x7f0b02c8
            public const int hs__file_type_text = 2131428040;
            
            // aapt resource value: 0x7f0b02c9
            public const int hs__file_type_unknown = 2131428041;
            
            // aapt resource value: 0x7f0b02ca
            public const int hs__file_type_video = 2131428042;
            
            // aapt resource value: 0x7f0b00cf
            public const int hs__help_header = 2131427535;
            
            // aapt resource value: 0x7f0b02cb
            public const int hs__image_attachment = 2131428043;
            
            // aapt resource value: 0x7f0b02cc
            public const int hs__image_not_available = 2131428044;
            
            // aapt resource value: 0x7f0b00d0
            public const int hs__invalid_description_error = 2131427536;
            
            // aapt resource value: 0x7f0b00d1
            public const int hs__invalid_email_error = 2131427537;
            
            // aapt resource value: 0x7f0b00d2
            public const int hs__invalid_faq_publish_id_error = 2131427538;
            
            // aapt resource value: 0x7f0b00d3
            public const int hs__invalid_section_publish_id_error = 2131427539;
            
            // aapt resource value: 0x7f0b00d4
            public const int hs__issue_archival_message = 2131427540;
            
            // aapt resource value: 0x7f0b02cd
            public const int hs__mark_helpful_toast = 2131428045;
            
            // aapt resource value: 0x7f0b00d5
            public const int hs__mark_no = 2131427541;
            
            // aapt resource value: 0x7f0b02ce
            public const int hs__mark_unhelpful_toast = 2131428046;
            
            // aapt resource value: 0x7f0b00d6
            public const int hs__mark_yes = 2131427542;
            
            // aapt resource value: 0x7f0b00d7
            public const int hs__mark_yes_no_question = 2131427543;
            
            // aapt resource value: 0x7f0b00d8
            public const int hs__message_not_sent = 2131427544;
            
            // aapt resource value: 0x7f0b00d9
            public const int hs__network_error_msg = 2131427545;
            
            // aapt resource value: 0x7f0b00da
            public const int hs__network_unavailable_msg = 2131427546;
            
            // aapt resource value: 0x7f0b00db
            public const int hs__new_conversation_btn = 2131427547;
            
            // aapt resource value: 0x7f0b00dc
            public const int hs__new_conversation_header = 2131427548;
            
            // aapt resource value: 0x7f0b00dd
            public const int hs__new_conversation_hint = 2131427549;
            
            // aapt resource value: 0x7f0b02db
            public const int hs__new_message_alert_button_not_yet = 2131428059;
            
            // aapt resource value: 0x7f0b02da
            public const int hs__new_message_alert_button_view = 2131428058;
            
            // aapt resource value: 0x7f0b02d9
            public const int hs__new_message_alert_content = 2131428057;
            
            // aapt resource value: 0x7f0b02d8
            public const int hs__new_message_alert_title = 2131428056;
            
            // aapt resource value: 0x7f0b02d5
            public const int hs__new_message_notification_content_01 = 2131428053;
            
            // aapt resource value: 0x7f0b02d6
            public const int hs__new_message_notification_content_02 = 2131428054;
            
            // aapt resource value: 0x7f0b02d7
            public const int hs__new_message_notification_content_03 = 2131428055;
            
            // aapt resource value: 0x7f0b02d4
            public const int hs__new_message_notification_title = 2131428052;
            
            // aapt resource value: 0x7f0b00de
            public const int hs__no_search_results_message = 2131427550;
            
            // aapt resource value: 0x7f0b02cf
            public const int hs__notification_content_text = 2131428047;
            
            // aapt resource value: 0x7f0b00df
            public const int hs__permission_denied_message = 2131427551;
            
            // aapt resource value: 0x7f0b00e0
            public const int hs__permission_denied_snackbar_action = 2131427552;
            
            // aapt resource value: 0x7f0b00e1
            public const int hs__permission_not_granted = 2131427553;
            
            // aapt resource value: 0x7f0b00e2
            public const int hs__permission_rationale_snackbar_action_label = 2131427554;
            
            // aapt resource value: 0x7f0b00e3
            public const int hs__question_header = 2131427555;
            
            // aapt resource value: 0x7f0b00e4
            public const int hs__question_helpful_message = 2131427556;
            
            // aapt resource value: 0x7f0b00e5
            public const int hs__question_unhelpful_message = 2131427557;
            
            // aapt resource value: 0x7f0b00e6
            public const int hs__rate_button = 2131427558;
            
            // aapt resource value: 0x7f0b00e7
            public const int hs__remove_screenshot_btn = 2131427559;
            
            // aapt resource value: 0x7f0b00e8
            public const int hs__retry_faq_fetching_button = 2131427560;
            
            // aapt resource value: 0x7f0b00e9
            public const int hs__review_accepted_message = 2131427561;
            
            // aapt resource value: 0x7f0b00ea
            public const int hs__review_close_button = 2131427562;
            
            // aapt resource value: 0x7f0b00eb
            public const int hs__review_message = 2131427563;
            
            // aapt resource value: 0x7f0b00ec
            public const int hs__review_request_message = 2131427564;
            
            // aapt resource value: 0x7f0b00ed
            public const int hs__review_title = 2131427565;
            
            // aapt resource value: 0x7f0b02d0
            public const int hs__screen_type = 2131428048;
            
            // aapt resource value: 0x7f0b00ee
            public const int hs__screenshot_add = 2131427566;
            
            // aapt resource value: 0x7f0b00ef
            public const int hs__screenshot_cloud_attach_error = 2131427567;
            
            // aapt resource value: 0x7f0b00f0
            public const int hs__screenshot_limit_error = 2131427568;
            
            // aapt resource value: 0x7f0b00f1
            public const int hs__screenshot_remove = 2131427569;
            
            // aapt resource value: 0x7f0b02d1
            public const int hs__screenshot_sent_msg = 2131428049;
            
            // aapt resource value: 0x7f0b00f2
            public const int hs__screenshot_upload_error_msg = 2131427570;
            
            // aapt resource value: 0x7f0b00f3
            public const int hs__search_footer = 2131427571;
            
            // aapt resource value: 0x7f0b00f4
            public const int hs__search_hint = 2131427572;
            
            // aapt resource value: 0x7f0b00f5
            public const int hs__search_result_message = 2131427573;
            
            // aapt resource value: 0x7f0b00f6
            public const int hs__search_result_title = 2131427574;
            
            // aapt resource value: 0x7f0b00f7
            public const int hs__search_title = 2131427575;
            
            // aapt resource value: 0x7f0b00f8
            public const int hs__select_a_question_message = 2131427576;
            
            // aapt resource value: 0x7f0b00f9
            public const int hs__send_anyway = 2131427577;
            
            // aapt resource value: 0x7f0b00fa
            public const int hs__send_msg_btn = 2131427578;
            
            // aapt resource value: 0x7f0b00fb
            public const int hs__sending_fail_msg = 2131427579;
            
            // aapt resource value: 0x7f0b00fc
            public const int hs__sending_msg = 2131427580;
            
            // aapt resource value: 0x7f0b02d2
            public const int hs__solved_btn = 2131428050;
            
            // aapt resource value: 0x7f0b00fd
            public const int hs__ssl_handshake_error = 2131427581;
            
            // aapt resource value: 0x7f0b00fe
            public const int hs__ssl_peer_unverified_error = 2131427582;
            
            // aapt resource value: 0x7f0b00ff
            public const int hs__starting_download = 2131427583;
            
            // aapt resource value: 0x7f0b0100
            public const int hs__submit_conversation_btn = 2131427584;
            
            // aapt resource value: 0x7f0b02d3
            public const int hs__unsolved_btn = 2131428051;
            
            // aapt resource value: 0x7f0b0101
            public const int hs__username_blank_error = 2131427585;
            
            // aapt resource value: 0x7f0b0102
            public const int hs__username_hint = 2131427586;
            
            // aapt resource value: 0x7f0b01fc
            public const int instagram = 2131427836;
            
            // aapt resource value: 0x7f0b02f5
            public const int invite_more_ditty_friends = 2131428085;
            
            // aapt resource value: 0x7f0b02f4
            public const int invite_more_facebook_friends = 2131428084;
            
            // aapt resource value: 0x7f0b0190
            public const int is_now_following_you = 2131427728;
            
            // aapt resource value: 0x7f0b0133
            public const int lets_go = 2131427635;
            
            // aapt resource value: 0x7f0b0007
            public const int library_name = 2131427335;
            
            // aapt resource value: 0x7f0b0191
            public const int liked_your_ditty = 2131427729;
            
            // aapt resource value: 0x7f0b0231
            public const int likes = 2131427889;
            
            // aapt resource value: 0x7f0b030d
            public const int likes_notifications_message = 2131428109;
            
            // aapt resource value: 0x7f0b0236
            public const int load_more_comments = 2131427894;
            
            // aapt resource value: 0x7f0b0304
            public const int loading_search_text = 2131428100;
            
            // aapt resource value: 0x7f0b015b
            public const int logged_user_message_text_likes = 2131427675;
            
            // aapt resource value: 0x7f0b015a
            public const int logged_user_message_text_private = 2131427674;
            
            // aapt resource value: 0x7f0b0159
            public const int logged_user_message_text_public = 2131427673;
            
            // aapt resource value: 0x7f0b0135
            public const int login_email = 2131427637;
            
            // aapt resource value: 0x7f0b0136
            public const int login_facebook = 2131427638;
            
            // aapt resource value: 0x7f0b0138
            public const int login_login = 2131427640;
            
            // aapt resource value: 0x7f0b0137
            public const int login_signup = 2131427639;
            
            // aapt resource value: 0x7f0b0134
            public const int login_twitter = 2131427636;
            
            // aapt resource value: 0x7f0b0158
            public const int login_user_welcome_message = 2131427672;
            
            // aapt resource value: 0x7f0b01c6
            public const int logout = 2131427782;
            
            // aapt resource value: 0x7f0b0194
            public const int mentioned_you_in_your_ditty = 2131427732;
            
            // aapt resource value: 0x7f0b0310
            public const int mentions_notifications_message = 2131428112;
            
            // aapt resource value: 0x7f0b01fd
            public const int messenger = 2131427837;
            
            // aapt resource value: 0x7f0b0020
            public const int messenger_send_button_text = 2131427360;
            
            // aapt resource value: 0x7f0b025e
            public const int minute_ago = 2131427934;
            
            // aapt resource value: 0x7f0b025f
            public const int minutes_ago = 2131427935;
            
            // aapt resource value: 0x7f0b01c9
            public const int mobile_number = 2131427785;
            
            // aapt resource value: 0x7f0b01cb
            public const int mobilenumbertext = 2131427787;
            
            // aapt resource value: 0x7f0b0260
            public const int moment_ago = 2131427936;
            
            // aapt resource value: 0x7f0b0264
            public const int month_april = 2131427940;
            
            // aapt resource value: 0x7f0b0268
            public const int month_august = 2131427944;
            
            // aapt resource value: 0x7f0b026c
            public const int month_december = 2131427948;
            
            // aapt resource value: 0x7f0b0262
            public const int month_february = 2131427938;
            
            // aapt resource value: 0x7f0b0261
            public const int month_january = 2131427937;
            
            // aapt resource value: 0x7f0b0267
            public const int month_july = 2131427943;
            
            // aapt resource value: 0x7f0b0266
            public const int month_june = 2131427942;
            
            // aapt resource value: 0x7f0b0263
            public const int month_march = 2131427939;
            
            // aapt resource value: 0x7f0b0265
            public const int month_may = 2131427941;
            
            // aapt resource value: 0x7f0b026b
            public const int month_november = 2131427947;
            
            // aapt resource value: 0x7f0b026a
            public const int month_october = 2131427946;
            
            // aapt resource value: 0x7f0b0269
            public const int month_september = 2131427945;
            
            // aapt resource value: 0x7f0b0039
            public const int mr_button_content_description = 2131427385;
            
            // aapt resource value: 0x7f0b003a
            public const int mr_cast_button_connected = 2131427386;
            
            // aapt resource value: 0x7f0b003b
            public const int mr_cast_button_connecting = 2131427387;
            
            // aapt resource value: 0x7f0b003c
            public const int mr_cast_button_disconnected = 2131427388;
            
            // aapt resource value: 0x7f0b004e
            public const int mr_cast_dialog_title_view_placeholder = 2131427406;
            
            // aapt resource value: 0x7f0b003d
            public const int mr_chooser_searching = 2131427389;
            
            // aapt resource value: 0x7f0b003e
            public const int mr_chooser_title = 2131427390;
            
            // aapt resource value: 0x7f0b003f
            public const int mr_controller_album_art = 2131427391;
            
            // aapt resource value: 0x7f0b0040
            public const int mr_controller_casting_screen = 2131427392;
            
            // aapt resource value: 0x7f0b0041
            public const int mr_controller_close_description = 2131427393;
            
            // aapt resource value: 0x7f0b0042
            public const int mr_controller_collapse_group = 2131427394;
            
            // aapt resource value: 0x7f0b0043
            public const int mr_controller_disconnect = 2131427395;
            
            // aapt resource value: 0x7f0b0044
            public const int mr_controller_expand_group = 2131427396;
            
            // aapt resource value: 0x7f0b0045
            public const int mr_controller_no_info_available = 2131427397;
            
            // aapt resource value: 0x7f0b0046
            public const int mr_controller_no_media_selected = 2131427398;
            
            // aapt resource value: 0x7f0b0047
            public const int mr_controller_pause = 2131427399;
            
            // aapt resource value: 0x7f0b0048
            public const int mr_controller_play = 2131427400;
            
            // aapt resource value: 0x7f0b0049
            public const int mr_controller_stop = 2131427401;
            
            // aapt resource value: 0x7f0b004a
            public const int mr_controller_stop_casting = 2131427402;
            
            // aapt resource value: 0x7f0b004b
            public const int mr_controller_volume_slider = 2131427403;
            
            // aapt resource value: 0x7f0b004f
            public const int mr_dialog_device_header = 2131427407;
            
            // aapt resource value: 0x7f0b0050
            public const int mr_dialog_route_header = 2131427408;
            
            // aapt resource value: 0x7f0b004c
            public const int mr_system_route_name = 2131427404;
            
            // aapt resource value: 0x7f0b004d
            public const int mr_user_route_category_name = 2131427405;
            
            // aapt resource value: 0x7f0b0080
            public const int mtrl_chip_close_icon_content_description = 2131427456;
            
            // aapt resource value: 0x7f0b031f
            public const int mvp_trending = 2131428127;
            
            // aapt resource value: 0x7f0b02fc
            public const int my_profile_home_followers_screen_text = 2131428092;
            
            // aapt resource value: 0x7f0b02fb
            public const int my_profile_home_likes_text = 2131428091;
            
            // aapt resource value: 0x7f0b02fa
            public const int my_profile_home_title = 2131428090;
            
            // aapt resource value: 0x7f0b02ff
            public const int my_profile_menu_delete = 2131428095;
            
            // aapt resource value: 0x7f0b02fd
            public const int my_profile_menu_savecamera = 2131428093;
            
            // aapt resource value: 0x7f0b02fe
            public const int my_profile_menu_share = 2131428094;
            
            // aapt resource value: 0x7f0b014d
            public const int my_songs = 2131427661;
            
            // aapt resource value: 0x7f0b01c7
            public const int name = 2131427783;
            
            // aapt resource value: 0x7f0b0311
            public const int new_followers_notifications_message = 2131428113;
            
            // aapt resource value: 0x7f0b01f7
            public const int new_gif = 2131427831;
            
            // aapt resource value: 0x7f0b01f4
            public const int new_gif_magic_incoming = 2131427828;
            
            // aapt resource value: 0x7f0b01f8
            public const int new_gifs = 2131427832;
            
            // aapt resource value: 0x7f0b0205
            public const int new_menu = 2131427845;
            
            // aapt resource value: 0x7f0b0148
            public const int next = 2131427656;
            
            // aapt resource value: 0x7f0b018f
            public const int no_activity_yet = 2131427727;
            
            // aapt resource value: 0x7f0b01e0
            public const int no_cam = 2131427808;
            
            // aapt resource value: 0x7f0b0206
            public const int no_connection_detected = 2131427846;
            
            // aapt resource value: 0x7f0b0306
            public const int no_connection_message = 2131428102;
            
            // aapt resource value: 0x7f0b0326
            public const int no_dittys_match_hashtag = 2131428134;
            
            // aapt resource value: 0x7f0b031d
            public const int no_internet_connection_message_main_feed = 2131428125;
            
            // aapt resource value: 0x7f0b0170
            public const int no_likes_yet = 2131427696;
            
            // aapt resource value: 0x7f0b016e
            public const int no_posts_user = 2131427694;
            
            // aapt resource value: 0x7f0b016f
            public const int no_posts_yet = 2131427695;
            
            // aapt resource value: 0x7f0b0171
            public const int no_privates_yet = 2131427697;
            
            // aapt resource value: 0x7f0b018d
            public const int no_user_exists = 2131427725;
            
            // aapt resource value: 0x7f0b01f5
            public const int no_videos_found = 2131427829;
            
            // aapt resource value: 0x7f0b0315
            public const int notifications_category_comments = 2131428117;
            
            // aapt resource value: 0x7f0b031a
            public const int notifications_category_first_posts = 2131428122;
            
            // aapt resource value: 0x7f0b0319
            public const int notifications_category_friends_on_ditty = 2131428121;
            
            // aapt resource value: 0x7f0b0314
            public const int notifications_category_likes = 2131428116;
            
            // aapt resource value: 0x7f0b0318
            public const int notifications_category_mentions = 2131428120;
            
            // aapt resource value: 0x7f0b0317
            public const int notifications_category_new_followers = 2131428119;
            
            // aapt resource value: 0x7f0b0316
            public const int notifications_category_shares = 2131428118;
            
            // aapt resource value: 0x7f0b031b
            public const int notifications_category_support_requests = 2131428123;
            
            // aapt resource value: 0x7f0b030c
            public const int notifications_from_everyone = 2131428108;
            
            // aapt resource value: 0x7f0b030b
            public const int notifications_from_people_i_follow = 2131428107;
            
            // aapt resource value: 0x7f0b0309
            public const int notifications_off = 2131428105;
            
            // aapt resource value: 0x7f0b030a
            public const int notifications_on = 2131428106;
            
            // aapt resource value: 0x7f0b031c
            public const int notifications_status_message = 2131428124;
            
            // aapt resource value: 0x7f0b01ca
            public const int numbertext = 2131427786;
            
            // aapt resource value: 0x7f0b0123
            public const int ok = 2131427619;
            
            // aapt resource value: 0x7f0b0257
            public const int on_sale_now = 2131427927;
            
            // aapt resource value: 0x7f0b0142
            public const int onboarding_enable_find_friends_access_text = 2131427650;
            
            // aapt resource value: 0x7f0b0141
            public const int onboarding_enable_photo_access_text = 2131427649;
            
            // aapt resource value: 0x7f0b0140
            public const int onboarding_friends_connect_text = 2131427648;
            
            // aapt resource value: 0x7f0b013e
            public const int onboarding_friends_text = 2131427646;
            
            // aapt resource value: 0x7f0b013d
            public const int onboarding_photo_text = 2131427645;
            
            // aapt resource value: 0x7f0b012d
            public const int onboarding_terms_01 = 2131427629;
            
            // aapt resource value: 0x7f0b012e
            public const int onboarding_terms_02 = 2131427630;
            
            // aapt resource value: 0x7f0b012f
            public const int onboarding_terms_03 = 2131427631;
            
            // aapt resource value: 0x7f0b0130
            public const int onboarding_terms_04 = 2131427632;
            
            // aapt resource value: 0x7f0b0131
            public const int onboarding_terms_05 = 2131427633;
            
            // aapt resource value: 0x7f0b0126
            public const int onboarding_text_message_01 = 2131427622;
            
            // aapt resource value: 0x7f0b0127
            public const int onboarding_text_message_02 = 2131427623;
            
            // aapt resource value: 0x7f0b0128
            public const int onboarding_text_message_03 = 2131427624;
            
            // aapt resource value: 0x7f0b0129
            public const int onboarding_text_message_04 = 2131427625;
            
            // aapt resource value: 0x7f0b012a
            public const int onboarding_text_message_05 = 2131427626;
            
            // aapt resource value: 0x7f0b012b
            public const int onboarding_text_srsly = 2131427627;
            
            // aapt resource value: 0x7f0b012c
            public const int onboarding_text_stupid = 2131427628;
            
            // aapt resource value: 0x7f0b024c
            public const int only_gifs_star_wars = 2131427916;
            
            // aapt resource value: 0x7f0b01fe
            public const int otherApp = 2131427838;
            
            // aapt resource value: 0x7f0b011a
            public const int page_title_activity = 2131427610;
            
            // aapt resource value: 0x7f0b010b
            public const int page_title_blocked_users = 2131427595;
            
            // aapt resource value: 0x7f0b0117
            public const int page_title_comments = 2131427607;
            
            // aapt resource value: 0x7f0b010c
            public const int page_title_content_filter = 2131427596;
            
            // aapt resource value: 0x7f0b010f
            public const int page_title_edit_profile = 2131427599;
            
            // aapt resource value: 0x7f0b010d
            public const int page_title_email = 2131427597;
            
            // aapt resource value: 0x7f0b0112
            public const int page_title_enhance = 2131427602;
            
            // aapt resource value: 0x7f0b0119
            public const int page_title_find_friends = 2131427609;
            
            // aapt resource value: 0x7f0b0115
            public const int page_title_followers = 2131427605;
            
            // aapt resource value: 0x7f0b0114
            public const int page_title_following = 2131427604;
            
            // aapt resource value: 0x7f0b0329
            public const int page_title_gif_picker = 2131428137;
            
            // aapt resource value: 0x7f0b0325
            public const int page_title_hashtag_feed = 2131428133;
            
            // aapt resource value: 0x7f0b0116
            public const int page_title_likes = 2131427606;
            
            // aapt resource value: 0x7f0b010e
            public const int page_title_mobile_number = 2131427598;
            
            // aapt resource value: 0x7f0b0120
            public const int page_title_my_account = 2131427616;
            
            // aapt resource value: 0x7f0b0307
            public const int page_title_notifications = 2131428103;
            
            // aapt resource value: 0x7f0b011f
            public const int page_title_password_reset = 2131427615;
            
            // aapt resource value: 0x7f0b0111
            public const int page_title_pick_the_music = 2131427601;
            
            // aapt resource value: 0x7f0b011c
            public const int page_title_profile_photo = 2131427612;
            
            // aapt resource value: 0x7f0b010a
            public const int page_title_settings = 2131427594;
            
            // aapt resource value: 0x7f0b0113
            public const int page_title_share = 2131427603;
            
            // aapt resource value: 0x7f0b0118
            public const int page_title_shares = 2131427608;
            
            // aapt resource value: 0x7f0b0110
            public const int page_title_shop = 2131427600;
            
            // aapt resource value: 0x7f0b011e
            public const int page_title_sign_in = 2131427614;
            
            // aapt resource value: 0x7f0b011d
            public const int page_title_sign_up = 2131427613;
            
            // aapt resource value: 0x7f0b0121
            public const int page_title_single_ditty = 2131427617;
            
            // aapt resource value: 0x7f0b0122
            public const int page_title_song_category = 2131427618;
            
            // aapt resource value: 0x7f0b011b
            public const int page_title_user_profile = 2131427611;
            
            // aapt resource value: 0x7f0b0081
            public const int password_toggle_content_description = 2131427457;
            
            // aapt resource value: 0x7f0b01bd
            public const int patents = 2131427773;
            
            // aapt resource value: 0x7f0b0082
            public const int path_password_eye = 2131427458;
            
            // aapt resource value: 0x7f0b0083
            public const int path_password_eye_mask_strike_through = 2131427459;
            
            // aapt resource value: 0x7f0b0084
            public const int path_password_eye_mask_visible = 2131427460;
            
            // aapt resource value: 0x7f0b0085
            public const int path_password_strike_through = 2131427461;
            
            // aapt resource value: 0x7f0b01a5
            public const int permission_camera = 2131427749;
            
            // aapt resource value: 0x7f0b01a8
            public const int permission_disabled = 2131427752;
            
            // aapt resource value: 0x7f0b01a7
            public const int permission_enabled = 2131427751;
            
            // aapt resource value: 0x7f0b01a9
            public const int permission_message = 2131427753;
            
            // aapt resource value: 0x7f0b01a6
            public const int permission_photos = 2131427750;
            
            // aapt resource value: 0x7f0b0240
            public const int photo = 2131427904;
            
            // aapt resource value: 0x7f0b013f
            public const int photo_access_text = 2131427647;
            
            // aapt resource value: 0x7f0b01fa
            public const int pick_a_gif = 2131427834;
            
            // aapt resource value: 0x7f0b0204
            public const int prepare_bar = 2131427844;
            
            // aapt resource value: 0x7f0b024e
            public const int press_and_hold = 2131427918;
            
            // aapt resource value: 0x7f0b01bb
            public const int privacy_policy = 2131427771;
            
            // aapt resource value: 0x7f0b015d
            public const int private_banner = 2131427677;
            
            // aapt resource value: 0x7f0b0239
            public const int private_ditty_title = 2131427897;
            
            // aapt resource value: 0x7f0b0197
            public const int profile_suggested = 2131427735;
            
            // aapt resource value: 0x7f0b023f
            public const int profilephoto = 2131427903;
            
            // aapt resource value: 0x7f0b0241
            public const int profiletext = 2131427905;
            
            // aapt resource value: 0x7f0b015c
            public const int public_banner = 2131427676;
            
            // aapt resource value: 0x7f0b0308
            public const int push_notification_settings = 2131428104;
            
            // aapt resource value: 0x7f0b01b5
            public const int rate_ditty = 2131427765;
            
            // aapt resource value: 0x7f0b0303
            public const int recent = 2131428099;
            
            // aapt resource value: 0x7f0b01dc
            public const int @record = 2131427804;
            
            // aapt resource value: 0x7f0b01b7
            public const int report_problem = 2131427767;
            
            // aapt resource value: 0x7f0b0179
            public const int reported = 2131427705;
            
            // aapt resource value: 0x7f0b01b8
            public const int request_song = 2131427768;
            
            // aapt resource value: 0x7f0b0242
            public const int reset = 2131427906;
            
            // aapt resource value: 0x7f0b0243
            public const int reset_message = 2131427907;
            
            // aapt resource value: 0x7f0b0207
            public const int retry = 2131427847;
            
            // aapt resource value: 0x7f0b031e
            public const int retry_button = 2131428126;
            
            // aapt resource value: 0x7f0b0019
            public const int s1 = 2131427353;
            
            // aapt resource value: 0x7f0b001a
            public const int s2 = 2131427354;
            
            // aapt resource value: 0x7f0b001b
            public const int s3 = 2131427355;
            
            // aapt resource value: 0x7f0b001c
            public const int s4 = 2131427356;
            
            // aapt resource value: 0x7f0b001d
            public const int s5 = 2131427357;
            
            // aapt resource value: 0x7f0b001e
            public const int s6 = 2131427358;
            
            // aapt resource value: 0x7f0b0203
            public const int save_gallery = 2131427843;
            
            // aapt resource value: 0x7f0b0153
            public const int save_up_to_50 = 2131427667;
            
            // aapt resource value: 0x7f0b0300
            public const int search = 2131428096;
            
            // aapt resource value: 0x7f0b006c
            public const int search_menu_title = 2131427436;
            
            // aapt resource value: 0x7f0b0301
            public const int search_users = 2131428097;
            
            // aapt resource value: 0x7f0b02f7
            public const int searching_for_ditty_friends = 2131428087;
            
            // aapt resource value: 0x7f0b01b1
            public const int settings_category_about = 2131427761;
            
            // aapt resource value: 0x7f0b01ae
            public const int settings_category_account = 2131427758;
            
            // aapt resource value: 0x7f0b01af
            public const int settings_category_general = 2131427759;
            
            // aapt resource value: 0x7f0b01b0
            public const int settings_category_support = 2131427760;
            
            // aapt resource value: 0x7f0b01fb
            public const int share = 2131427835;
            
            // aapt resource value: 0x7f0b0156
            public const int share_caps = 2131427670;
            
            // aapt resource value: 0x7f0b0192
            public const int shared_your_ditty = 2131427730;
            
            // aapt resource value: 0x7f0b030f
            public const int shares_notifications_message = 2131428111;
            
            // aapt resource value: 0x7f0b0330
            public const int shutdown_banner_btn = 2131428144;
            
            // aapt resource value: 0x7f0b032f
            public const int shutdown_banner_text = 2131428143;
            
            // aapt resource value: 0x7f0b032e
            public const int shutdown_desc = 2131428142;
            
            // aapt resource value: 0x7f0b032c
            public const int shutdown_hand = 2131428140;
            
            // aapt resource value: 0x7f0b0331
            public const int shutdown_link = 2131428145;
            
            // aapt resource value: 0x7f0b032d
            public const int shutdown_title = 2131428141;
            
            // aapt resource value: 0x7f0b0244
            public const int sign_in_upsell_guest_share = 2131427908;
            
            // aapt resource value: 0x7f0b0245
            public const int sign_in_upsell_message = 2131427909;
            
            // aapt resource value: 0x7f0b0246
            public const int sign_in_upsell_sign_up_today = 2131427910;
            
            // aapt resource value: 0x7f0b01cd
            public const int sign_up_log_in = 2131427789;
            
            // aapt resource value: 0x7f0b0248
            public const int sign_up_upsell_maybe_later_message = 2131427912;
            
            // aapt resource value: 0x7f0b0247
            public const int sign_up_upsell_message_other = 2131427911;
            
            // aapt resource value: 0x7f0b021e
            public const int signin = 2131427870;
            
            // aapt resource value: 0x7f0b021d
            public const int signup = 2131427869;
            
            // aapt resource value: 0x7f0b013c
            public const int signup_email = 2131427644;
            
            // aapt resource value: 0x7f0b013b
            public const int signup_facebook = 2131427643;
            
            // aapt resource value: 0x7f0b013a
            public const int signup_google = 2131427642;
            
            // aapt resource value: 0x7f0b0139
            public const int signup_phonenumber = 2131427641;
            
            // aapt resource value: 0x7f0b0125
            public const int skip = 2131427621;
            
            // aapt resource value: 0x7f0b0143
            public const int skip_for_now = 2131427651;
            
            // aapt resource value: 0x7f0b0087
            public const int snap_connect_snap_error_cannot_share_content = 2131427463;
            
            // aapt resource value: 0x7f0b0202
            public const int snapchat = 2131427842;
            
            // aapt resource value: 0x7f0b0250
            public const int song_cell_as_made_famous_by = 2131427920;
            
            // aapt resource value: 0x7f0b0251
            public const int song_cell_free = 2131427921;
            
            // aapt resource value: 0x7f0b014e
            public const int songs_you_own = 2131427662;
            
            // aapt resource value: 0x7f0b02f9
            public const int sorry_facebook_must_be_installed_for_feature = 2131428089;
            
            // aapt resource value: 0x7f0b0305
            public const int speak_now_text = 2131428101;
            
            // aapt resource value: 0x7f0b0086
            public const int status_bar_notification_info_overflow = 2131427462;
            
            // aapt resource value: 0x7f0b024f
            public const int swipe_for_filters = 2131427919;
            
            // aapt resource value: 0x7f0b0188
            public const int tab_activity_title = 2131427720;
            
            // aapt resource value: 0x7f0b0187
            public const int tab_discover_title = 2131427719;
            
            // aapt resource value: 0x7f0b0186
            public const int tab_home_title = 2131427718;
            
            // aapt resource value: 0x7f0b018c
            public const int tab_liked_title = 2131427724;
            
            // aapt resource value: 0x7f0b0189
            public const int tab_myprofile_title = 2131427721;
            
            // aapt resource value: 0x7f0b018a
            public const int tab_posts_title = 2131427722;
            
            // aapt resource value: 0x7f0b018b
            public const int tab_private_title = 2131427723;
            
            // aapt resource value: 0x7f0b024b
            public const int tap_add_confirm_clip = 2131427915;
            
            // aapt resource value: 0x7f0b024a
            public const int tap_new_song = 2131427914;
            
            // aapt resource value: 0x7f0b01ba
            public const int terms_of_service = 2131427770;
            
            // aapt resource value: 0x7f0b01f9
            public const int text_2_gif = 2131427833;
            
            // aapt resource value: 0x7f0b0249
            public const int text_caption = 2131427913;
            
            // aapt resource value: 0x7f0b0254
            public const int text_hottest_pack = 2131427924;
            
            // aapt resource value: 0x7f0b0255
            public const int text_most_popular_songs = 2131427925;
            
            // aapt resource value: 0x7f0b02f8
            public const int this_may_take_a_while = 2131428088;
            
            // aapt resource value: 0x7f0b024d
            public const int timeline_full_press_delete = 2131427917;
            
            // aapt resource value: 0x7f0b0038
            public const int title_activity_webview = 2131427384;
            
            // aapt resource value: 0x7f0b023a
            public const int to_add_comment_upload_ditty = 2131427898;
            
            // aapt resource value: 0x7f0b017b
            public const int toast_new_dittys = 2131427707;
            
            // aapt resource value: 0x7f0b0181
            public const int toast_no_user_liked_ditty = 2131427713;
            
            // aapt resource value: 0x7f0b0180
            public const int toast_no_user_shared_ditty = 2131427712;
            
            // aapt resource value: 0x7f0b0149
            public const int try_song = 2131427657;
            
            // aapt resource value: 0x7f0b0200
            public const int twitter = 2131427840;
            
            // aapt resource value: 0x7f0b0253
            public const int upload_failed = 2131427923;
            
            // aapt resource value: 0x7f0b0185
            public const int uploading_status_failed_message = 2131427717;
            
            // aapt resource value: 0x7f0b0183
            public const int uploading_status_finishing_message = 2131427715;
            
            // aapt resource value: 0x7f0b0184
            public const int uploading_status_success_message = 2131427716;
            
            // aapt resource value: 0x7f0b0182
            public const int uploading_status_uploading_message = 2131427714;
            
            // aapt resource value: 0x7f0b01da
            public const int videos = 2131427802;
            
            // aapt resource value: 0x7f0b0151
            public const int view = 2131427665;
            
            // aapt resource value: 0x7f0b017d
            public const int view_all_1 = 2131427709;
            
            // aapt resource value: 0x7f0b017e
            public const int view_all_2 = 2131427710;
            
            // aapt resource value: 0x7f0b017f
            public const int view_comments = 2131427711;
            
            // aapt resource value: 0x7f0b01b3
            public const int watch_other_dittys = 2131427763;
            
            // aapt resource value: 0x7f0b0258
            public const int week_ago = 2131427928;
            
            // aapt resource value: 0x7f0b0259
            public const int weeks_ago = 2131427929;
            
            // aapt resource value: 0x7f0b0327
            public const int word_options = 2131428135;
            
            // aapt resource value: 0x7f0b01f3
            public const int working_some_gif_magic = 2131427827;
            
            // aapt resource value: 0x7f0b0154
            public const int you_are_awesome = 2131427668;
            
            // aapt resource value: 0x7f0b0230
            public const int you_empty_followers_list_message = 2131427888;
            
            // aapt resource value: 0x7f0b022d
            public const int you_empty_following_list_message = 2131427885;
            
            // aapt resource value: 0x7f0b0155
            public const int you_own_all_bundles = 2131427669;
        }
    }
}
#pragma warning restore 1591
