#pragma warning disable 1591

namespace Ditty_Droid {
    
    
    public partial class Resource {

        public partial class Dimension {

            // aapt resource value: 0x7f0d00f1
            public const int Onboarding_text = 2131558641;

            // aapt resource value: 0x7f0d0039
            public const int abc_action_bar_content_inset_material = 2131558457;

            // aapt resource value: 0x7f0d003a
            public const int abc_action_bar_content_inset_with_nav = 2131558458;

            // aapt resource value: 0x7f0d002e
            public const int abc_action_bar_default_height_material = 2131558446;

            // aapt resource value: 0x7f0d003b
            public const int abc_action_bar_default_padding_end_material = 2131558459;

            // aapt resource value: 0x7f0d003c
            public const int abc_action_bar_default_padding_start_material = 2131558460;

            // aapt resource value: 0x7f0d003e
            public const int abc_action_bar_elevation_material = 2131558462;

            // aapt resource value: 0x7f0d003f
            public const int abc_action_bar_icon_vertical_padding_material = 2131558463;

            // aapt resource value: 0x7f0d0040
            public const int abc_action_bar_overflow_padding_end_material = 2131558464;

            // aapt resource value: 0x7f0d0041
            public const int abc_action_bar_overflow_padding_start_material = 2131558465;

            // aapt resource value: 0x7f0d002f
            public const int abc_action_bar_progress_bar_size = 2131558447;

            // aapt resource value: 0x7f0d0042
            public const int abc_action_bar_stacked_max_height = 2131558466;

            // aapt resource value: 0x7f0d0043
            public const int abc_action_bar_stacked_tab_max_width = 2131558467;

            // aapt resource value: 0x7f0d0044
            public const int abc_action_bar_subtitle_bottom_margin_material = 2131558468;

            // aapt resource value: 0x7f0d0045
            public const int abc_action_bar_subtitle_top_margin_material = 2131558469;

            // aapt resource value: 0x7f0d0046
            public const int abc_action_button_min_height_material = 2131558470;

            // aapt resource value: 0x7f0d0047
            public const int abc_action_button_min_width_material = 2131558471;

            // aapt resource value: 0x7f0d0048
            public const int abc_action_button_min_width_overflow_material = 2131558472;

            // aapt resource value: 0x7f0d002d
            public const int abc_alert_dialog_button_bar_height = 2131558445;

            // aapt resource value: 0x7f0d0049
            public const int abc_button_inset_horizontal_material = 2131558473;

            // aapt resource value: 0x7f0d004a
            public const int abc_button_inset_vertical_material = 2131558474;

            // aapt resource value: 0x7f0d004b
            public const int abc_button_padding_horizontal_material = 2131558475;

            // aapt resource value: 0x7f0d004c
            public const int abc_button_padding_vertical_material = 2131558476;

            // aapt resource value: 0x7f0d004d
            public const int abc_cascading_menus_min_smallest_width = 2131558477;

            // aapt resource value: 0x7f0d0032
            public const int abc_config_prefDialogWidth = 2131558450;

            // aapt resource value: 0x7f0d004e
            public const int abc_control_corner_material = 2131558478;

            // aapt resource value: 0x7f0d004f
            public const int abc_control_inset_material = 2131558479;

            // aapt resource value: 0x7f0d0050
            public const int abc_control_padding_material = 2131558480;

            // aapt resource value: 0x7f0d0033
            public const int abc_dialog_fixed_height_major = 2131558451;

            // aapt resource value: 0x7f0d0034
            public const int abc_dialog_fixed_height_minor = 2131558452;

            // aapt resource value: 0x7f0d0035
            public const int abc_dialog_fixed_width_major = 2131558453;

            // aapt resource value: 0x7f0d0036
            public const int abc_dialog_fixed_width_minor = 2131558454;

            // aapt resource value: 0x7f0d0051
            public const int abc_dialog_list_padding_vertical_material = 2131558481;

            // aapt resource value: 0x7f0d0037
            public const int abc_dialog_min_width_major = 2131558455;

            // aapt resource value: 0x7f0d0038
            public const int abc_dialog_min_width_minor = 2131558456;

            // aapt resource value: 0x7f0d0052
            public const int abc_dialog_padding_material = 2131558482;

