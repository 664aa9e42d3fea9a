#pragma warning disable 1591

namespace Ditty.Droid {
	public partial class Resource {
		
		public class Dimension {
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
			
			public const int Onboarding_text = 2131689811;
			
			public const int abc_action_bar_content_inset_material = 2131689515;
			
			public const int abc_action_bar_content_inset_with_nav = 2131689516;
			
			public const int abc_action_bar_default_height_material = 2131689505;
			
			public const int abc_action_bar_default_padding_end_material = 2131689517;
			
			public const int abc_action_bar_default_padding_start_material = 2131689518;
			
			public const int abc_action_bar_elevation_material = 2131689520;
			
			public const int abc_action_bar_icon_vertical_padding_material = 2131689521;
			
			public const int abc_action_bar_overflow_padding_end_material = 2131689522;
			
			public const int abc_action_bar_overflow_padding_start_material = 2131689523;
			
			public const int abc_action_bar_stacked_max_height = 2131689524;
			
			public const int abc_action_bar_stacked_tab_max_width = 2131689525;
			
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131689526;
			
			public const int abc_action_bar_subtitle_top_margin_material = 2131689527;
			
			public const int abc_action_button_min_height_material = 2131689528;
			
			public const int abc_action_button_min_width_material = 2131689529;
			
			public const int abc_action_button_min_width_overflow_material = 2131689530;
			
			public const int abc_alert_dialog_button_bar_height = 2131689504;
			
			public const int abc_alert_dialog_button_dimen = 2131689531;
			
			public const int abc_button_inset_horizontal_material = 2131689532;
			
			public const int abc_button_inset_vertical_material = 2131689533;
			
			public const int abc_button_padding_horizontal_material = 2131689534;
			
			public const int abc_button_padding_vertical_material = 2131689535;
			
			public const int abc_cascading_menus_min_smallest_width = 2131689536;
			
			public const int abc_config_prefDialogWidth = 2131689508;
			
			public const int abc_control_corner_material = 2131689537;
			
			public const int abc_control_inset_material = 2131689538;
			
			public const int abc_control_padding_material = 2131689539;
			
			public const int abc_dialog_corner_radius_material = 2131689540;
			
			public const int abc_dialog_fixed_height_major = 2131689509;
			
			public const int abc_dialog_fixed_height_minor = 2131689510;
			
			public const int abc_dialog_fixed_width_major = 2131689511;
			
			public const int abc_dialog_fixed_width_minor = 2131689512;
			
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131689541;
			
			public const int abc_dialog_list_padding_top_no_title = 2131689542;
			
			public const int abc_dialog_min_width_major = 2131689513;
			
			public const int abc_dialog_min_width_minor = 2131689514;
			
			public const int abc_dialog_padding_material = 2131689543;
			
			public const int abc_dialog_padding_top_material = 2131689544;
			
			public const int abc_dialog_title_divider_material = 2131689545;
			
			public const int abc_disabled_alpha_material_dark = 2131689546;
			
			public const int abc_disabled_alpha_material_light = 2131689547;
			
			public const int abc_dropdownitem_icon_width = 2131689548;
			
			public const int abc_dropdownitem_text_padding_left = 2131689549;
			
			public const int abc_dropdownitem_text_padding_right = 2131689550;
			
			public const int abc_edit_text_inset_bottom_material = 2131689551;
			
			public const int abc_edit_text_inset_horizontal_material = 2131689552;
			
			public const int abc_edit_text_inset_top_material = 2131689553;
			
			public const int abc_floating_window_z = 2131689554;
			
			public const int abc_list_item_padding_horizontal_material = 2131689555;
			
			public const int abc_panel_menu_list_width = 2131689556;
			
			public const int abc_progress_bar_height_material = 2131689557;
			
			public const int abc_search_view_preferred_height = 2131689558;
			
			public const int abc_search_view_preferred_width = 2131689559;
			
			public const int abc_seekbar_track_background_height_material = 2131689560;
			
			public const int abc_seekbar_track_progress_height_material = 2131689561;
			
			public const int abc_select_dialog_padding_start_material = 2131689562;
			
			public const int abc_switch_padding = 2131689519;
			
			public const int abc_text_size_body_1_material = 2131689563;
			
			public const int abc_text_size_body_2_material = 2131689564;
			
			public const int abc_text_size_button_material = 2131689565;
			
			public const int abc_text_size_caption_material = 2131689566;
			
			public const int abc_text_size_display_1_material = 2131689567;
			
			public const int abc_text_size_display_2_material = 2131689568;
			
			public const int abc_text_size_display_3_material = 2131689569;
			
			public const int abc_text_size_display_4_material = 2131689570;
			
			public const int abc_text_size_headline_material = 2131689571;
			
			public const int abc_text_size_large_material = 2131689572;
			
			public const int abc_text_size_medium_material = 2131689573;
			
			public const int abc_text_size_menu_header_material = 2131689574;
			
			public const int abc_text_size_menu_material = 2131689575;
			
			public const int abc_text_size_small_material = 2131689576;
			
			public const int abc_text_size_subhead_material = 2131689577;
			
			public const int abc_text_size_subtitle_material_toolbar = 2131689506;
			
			public const int abc_text_size_title_material = 2131689578;
			
			public const int abc_text_size_title_material_toolbar = 2131689507;
			
			public const int activity_commentsentry_height = 2131689786;
			
			public const int activity_commentsentry_margin_left = 2131689784;
			
			public const int activity_commentsentry_margin_right = 2131689783;
			
			public const int activity_commentsentry_margin_top = 2131689785;
			
			public const int activity_commentspost_margin_right = 2131689787;
			
			public const int activity_editprofile_edittext_height = 2131689770;
			
			public const int activity_editprofile_edittext_marginleft = 2131689771;
			
			public const int activity_editprofile_imageview_image_width = 2131689782;
			
			public const int activity_editprofile_imageview_margin_right = 2131689781;
			
			public const int activity_editprofile_imagewidth = 2131689772;
			
			public const int activity_editprofile_margin_left = 2131689779;
			
			public const int activity_editprofile_margin_top = 2131689780;
			
			public const int activity_editprofile_padding = 2131689776;
			
			public const int activity_editprofile_plusimage = 2131689773;
			
			public const int activity_editprofile_space_between_sections = 2131689777;
			
			public const int activity_editprofile_text_height = 2131689778;
			
			public const int activity_editprofile_txtLetYourFriends = 2131689774;
			
			public const int activity_editprofile_txtbirthday = 2131689775;
			
			public const int activity_horizontal_margin = 2131689746;
			
			public const int activity_horizontal_margin_large = 2131689722;
			
			public const int activity_horizontal_margin_medium = 2131689723;
			
			public const int activity_horizontal_margin_small = 2131689724;
			
			public const int activity_horizontal_margin_v_small = 2131689725;
			
			public const int activity_login_email_margin_left = 2131689759;
			
			public const int activity_login_email_margin_right = 2131689758;
			
			public const int activity_login_twitter_margin_left = 2131689756;
			
			public const int activity_login_twitter_margin_right = 2131689757;
			
			public const int activity_reset_password_message_popup_height = 2131689762;
			
			public const int activity_signup_edittext_height = 2131689761;
			
			public const int activity_signup_email_margin_left = 2131689760;
			
			public const int activity_slide_in_duration = 2131689754;
			
			public const int activity_uploadprofilepic_phototext_height = 2131689769;
			
			public const int activity_uploadprofilepic_profilephototextsize = 2131689765;
			
			public const int activity_uploadprofilepic_textview_height = 2131689763;
			
			public const int activity_uploadprofilepic_textview_marginleft = 2131689764;
			
			public const int activity_uploadprofilepic_uploadimage_height = 2131689766;
			
			public const int activity_uploadprofilepic_uploadimage_margintop = 2131689768;
			
			public const int activity_uploadprofilepic_uploadimage_width = 2131689767;
			
			public const int activity_vertical_margin = 2131689747;
			
			public const int activity_vertical_margin_large = 2131689726;
			
			public const int activity_vertical_margin_medium = 2131689727;
			
			public const int activity_vertical_margin_small = 2131689728;
			
			public const int amount_of_columns = 2131689865;
			
			public const int browser_actions_context_menu_max_width = 2131689692;
			
			public const int browser_actions_context_menu_min_padding = 2131689693;
			
			public const int cardview_compat_inset_shadow = 2131689501;
			
			public const int cardview_default_elevation = 2131689502;
			
			public const int cardview_default_radius = 2131689503;
			