            // aapt resource value: 0x7f0d0053
            public const int abc_dialog_padding_top_material = 2131558483;

            // aapt resource value: 0x7f0d0054
            public const int abc_disabled_alpha_material_dark = 2131558484;

            // aapt resource value: 0x7f0d0055
            public const int abc_disabled_alpha_material_light = 2131558485;

            // aapt resource value: 0x7f0d0056
            public const int abc_dropdownitem_icon_width = 2131558486;

            // aapt resource value: 0x7f0d0057
            public const int abc_dropdownitem_text_padding_left = 2131558487;

            // aapt resource value: 0x7f0d0058
            public const int abc_dropdownitem_text_padding_right = 2131558488;

            // aapt resource value: 0x7f0d0059
            public const int abc_edit_text_inset_bottom_material = 2131558489;

            // aapt resource value: 0x7f0d005a
            public const int abc_edit_text_inset_horizontal_material = 2131558490;

            // aapt resource value: 0x7f0d005b
            public const int abc_edit_text_inset_top_material = 2131558491;

            // aapt resource value: 0x7f0d005c
            public const int abc_floating_window_z = 2131558492;

            // aapt resource value: 0x7f0d005d
            public const int abc_list_item_padding_horizontal_material = 2131558493;

            // aapt resource value: 0x7f0d005e
            public const int abc_panel_menu_list_width = 2131558494;

            // aapt resource value: 0x7f0d005f
            public const int abc_progress_bar_height_material = 2131558495;

            // aapt resource value: 0x7f0d0060
            public const int abc_search_view_preferred_height = 2131558496;

            // aapt resource value: 0x7f0d0061
            public const int abc_search_view_preferred_width = 2131558497;

            // aapt resource value: 0x7f0d0062
            public const int abc_seekbar_track_background_height_material = 2131558498;

            // aapt resource value: 0x7f0d0063
            public const int abc_seekbar_track_progress_height_material = 2131558499;

            // aapt resource value: 0x7f0d0064
            public const int abc_select_dialog_padding_start_material = 2131558500;

            // aapt resource value: 0x7f0d003d
            public const int abc_switch_padding = 2131558461;

            // aapt resource value: 0x7f0d0065
            public const int abc_text_size_body_1_material = 2131558501;

            // aapt resource value: 0x7f0d0066
            public const int abc_text_size_body_2_material = 2131558502;

            // aapt resource value: 0x7f0d0067
            public const int abc_text_size_button_material = 2131558503;

            // aapt resource value: 0x7f0d0068
            public const int abc_text_size_caption_material = 2131558504;

            // aapt resource value: 0x7f0d0069
            public const int abc_text_size_display_1_material = 2131558505;

            // aapt resource value: 0x7f0d006a
            public const int abc_text_size_display_2_material = 2131558506;

            // aapt resource value: 0x7f0d006b
            public const int abc_text_size_display_3_material = 2131558507;

            // aapt resource value: 0x7f0d006c
            public const int abc_text_size_display_4_material = 2131558508;

            // aapt resource value: 0x7f0d006d
            public const int abc_text_size_headline_material = 2131558509;

            // aapt resource value: 0x7f0d006e
            public const int abc_text_size_large_material = 2131558510;

            // aapt resource value: 0x7f0d006f
            public const int abc_text_size_medium_material = 2131558511;

            // aapt resource value: 0x7f0d0070
            public const int abc_text_size_menu_header_material = 2131558512;

            // aapt resource value: 0x7f0d0071
            public const int abc_text_size_menu_material = 2131558513;

            // aapt resource value: 0x7f0d0072
            public const int abc_text_size_small_material = 2131558514;

            // aapt resource value: 0x7f0d0073
            public const int abc_text_size_subhead_material = 2131558515;

            // aapt resource value: 0x7f0d0030
            public const int abc_text_size_subtitle_material_toolbar = 2131558448;

            // aapt resource value: 0x7f0d0074
            public const int abc_text_size_title_material = 2131558516;

            // aapt resource value: 0x7f0d0031
            public const int abc_text_size_title_material_toolbar = 2131558449;

            // aapt resource value: 0x7f0d00d0
            public const int activity_editprofile_edittext_height = 2131558608;

            // aapt resource value: 0x7f0d00d1
            public const int activity_editprofile_edittext_marginleft = 2131558609;