			public const int com_facebook_auth_dialog_corner_radius = 2131689476;
			
			public const int com_facebook_auth_dialog_corner_radius_oversized = 2131689477;
			
			public const int com_facebook_button_corner_radius = 2131689478;
			
			public const int com_facebook_button_login_corner_radius = 2131689472;
			
			public const int com_facebook_likeboxcountview_border_radius = 2131689479;
			
			public const int com_facebook_likeboxcountview_border_width = 2131689480;
			
			public const int com_facebook_likeboxcountview_caret_height = 2131689481;
			
			public const int com_facebook_likeboxcountview_caret_width = 2131689482;
			
			public const int com_facebook_likeboxcountview_text_padding = 2131689483;
			
			public const int com_facebook_likeboxcountview_text_size = 2131689484;
			
			public const int com_facebook_likeview_edge_padding = 2131689485;
			
			public const int com_facebook_likeview_internal_padding = 2131689486;
			
			public const int com_facebook_likeview_text_size = 2131689487;
			
			public const int com_facebook_profilepictureview_preset_size_large = 2131689473;
			
			public const int com_facebook_profilepictureview_preset_size_normal = 2131689474;
			
			public const int com_facebook_profilepictureview_preset_size_small = 2131689475;
			
			public const int comment_moderation_button_width = 2131689788;
			
			public const int comp_screen_bottom_section_size = 2131689812;
			
			public const int comp_screen_buttons_layout_elevation = 2131689815;
			
			public const int comp_screen_icon_button_size = 2131689813;
			
			public const int comp_screen_progress_bar_height = 2131689816;
			
			public const int comp_screen_progress_bar_text_size = 2131689817;
			
			public const int comp_screen_song_cell_layout_elevation = 2131689814;
			
			public const int compat_button_inset_horizontal_material = 2131689698;
			
			public const int compat_button_inset_vertical_material = 2131689699;
			
			public const int compat_button_padding_horizontal_material = 2131689700;
			
			public const int compat_button_padding_vertical_material = 2131689701;
			
			public const int compat_control_corner_material = 2131689702;
			
			public const int compat_notification_large_icon_max_height = 2131689703;
			
			public const int compat_notification_large_icon_max_width = 2131689704;
			
			public const int corner_radius = 2131689752;
			
			public const int default_gap = 2131689500;
			
			public const int design_appbar_elevation = 2131689608;
			
			public const int design_bottom_navigation_active_item_max_width = 2131689609;
			
			public const int design_bottom_navigation_active_item_min_width = 2131689610;
			
			public const int design_bottom_navigation_active_text_size = 2131689611;
			
			public const int design_bottom_navigation_elevation = 2131689612;
			
			public const int design_bottom_navigation_height = 2131689613;
			
			public const int design_bottom_navigation_icon_size = 2131689614;
			
			public const int design_bottom_navigation_item_max_width = 2131689615;
			
			public const int design_bottom_navigation_item_min_width = 2131689616;
			
			public const int design_bottom_navigation_margin = 2131689617;
			
			public const int design_bottom_navigation_shadow_height = 2131689618;
			
			public const int design_bottom_navigation_text_size = 2131689619;
			
			public const int design_bottom_sheet_modal_elevation = 2131689620;
			
			public const int design_bottom_sheet_peek_height_min = 2131689621;
			
			public const int design_fab_border_width = 2131689622;
			
			public const int design_fab_elevation = 2131689623;
			
			public const int design_fab_image_size = 2131689624;
			
			public const int design_fab_size_mini = 2131689625;
			
			public const int design_fab_size_normal = 2131689626;
			
			public const int design_fab_translation_z_hovered_focused = 2131689627;
			
			public const int design_fab_translation_z_pressed = 2131689628;
			
			public const int design_navigation_elevation = 2131689629;
			
			public const int design_navigation_icon_padding = 2131689630;
			
			public const int design_navigation_icon_size = 2131689631;
			
			public const int design_navigation_item_horizontal_padding = 2131689632;
			
			public const int design_navigation_item_icon_padding = 2131689633;
			
			public const int design_navigation_max_width = 2131689600;
			
			public const int design_navigation_padding_bottom = 2131689634;
			
			public const int design_navigation_separator_vertical_padding = 2131689635;
			
			public const int design_snackbar_action_inline_max_width = 2131689601;
			
			public const int design_snackbar_background_corner_radius = 2131689602;
			
			public const int design_snackbar_elevation = 2131689636;
			
			public const int design_snackbar_extra_spacing_horizontal = 2131689603;
			
			public const int design_snackbar_max_width = 2131689604;
			
			public const int design_snackbar_min_width = 2131689605;
			
			public const int design_snackbar_padding_horizontal = 2131689637;
			
			public const int design_snackbar_padding_vertical = 2131689638;
			
			public const int design_snackbar_padding_vertical_2lines = 2131689606;
			
			public const int design_snackbar_text_size = 2131689639;
			
			public const int design_tab_max_width = 2131689640;
			
			public const int design_tab_scrollable_min_width = 2131689607;
			
			public const int design_tab_text_size = 2131689641;
			
			public const int design_tab_text_size_2line = 2131689642;
			
			public const int design_textinput_caption_translate_y = 2131689643;
			
			public const int disabled_alpha_material_dark = 2131689579;
			
			public const int disabled_alpha_material_light = 2131689580;
			
			public const int empty_serach_result_text_padding_left = 2131689891;
			
			public const int empty_serach_result_text_padding_top = 2131689892;
			
			public const int empty_serach_result_text_size = 2131689893;
			
			public const int enhance_screen_bottom_bar_animation_duration = 2131689824;
			
			public const int enhance_screen_camera_mode_slide_in_duration = 2131689825;
			
			public const int enhance_screen_camera_mode_slide_out_duration = 2131689827;
			
			public const int enhance_screen_camera_text_slide_in_duration = 2131689826;
			
			public const int enhance_screen_camera_text_slide_out_duration = 2131689828;
			
			public const int enhance_screen_cell_selection_checkmark_delay_animation_duration = 2131689822;
			
			public const int enhance_screen_cell_selection_checkmark_fade_out_animation_duration = 2131689823;
			
			public const int enhance_screen_cell_selection_confirmation_animation_duration = 2131689821;
			
			public const int enhance_screen_cell_selection_fade_in_animation_duration = 2131689819;
			
			public const int enhance_screen_cell_selection_fade_out_animation_duration = 2131689820;
			
			public const int enhance_screen_columns = 2131689818;
			
			public const int enhance_screen_icon_button_size = 2131689829;
			
			public const int fab_elevation_lollipop = 2131689720;
			
			public const int fab_scroll_threshold = 2131689719;
			
			public const int fab_shadow_size = 2131689718;
			
			public const int fab_size_mini = 2131689717;
			
			public const int fab_size_normal = 2131689716;
			
			public const int fastscroll_default_thickness = 2131689488;
			
			public const int fastscroll_margin = 2131689489;
			
			public const int fastscroll_minimum_range = 2131689490;
			
			public const int floating_action_button_height = 2131689800;
			
			public const int floating_action_button_width = 2131689801;
			
			public const int gif_button_height = 2131689830;
			
			public const int gif_picker_amount_of_columns = 2131689912;
			
			public const int gradient_button_height = 2131689748;
			
			public const int guestview_body_margin_bottom = 2131689793;
			
			public const int guestview_body_margin_left = 2131689794;
			
			public const int guestview_body_margin_right = 2131689795;
			
			public const int guestview_topsection_layout_height = 2131689802;
			
			public const int hashtag_amount_of_columns = 2131689911;
			
			public const int header_elevation = 2131689755;
			
			public const int highlight_alpha_material_colored = 2131689581;
			
			public const int highlight_alpha_material_dark = 2131689582;
			
			public const int highlight_alpha_material_light = 2131689583;
			
			public const int hint_alpha_material_dark = 2131689584;
			
			public const int hint_alpha_material_light = 2131689585;
			
			public const int hint_pressed_alpha_material_dark = 2131689586;
			
			public const int hint_pressed_alpha_material_light = 2131689587;
			
			public const int hottest_banner_height = 2131689881;
			
			public const int hottest_banner_hottest_pack_text_size = 2131689883;
			
			public const int hottest_banner_most_popular_text_size = 2131689884;
			
			public const int hottest_banner_viewpack_button_width = 2131689882;
			
			public const int hottest_pack_text_margin_top = 2131689885;
			
			public const int hs__button_padding_right = 2131689870;
			
			public const int hs__content_wrapper_padding = 2131689871;
			