            // aapt resource value: 0x7f0d00dc
            public const int activity_editprofile_imageview_image_width = 2131558620;

            // aapt resource value: 0x7f0d00db
            public const int activity_editprofile_imageview_margin_right = 2131558619;

            // aapt resource value: 0x7f0d00d2
            public const int activity_editprofile_imagewidth = 2131558610;

            // aapt resource value: 0x7f0d00d9
            public const int activity_editprofile_margin_left = 2131558617;

            // aapt resource value: 0x7f0d00da
            public const int activity_editprofile_margin_top = 2131558618;

            // aapt resource value: 0x7f0d00d6
            public const int activity_editprofile_padding = 2131558614;

            // aapt resource value: 0x7f0d00d3
            public const int activity_editprofile_plusimage = 2131558611;

            // aapt resource value: 0x7f0d00d7
            public const int activity_editprofile_space_between_sections = 2131558615;

            // aapt resource value: 0x7f0d00d8
            public const int activity_editprofile_text_height = 2131558616;

            // aapt resource value: 0x7f0d00d4
            public const int activity_editprofile_txtLetYourFriends = 2131558612;

            // aapt resource value: 0x7f0d00d5
            public const int activity_editprofile_txtbirthday = 2131558613;

            // aapt resource value: 0x7f0d00b9
            public const int activity_horizontal_margin = 2131558585;

            // aapt resource value: 0x7f0d0083
            public const int activity_horizontal_margin_large = 2131558531;

            // aapt resource value: 0x7f0d0084
            public const int activity_horizontal_margin_medium = 2131558532;

            // aapt resource value: 0x7f0d0085
            public const int activity_horizontal_margin_small = 2131558533;

            // aapt resource value: 0x7f0d00c5
            public const int activity_login_email_margin_left = 2131558597;

            // aapt resource value: 0x7f0d00c4
            public const int activity_login_email_margin_right = 2131558596;

            // aapt resource value: 0x7f0d00c2
            public const int activity_login_twitter_margin_left = 2131558594;

            // aapt resource value: 0x7f0d00c3
            public const int activity_login_twitter_margin_right = 2131558595;

            // aapt resource value: 0x7f0d00c8
            public const int activity_reset_password_message_popup_height = 2131558600;

            // aapt resource value: 0x7f0d00c7
            public const int activity_signup_edittext_height = 2131558599;

            // aapt resource value: 0x7f0d00c6
            public const int activity_signup_email_margin_left = 2131558598;

            // aapt resource value: 0x7f0d00c0
            public const int activity_slide_in_duration = 2131558592;

            // aapt resource value: 0x7f0d00cf
            public const int activity_uploadprofilepic_phototext_height = 2131558607;

            // aapt resource value: 0x7f0d00cb
            public const int activity_uploadprofilepic_profilephototextsize = 2131558603;

            // aapt resource value: 0x7f0d00c9
            public const int activity_uploadprofilepic_textview_height = 2131558601;

            // aapt resource value: 0x7f0d00ca
            public const int activity_uploadprofilepic_textview_marginleft = 2131558602;

            // aapt resource value: 0x7f0d00cc
            public const int activity_uploadprofilepic_uploadimage_height = 2131558604;

            // aapt resource value: 0x7f0d00ce
            public const int activity_uploadprofilepic_uploadimage_margintop = 2131558606;

            // aapt resource value: 0x7f0d00cd
            public const int activity_uploadprofilepic_uploadimage_width = 2131558605;

            // aapt resource value: 0x7f0d00ba
            public const int activity_vertical_margin = 2131558586;

            // aapt resource value: 0x7f0d0086
            public const int activity_vertical_margin_large = 2131558534;

            // aapt resource value: 0x7f0d0087
            public const int activity_vertical_margin_medium = 2131558535;

            // aapt resource value: 0x7f0d0088
            public const int activity_vertical_margin_small = 2131558536;

            // aapt resource value: 0x7f0d0120
            public const int amount_of_columns = 2131558688;

            // aapt resource value: 0x7f0d0000
            public const int cardview_compat_inset_shadow = 2131558400;

            // aapt resource value: 0x7f0d0001
            public const int cardview_default_elevation = 2131558401;

            // aapt resource value: 0x7f0d0002
            public const int cardview_default_radius = 2131558402;