			public const int hs__content_wrapper_top_padding = 2131689872;
			
			public const int hs__conversation_info_container_height = 2131689729;
			
			public const int hs__faqs_sync_status_height = 2131689873;
			
			public const int hs__image_attachment_bubble_border_width = 2131689730;
			
			public const int hs__image_attachment_bubble_corner_radius = 2131689731;
			
			public const int hs__listPreferredItemHeightSmall = 2131689732;
			
			public const int hs__listPreferredItemPaddingBottom = 2131689733;
			
			public const int hs__listPreferredItemPaddingLeft = 2131689734;
			
			public const int hs__listPreferredItemPaddingRight = 2131689874;
			
			public const int hs__listPreferredItemPaddingTop = 2131689735;
			
			public const int hs__marginLeft = 2131689875;
			
			public const int hs__msgActionButtonPadding = 2131689736;
			
			public const int hs__msgPreferredItemPaddingBottom = 2131689737;
			
			public const int hs__msgPreferredItemPaddingLeft = 2131689738;
			
			public const int hs__msgPreferredItemPaddingRight = 2131689739;
			
			public const int hs__msgPreferredItemPaddingTop = 2131689740;
			
			public const int hs__msg_timestamp_alpha = 2131689876;
			
			public const int hs__msg_timestamp_padding = 2131689877;
			
			public const int hs__question_text_padding = 2131689878;
			
			public const int hs__textSizeLarge = 2131689741;
			
			public const int hs__textSizeMedium = 2131689742;
			
			public const int hs__textSizeSmall = 2131689743;
			
			public const int hs_issue_archival_view_horizontal_margin = 2131689721;
			
			public const int hs_support_recyclerview_item_vertical_padding = 2131689744;
			
			public const int image_attachment_progress_container_alpha = 2131689745;
			
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131689491;
			
			public const int item_touch_helper_swipe_escape_max_velocity = 2131689492;
			
			public const int item_touch_helper_swipe_escape_velocity = 2131689493;
			
			public const int loading_search_padding_left = 2131689897;
			
			public const int loading_search_padding_top = 2131689898;
			
			public const int loading_search_text_size = 2131689899;
			
			public const int most_popular_text_margin_bottom = 2131689886;
			
			public const int mr_controller_volume_group_list_item_height = 2131689494;
			
			public const int mr_controller_volume_group_list_item_icon_size = 2131689495;
			
			public const int mr_controller_volume_group_list_max_height = 2131689496;
			
			public const int mr_controller_volume_group_list_padding_top = 2131689499;
			
			public const int mr_dialog_fixed_width_major = 2131689497;
			
			public const int mr_dialog_fixed_width_minor = 2131689498;
			
			public const int mtrl_bottomappbar_fabOffsetEndMode = 2131689644;
			
			public const int mtrl_bottomappbar_fab_cradle_margin = 2131689645;
			
			public const int mtrl_bottomappbar_fab_cradle_rounded_corner_radius = 2131689646;
			
			public const int mtrl_bottomappbar_fab_cradle_vertical_offset = 2131689647;
			
			public const int mtrl_bottomappbar_height = 2131689648;
			
			public const int mtrl_btn_corner_radius = 2131689649;
			
			public const int mtrl_btn_dialog_btn_min_width = 2131689650;
			
			public const int mtrl_btn_disabled_elevation = 2131689651;
			
			public const int mtrl_btn_disabled_z = 2131689652;
			
			public const int mtrl_btn_elevation = 2131689653;
			
			public const int mtrl_btn_focused_z = 2131689654;
			
			public const int mtrl_btn_hovered_z = 2131689655;
			
			public const int mtrl_btn_icon_btn_padding_left = 2131689656;
			
			public const int mtrl_btn_icon_padding = 2131689657;
			
			public const int mtrl_btn_inset = 2131689658;
			
			public const int mtrl_btn_letter_spacing = 2131689659;
			
			public const int mtrl_btn_padding_bottom = 2131689660;
			
			public const int mtrl_btn_padding_left = 2131689661;
			
			public const int mtrl_btn_padding_right = 2131689662;
			
			public const int mtrl_btn_padding_top = 2131689663;
			
			public const int mtrl_btn_pressed_z = 2131689664;
			
			public const int mtrl_btn_stroke_size = 2131689665;
			