            // aapt resource value: 0x7f0d009e
            public const int com_facebook_auth_dialog_corner_radius = 2131558558;

            // aapt resource value: 0x7f0d009f
            public const int com_facebook_auth_dialog_corner_radius_oversized = 2131558559;

            // aapt resource value: 0x7f0d00a0
            public const int com_facebook_button_corner_radius = 2131558560;

            // aapt resource value: 0x7f0d00a1
            public const int com_facebook_likeboxcountview_border_radius = 2131558561;

            // aapt resource value: 0x7f0d00a2
            public const int com_facebook_likeboxcountview_border_width = 2131558562;

            // aapt resource value: 0x7f0d00a3
            public const int com_facebook_likeboxcountview_caret_height = 2131558563;

            // aapt resource value: 0x7f0d00a4
            public const int com_facebook_likeboxcountview_caret_width = 2131558564;

            // aapt resource value: 0x7f0d00a5
            public const int com_facebook_likeboxcountview_text_padding = 2131558565;

            // aapt resource value: 0x7f0d00a6
            public const int com_facebook_likeboxcountview_text_size = 2131558566;

            // aapt resource value: 0x7f0d00a7
            public const int com_facebook_likeview_edge_padding = 2131558567;

            // aapt resource value: 0x7f0d00a8
            public const int com_facebook_likeview_internal_padding = 2131558568;

            // aapt resource value: 0x7f0d00a9
            public const int com_facebook_likeview_text_size = 2131558569;

            // aapt resource value: 0x7f0d00aa
            public const int com_facebook_profilepictureview_preset_size_large = 2131558570;

            // aapt resource value: 0x7f0d00ab
            public const int com_facebook_profilepictureview_preset_size_normal = 2131558571;

            // aapt resource value: 0x7f0d00ac
            public const int com_facebook_profilepictureview_preset_size_small = 2131558572;

            // aapt resource value: 0x7f0d00ad
            public const int com_facebook_share_button_compound_drawable_padding = 2131558573;

            // aapt resource value: 0x7f0d00ae
            public const int com_facebook_share_button_padding_bottom = 2131558574;

            // aapt resource value: 0x7f0d00af
            public const int com_facebook_share_button_padding_left = 2131558575;

            // aapt resource value: 0x7f0d00b0
            public const int com_facebook_share_button_padding_right = 2131558576;

            // aapt resource value: 0x7f0d00b1
            public const int com_facebook_share_button_padding_top = 2131558577;

            // aapt resource value: 0x7f0d00b2
            public const int com_facebook_share_button_text_size = 2131558578;

            // aapt resource value: 0x7f0d00b3
            public const int com_facebook_tooltip_horizontal_padding = 2131558579;

            // aapt resource value: 0x7f0d00f2
            public const int comp_screen_bottom_section_size = 2131558642;

            // aapt resource value: 0x7f0d00f5
            public const int comp_screen_buttons_layout_elevation = 2131558645;

            // aapt resource value: 0x7f0d00f3
            public const int comp_screen_icon_button_size = 2131558643;

            // aapt resource value: 0x7f0d00f6
            public const int comp_screen_progress_bar_height = 2131558646;

            // aapt resource value: 0x7f0d00f7
            public const int comp_screen_progress_bar_text_size = 2131558647;

            // aapt resource value: 0x7f0d00f4
            public const int comp_screen_song_cell_layout_elevation = 2131558644;

            // aapt resource value: 0x7f0d00be
            public const int corner_radius = 2131558590;

            // aapt resource value: 0x7f0d0003
            public const int default_gap = 2131558403;

            // aapt resource value: 0x7f0d0012
            public const int design_appbar_elevation = 2131558418;

            // aapt resource value: 0x7f0d0013
            public const int design_bottom_navigation_active_item_max_width = 2131558419;

            // aapt resource value: 0x7f0d0014
            public const int design_bottom_navigation_active_text_size = 2131558420;

            // aapt resource value: 0x7f0d0015
            public const int design_bottom_navigation_height = 2131558421;

            // aapt resource value: 0x7f0d0016
            public const int design_bottom_navigation_item_max_width = 2131558422;

            // aapt resource value: 0x7f0d0017
            public const int design_bottom_navigation_margin = 2131558423;

            // aapt resource value: 0x7f0d0018
            public const int design_bottom_navigation_text_size = 2131558424;

            // aapt resource value: 0x7f0d0019
            public const int design_bottom_sheet_modal_elevation = 2131558425;

            // aapt resource value: 0x7f0d001a
            public const int design_bottom_sheet_peek_height_min = 2131558426;

            // aapt resource value: 0x7f0d001b
            public const int design_fab_border_width = 2131558427;

            // aapt resource value: 0x7f0d001c
            public const int design_fab_elevation = 2131558428;

            // aapt resource value: 0x7f0d001d
            public const int design_fab_image_size = 2131558429;

            // aapt resource value: 0x7f0d001e
            public const int design_fab_size_mini = 2131558430;

            // aapt resource value: 0x7f0d001f
            public const int design_fab_size_normal = 2131558431;

            // aapt resource value: 0x7f0d0020
            public const int design_fab_translation_z_pressed = 2131558432;

            // aapt resource value: 0x7f0d0021
            public const int design_navigation_elevation = 2131558433;

            // aapt resource value: 0x7f0d0022
            public const int design_navigation_icon_padding = 2131558434;

            // aapt resource value: 0x7f0d0023
            public const int design_navigation_icon_size = 2131558435;

            // aapt resource value: 0x7f0d000a
            public const int design_navigation_max_width = 2131558410;

            // aapt resource value: 0x7f0d0024
            public const int design_navigation_padding_bottom = 2131558436;

            // aapt resource value: 0x7f0d0025
            public const int design_navigation_separator_vertical_padding = 2131558437;

            // aapt resource value: 0x7f0d000b
            public const int design_snackbar_action_inline_max_width = 2131558411;

            // aapt resource value: 0x7f0d000c
            public const int design_snackbar_background_corner_radius = 2131558412;

            // aapt resource value: 0x7f0d0026
            public const int design_snackbar_elevation = 2131558438;

            // aapt resource value: 0x7f0d000d
            public const int design_snackbar_extra_spacing_horizontal = 2131558413;

            // aapt resource value: 0x7f0d000e
            public const int design_snackbar_max_width = 2131558414;

            // aapt resource value: 0x7f0d000f
            public const int design_snackbar_min_width = 2131558415;

            // aapt resource value: 0x7f0d0027
            public const int design_snackbar_padding_horizontal = 2131558439;

            // aapt resource value: 0x7f0d0028
            public const int design_snackbar_padding_vertical = 2131558440;

            // aapt resource value: 0x7f0d0010
            public const int design_snackbar_padding_vertical_2lines = 2131558416;

            // aapt resource value: 0x7f0d0029
            public const int design_snackbar_text_size = 2131558441;

            // aapt resource value: 0x7f0d002a
            public const int design_tab_max_width = 2131558442;

            // aapt resource value: 0x7f0d0011
            public const int design_tab_scrollable_min_width = 2131558417;

            // aapt resource value: 0x7f0d002b
            public const int design_tab_text_size = 2131558443;

            // aapt resource value: 0x7f0d002c
            public const int design_tab_text_size_2line = 2131558444;

            // aapt resource value: 0x7f0d0075
            public const int disabled_alpha_material_dark = 2131558517;

            // aapt resource value: 0x7f0d0076
            public const int disabled_alpha_material_light = 2131558518;

            // aapt resource value: 0x7f0d00fe
            public const int enhance_screen_bottom_bar_animation_duration = 2131558654;

            // aapt resource value: 0x7f0d00ff
            public const int enhance_screen_camera_mode_slide_in_duration = 2131558655;

            // aapt resource value: 0x7f0d0101
            public const int enhance_screen_camera_mode_slide_out_duration = 2131558657;

            // aapt resource value: 0x7f0d0100
            public const int enhance_screen_camera_text_slide_in_duration = 2131558656;

            // aapt resource value: 0x7f0d0102
            public const int enhance_screen_camera_text_slide_out_duration = 2131558658;

            // aapt resource value: 0x7f0d00fc
            public const int enhance_screen_cell_selection_checkmark_delay_animation_duration = 2131558652;

            // aapt resource value: 0x7f0d00fd
            public const int enhance_screen_cell_selection_checkmark_fade_out_animation_duration = 2131558653;