			public const int mtrl_btn_text_btn_icon_padding = 2131689666;
			
			public const int mtrl_btn_text_btn_padding_left = 2131689667;
			
			public const int mtrl_btn_text_btn_padding_right = 2131689668;
			
			public const int mtrl_btn_text_size = 2131689669;
			
			public const int mtrl_btn_z = 2131689670;
			
			public const int mtrl_card_elevation = 2131689671;
			
			public const int mtrl_card_spacing = 2131689672;
			
			public const int mtrl_chip_pressed_translation_z = 2131689673;
			
			public const int mtrl_chip_text_size = 2131689674;
			
			public const int mtrl_fab_elevation = 2131689675;
			
			public const int mtrl_fab_translation_z_hovered_focused = 2131689676;
			
			public const int mtrl_fab_translation_z_pressed = 2131689677;
			
			public const int mtrl_navigation_elevation = 2131689678;
			
			public const int mtrl_navigation_item_horizontal_padding = 2131689679;
			
			public const int mtrl_navigation_item_icon_padding = 2131689680;
			
			public const int mtrl_snackbar_background_corner_radius = 2131689681;
			
			public const int mtrl_snackbar_margin = 2131689682;
			
			public const int mtrl_textinput_box_bottom_offset = 2131689683;
			
			public const int mtrl_textinput_box_corner_radius_medium = 2131689684;
			
			public const int mtrl_textinput_box_corner_radius_small = 2131689685;
			
			public const int mtrl_textinput_box_label_cutout_padding = 2131689686;
			
			public const int mtrl_textinput_box_padding_end = 2131689687;
			
			public const int mtrl_textinput_box_stroke_width_default = 2131689688;
			
			public const int mtrl_textinput_box_stroke_width_focused = 2131689689;
			
			public const int mtrl_textinput_outline_box_expanded_padding = 2131689690;
			
			public const int mtrl_toolbar_default_height = 2131689691;
			
			public const int mvp_trending_text_padding_bottom = 2131689910;
			
			public const int mvp_trending_text_padding_left = 2131689908;
			
			public const int mvp_trending_text_padding_top = 2131689909;
			
			public const int mvp_trending_text_size = 2131689907;
			
			public const int my_accout_settings_item_height = 2131689849;
			
			public const int myprofile_layout_margin_bottom = 2131689791;
			
			public const int myprofile_welcome_message_margin_bottom = 2131689790;
			
			public const int myprofile_welcome_message_margin_left = 2131689789;
			
			public const int next_button_elevation = 2131689851;
			
			public const int next_button_size = 2131689850;
			
			public const int next_button_text_size = 2131689852;
			
			public const int no_connection_message_text_padding_left = 2131689894;
			
			public const int no_connection_message_text_padding_top = 2131689895;
			
			public const int no_connection_message_text_size = 2131689896;
			
			public const int notification_action_icon_size = 2131689705;
			
			public const int notification_action_text_size = 2131689706;
			
			public const int notification_big_circle_margin = 2131689707;
			
			public const int notification_content_margin_start = 2131689695;
			
			public const int notification_large_icon_height = 2131689708;
			
			public const int notification_large_icon_width = 2131689709;
			
			public const int notification_main_column_padding_top = 2131689696;
			
			public const int notification_media_narrow_margin = 2131689697;
			
			public const int notification_right_icon_size = 2131689710;
			
			public const int notification_right_side_padding_top = 2131689694;
			
			public const int notification_small_icon_background_padding = 2131689711;
			
			public const int notification_small_icon_size_as_large = 2131689712;
			
			public const int notification_subtext_size = 2131689713;
			
			public const int notification_top_pad = 2131689714;
			
			public const int notification_top_pad_large_text = 2131689715;
			
			public const int notifications_screen_item_text_size = 2131689902;
			
			public const int notifications_screen_last_message_cell_height = 2131689906;
			
			public const int notifications_screen_message_margin_bottom = 2131689904;
			
			public const int notifications_screen_message_margin_top = 2131689903;
			
			public const int notifications_screen_message_text_size = 2131689905;
			
			public const int notifications_screen_text_margin_left = 2131689900;
			
			public const int notifications_screen_text_margin_right = 2131689901;
			
			public const int onboarding_permission_body_test_size = 2131689880;
			
			public const int onboarding_permission_header_test_size = 2131689879;
			