            // aapt resource value: 0x7f0d00fb
            public const int enhance_screen_cell_selection_confirmation_animation_duration = 2131558651;

            // aapt resource value: 0x7f0d00f9
            public const int enhance_screen_cell_selection_fade_in_animation_duration = 2131558649;

            // aapt resource value: 0x7f0d00fa
            public const int enhance_screen_cell_selection_fade_out_animation_duration = 2131558650;

            // aapt resource value: 0x7f0d00f8
            public const int enhance_screen_columns = 2131558648;

            // aapt resource value: 0x7f0d0103
            public const int enhance_screen_icon_button_size = 2131558659;

            // aapt resource value: 0x7f0d00b8
            public const int fab_elevation_lollipop = 2131558584;

            // aapt resource value: 0x7f0d00b7
            public const int fab_scroll_threshold = 2131558583;

            // aapt resource value: 0x7f0d00b6
            public const int fab_shadow_size = 2131558582;

            // aapt resource value: 0x7f0d00b5
            public const int fab_size_mini = 2131558581;

            // aapt resource value: 0x7f0d00b4
            public const int fab_size_normal = 2131558580;

            // aapt resource value: 0x7f0d00e6
            public const int floating_action_button_height = 2131558630;

            // aapt resource value: 0x7f0d00e7
            public const int floating_action_button_width = 2131558631;

            // aapt resource value: 0x7f0d00bb
            public const int gradient_button_height = 2131558587;

            // aapt resource value: 0x7f0d00e1
            public const int guestview_body_margin_bottom = 2131558625;

            // aapt resource value: 0x7f0d00e8
            public const int guestview_topsection_layout_height = 2131558632;

            // aapt resource value: 0x7f0d00c1
            public const int header_elevation = 2131558593;

            // aapt resource value: 0x7f0d0077
            public const int highlight_alpha_material_colored = 2131558519;

            // aapt resource value: 0x7f0d0078
            public const int highlight_alpha_material_dark = 2131558520;

            // aapt resource value: 0x7f0d0079
            public const int highlight_alpha_material_light = 2131558521;

            // aapt resource value: 0x7f0d0127
            public const int hottest_banner_height = 2131558695;

            // aapt resource value: 0x7f0d0129
            public const int hottest_banner_hottest_pack_text_size = 2131558697;

            // aapt resource value: 0x7f0d012a
            public const int hottest_banner_most_popular_text_size = 2131558698;

            // aapt resource value: 0x7f0d0128
            public const int hottest_banner_viewpack_button_width = 2131558696;

            // aapt resource value: 0x7f0d012b
            public const int hottest_pack_text_margin_top = 2131558699;

            // aapt resource value: 0x7f0d0089
            public const int hs__button_padding_right = 2131558537;

            // aapt resource value: 0x7f0d008a
            public const int hs__content_wrapper_padding = 2131558538;

            // aapt resource value: 0x7f0d008b
            public const int hs__content_wrapper_top_padding = 2131558539;

            // aapt resource value: 0x7f0d008c
            public const int hs__faqs_sync_status_height = 2131558540;

            // aapt resource value: 0x7f0d008d
            public const int hs__listPreferredItemHeightSmall = 2131558541;

            // aapt resource value: 0x7f0d008e
            public const int hs__listPreferredItemPaddingBottom = 2131558542;

            // aapt resource value: 0x7f0d008f
            public const int hs__listPreferredItemPaddingLeft = 2131558543;

            // aapt resource value: 0x7f0d0090
            public const int hs__listPreferredItemPaddingRight = 2131558544;

            // aapt resource value: 0x7f0d0091
            public const int hs__listPreferredItemPaddingTop = 2131558545;

            // aapt resource value: 0x7f0d0092
            public const int hs__marginLeft = 2131558546;

            // aapt resource value: 0x7f0d0093
            public const int hs__msgActionButtonPadding = 2131558547;

            // aapt resource value: 0x7f0d0094
            public const int hs__msgPreferredItemPaddingBottom = 2131558548;

            // aapt resource value: 0x7f0d0095
            public const int hs__msgPreferredItemPaddingLeft = 2131558549;

            // aapt resource value: 0x7f0d0096
            public const int hs__msgPreferredItemPaddingRight = 2131558550;

            // aapt resource value: 0x7f0d0097
            public const int hs__msgPreferredItemPaddingTop = 2131558551;

            // aapt resource value: 0x7f0d0098
            public const int hs__msg_timestamp_alpha = 2131558552;

            // aapt resource value: 0x7f0d0099
            public const int hs__msg_timestamp_padding = 2131558553;

            // aapt resource value: 0x7f0d009a
            public const int hs__question_text_padding = 2131558554;

            // aapt resource value: 0x7f0d0081
            public const int hs__tablet_dialog_horizontal_scale = 2131558529;

            // aapt resource value: 0x7f0d0082
            public const int hs__tablet_dialog_vertical_scale = 2131558530;

            // aapt resource value: 0x7f0d009b
            public const int hs__textSizeLarge = 2131558555;

            // aapt resource value: 0x7f0d009c
            public const int hs__textSizeMedium = 2131558556;

            // aapt resource value: 0x7f0d009d
            public const int hs__textSizeSmall = 2131558557;

            // aapt resource value: 0x7f0d0080
            public const int hs_issue_archival_view_horizontal_margin = 2131558528;

            // aapt resource value: 0x7f0d007d
            public const int item_touch_helper_max_drag_scroll_per_frame = 2131558525;

            // aapt resource value: 0x7f0d007e
            public const int item_touch_helper_swipe_escape_max_velocity = 2131558526;

            // aapt resource value: 0x7f0d007f
            public const int item_touch_helper_swipe_escape_velocity = 2131558527;

            // aapt resource value: 0x7f0d012c
            public const int most_popular_text_margin_bottom = 2131558700;

            // aapt resource value: 0x7f0d0004
            public const int mr_controller_volume_group_list_item_height = 2131558404;

            // aapt resource value: 0x7f0d0005
            public const int mr_controller_volume_group_list_item_icon_size = 2131558405;

            // aapt resource value: 0x7f0d0006
            public const int mr_controller_volume_group_list_max_height = 2131558406;

            // aapt resource value: 0x7f0d0009
            public const int mr_controller_volume_group_list_padding_top = 2131558409;

            // aapt resource value: 0x7f0d0007
            public const int mr_dialog_fixed_width_major = 2131558407;

            // aapt resource value: 0x7f0d0008
            public const int mr_dialog_fixed_width_minor = 2131558408;

            // aapt resource value: 0x7f0d00df
            public const int myprofile_layout_margin_bottom = 2131558623;

            // aapt resource value: 0x7f0d00de
            public const int myprofile_welcome_message_margin_bottom = 2131558622;

            // aapt resource value: 0x7f0d00dd
            public const int myprofile_welcome_message_margin_left = 2131558621;

            // aapt resource value: 0x7f0d0112
            public const int next_button_elevation = 2131558674;

            // aapt resource value: 0x7f0d0111
            public const int next_button_size = 2131558673;

            // aapt resource value: 0x7f0d0113
            public const int next_button_text_size = 2131558675;

            // aapt resource value: 0x7f0d007a
            public const int notification_large_icon_height = 2131558522;

            // aapt resource value: 0x7f0d007b
            public const int notification_large_icon_width = 2131558523;

            // aapt resource value: 0x7f0d007c
            public const int notification_subtext_size = 2131558524;

            // aapt resource value: 0x7f0d0126
            public const int onboarding_permission_body_test_size = 2131558694;

            // aapt resource value: 0x7f0d0125
            public const int onboarding_permission_header_test_size = 2131558693;

            // aapt resource value: 0x7f0d00ee
            public const int onboarding_screen_dot_margins = 2131558638;

            // aapt resource value: 0x7f0d00ed
            public const int onboarding_screen_dot_size = 2131558637;

            // aapt resource value: 0x7f0d00ef
            public const int onboarding_screen_margin_from_dots = 2131558639;

            // aapt resource value: 0x7f0d00f0
            public const int onboarding_screen_margin_text_be = 2131558640;

            // aapt resource value: 0x7f0d00ea
            public const int onboarding_screen_text_size_main = 2131558634;

            // aapt resource value: 0x7f0d00eb
            public const int onboarding_screen_text_size_secondary = 2131558635;

            // aapt resource value: 0x7f0d00ec
            public const int onboarding_screen_text_size_terms = 2131558636;