			public const int onboarding_screen_dot_margins = 2131689808;
			
			public const int onboarding_screen_dot_size = 2131689807;
			
			public const int onboarding_screen_margin_from_dots = 2131689809;
			
			public const int onboarding_screen_margin_text_be = 2131689810;
			
			public const int onboarding_screen_text_size_main = 2131689804;
			
			public const int onboarding_screen_text_size_secondary = 2131689805;
			
			public const int onboarding_screen_text_size_terms = 2131689806;
			
			public const int onboarding_screen_top_section_margin_top = 2131689803;
			
			public const int prifile_view_height = 2131689792;
			
			public const int recent_text_padding_left = 2131689888;
			
			public const int recent_text_padding_top = 2131689889;
			
			public const int recent_text_size = 2131689890;
			
			public const int saerch_view_padding_left = 2131689887;
			
			public const int separator_height = 2131689751;
			
			public const int settings_category_height = 2131689846;
			
			public const int settings_icon_margin_left = 2131689844;
			
			public const int settings_icon_margin_right = 2131689845;
			
			public const int settings_item_height = 2131689847;
			
			public const int settings_mobile_number_margin_left = 2131689843;
			
			public const int settings_mobile_number_margin_right = 2131689842;
			
			public const int settings_mobile_number_margin_top = 2131689841;
			
			public const int settings_screen_category_text_margin_bottom = 2131689839;
			
			public const int settings_screen_category_text_margin_top = 2131689838;
			
			public const int settings_screen_category_text_size = 2131689834;
			
			public const int settings_screen_category_top_margin = 2131689848;
			
			public const int settings_screen_cell_height = 2131689840;
			
			public const int settings_screen_item_text_size = 2131689835;
			
			public const int settings_screen_separator_margin_left = 2131689836;
			
			public const int settings_screen_text_margin_left = 2131689837;
			
			public const int share_screen_slut_fade_animation_delay = 2131689832;
			
			public const int share_screen_slut_fade_animation_duration = 2131689831;
			
			public const int share_sheet_anim_duration = 2131689833;
			
			public const int social_button_height = 2131689749;
			
			public const int social_login_button_height = 2131689750;
			
			public const int song_cell_artist_text_size = 2131689857;
			
			public const int song_cell_as_made_famous_by_text_size = 2131689856;
			
			public const int song_cell_composition_album_art_size = 2131689858;
			
			public const int song_cell_composition_height = 2131689859;
			
			public const int song_cell_composition_text_left_margin = 2131689860;
			
			public const int song_cell_list_album_art_size = 2131689861;
			
			public const int song_cell_list_image_margin_left = 2131689864;
			
			public const int song_cell_list_image_margin_top_bottom = 2131689863;
			
			public const int song_cell_list_text_left_margin = 2131689862;
			
			public const int song_cell_song_artist_text_alpha = 2131689854;
			
			public const int song_cell_song_title_text_alpha = 2131689853;
			
			public const int song_cell_song_title_text_size = 2131689855;
			
			public const int standard_letter_spacing = 2131689753;
			
			public const int subtitle_corner_radius = 2131689596;
			
			public const int subtitle_outline_width = 2131689597;
			
			public const int subtitle_shadow_offset = 2131689598;
			
			public const int subtitle_shadow_radius = 2131689599;
			
			public const int textview_message_body_font_size = 2131689799;
			
			public const int textview_message_header_font_size = 2131689798;
			
			public const int textview_message_margin_left = 2131689796;
			
			public const int textview_message_margin_right = 2131689797;
			
			public const int tooltip_corner_radius = 2131689588;
			
			public const int tooltip_horizontal_padding = 2131689589;
			
			public const int tooltip_margin = 2131689590;
			
			public const int tooltip_offset_bottom = 2131689867;
			
			public const int tooltip_offset_left = 2131689869;
			
			public const int tooltip_offset_right = 2131689868;
			
			public const int tooltip_offset_top = 2131689866;
			
			public const int tooltip_precise_anchor_extra_offset = 2131689591;
			
			public const int tooltip_precise_anchor_threshold = 2131689592;
			
			public const int tooltip_vertical_padding = 2131689593;
			
			public const int tooltip_y_offset_non_touch = 2131689594;
			
			public const int tooltip_y_offset_touch = 2131689595;
		}
	}
}
#pragma warning restore 1591