            // aapt resource value: 0x7f0d00e9
            public const int onboarding_screen_top_section_margin_top = 2131558633;

            // aapt resource value: 0x7f0d00e0
            public const int prifile_view_height = 2131558624;

            // aapt resource value: 0x7f0d00bd
            public const int separator_height = 2131558589;

            // aapt resource value: 0x7f0d0110
            public const int settings_mobile_number_margin_left = 2131558672;

            // aapt resource value: 0x7f0d010f
            public const int settings_mobile_number_margin_right = 2131558671;

            // aapt resource value: 0x7f0d010e
            public const int settings_mobile_number_margin_top = 2131558670;

            // aapt resource value: 0x7f0d010c
            public const int settings_screen_category_text_margin_bottom = 2131558668;

            // aapt resource value: 0x7f0d010b
            public const int settings_screen_category_text_margin_top = 2131558667;

            // aapt resource value: 0x7f0d0107
            public const int settings_screen_category_text_size = 2131558663;

            // aapt resource value: 0x7f0d010d
            public const int settings_screen_cell_height = 2131558669;

            // aapt resource value: 0x7f0d0108
            public const int settings_screen_item_text_size = 2131558664;

            // aapt resource value: 0x7f0d0109
            public const int settings_screen_separator_margin_left = 2131558665;

            // aapt resource value: 0x7f0d010a
            public const int settings_screen_text_margin_left = 2131558666;

            // aapt resource value: 0x7f0d0105
            public const int share_screen_slut_fade_animation_delay = 2131558661;

            // aapt resource value: 0x7f0d0104
            public const int share_screen_slut_fade_animation_duration = 2131558660;

            // aapt resource value: 0x7f0d0106
            public const int share_sheet_anim_duration = 2131558662;

            // aapt resource value: 0x7f0d00bc
            public const int social_button_height = 2131558588;

            // aapt resource value: 0x7f0d0118
            public const int song_cell_artist_text_size = 2131558680;

            // aapt resource value: 0x7f0d0117
            public const int song_cell_as_made_famous_by_text_size = 2131558679;

            // aapt resource value: 0x7f0d0119
            public const int song_cell_composition_album_art_size = 2131558681;

            // aapt resource value: 0x7f0d011a
            public const int song_cell_composition_height = 2131558682;

            // aapt resource value: 0x7f0d011b
            public const int song_cell_composition_text_left_margin = 2131558683;

            // aapt resource value: 0x7f0d011c
            public const int song_cell_list_album_art_size = 2131558684;

            // aapt resource value: 0x7f0d011f
            public const int song_cell_list_image_margin_left = 2131558687;

            // aapt resource value: 0x7f0d011e
            public const int song_cell_list_image_margin_top_bottom = 2131558686;

            // aapt resource value: 0x7f0d011d
            public const int song_cell_list_text_left_margin = 2131558685;

            // aapt resource value: 0x7f0d0115
            public const int song_cell_song_artist_text_alpha = 2131558677;

            // aapt resource value: 0x7f0d0114
            public const int song_cell_song_title_text_alpha = 2131558676;

            // aapt resource value: 0x7f0d0116
            public const int song_cell_song_title_text_size = 2131558678;

            // aapt resource value: 0x7f0d00bf
            public const int standard_letter_spacing = 2131558591;

            // aapt resource value: 0x7f0d00e5
            public const int textview_message_body_font_size = 2131558629;

            // aapt resource value: 0x7f0d00e4
            public const int textview_message_header_font_size = 2131558628;

            // aapt resource value: 0x7f0d00e2
            public const int textview_message_margin_left = 2131558626;

            // aapt resource value: 0x7f0d00e3
            public const int textview_message_margin_right = 2131558627;

            // aapt resource value: 0x7f0d0122
            public const int tooltip_offset_bottom = 2131558690;

            // aapt resource value: 0x7f0d0124
            public const int tooltip_offset_left = 2131558692;

            // aapt resource value: 0x7f0d0123
            public const int tooltip_offset_right = 2131558691;

            // aapt resource value: 0x7f0d0121
            public const int tooltip_offset_top = 2131558689;

            // aapt resource value: 0x7f0d012d
            public const int viewpack_button_margin_bottom = 2131558701;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
    }
}
#pragma warning restore 1591
