namespace Ditty.Droid
{
	
	
	public partial class Resource
	{
		
		public partial class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Boolean
		{
			public const int abc_action_bar_embed_tabs = 2131820544;
			
			public const int abc_allow_stacked_button_bar = 2131820545;
			
			public const int abc_config_actionMenuItemAllCaps = 2131820546;
			
			public const int is_dual_pane = 2131820548;
			
			public const int is_screen_large = 2131820549;
			
			public const int mtrl_btn_textappearance_all_caps = 2131820547;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
		
		public partial class Color
		{
			
			public const int FeaturedDitty = 2131558647;
			
			public const int Grey = 2131558591;
			
			public const int ProfilePhotoColor = 2131558587;
			
			public const int abc_background_cache_hint_selector_material_dark = 2131558728;
			
			public const int abc_background_cache_hint_selector_material_light = 2131558729;
			
			public const int abc_btn_colored_borderless_text_material = 2131558730;
			
			public const int abc_btn_colored_text_material = 2131558731;
			
			public const int abc_color_highlight_material = 2131558732;
			
			public const int abc_hint_foreground_material_dark = 2131558733;
			
			public const int abc_hint_foreground_material_light = 2131558734;
			
			public const int abc_input_method_navigation_guard = 2131558431;
			
			public const int abc_primary_text_disable_only_material_dark = 2131558735;
			
			public const int abc_primary_text_disable_only_material_light = 2131558736;
			
			public const int abc_primary_text_material_dark = 2131558737;
			
			public const int abc_primary_text_material_light = 2131558738;
			
			public const int abc_search_url_text = 2131558739;
			
			public const int abc_search_url_text_normal = 2131558432;
			
			public const int abc_search_url_text_pressed = 2131558433;
			
			public const int abc_search_url_text_selected = 2131558434;
			
			public const int abc_secondary_text_material_dark = 2131558740;
			
			public const int abc_secondary_text_material_light = 2131558741;
			
			public const int abc_tint_btn_checkable = 2131558742;
			
			public const int abc_tint_default = 2131558743;
			
			public const int abc_tint_edittext = 2131558744;
			
			public const int abc_tint_seek_thumb = 2131558745;
			
			public const int abc_tint_spinner = 2131558746;
			
			public const int abc_tint_switch_track = 2131558747;
			
			public const int accent = 2131558579;
			
			public const int accentDark = 2131558664;
			
			public const int accent_material_dark = 2131558435;
			
			public const int accent_material_light = 2131558436;
			
			public const int accent_pressed = 2131558580;
			
			public const int activityTabStatusbarColor = 2131558651;
			
			public const int activityToolbarColor = 2131558648;
			
			public const int background_floating_material_dark = 2131558437;
			
			public const int background_floating_material_light = 2131558438;
			
			public const int background_material_dark = 2131558439;
			
			public const int background_material_light = 2131558440;
			
			public const int birthdaytext = 2131558592;
			
			public const int black = 2131558656;
			
			public const int blackTransparent00 = 2131558698;
			
			public const int blackTransparent03 = 2131558697;
			
			public const int blackTransparent05 = 2131558696;
			
			public const int blackTransparent10 = 2131558694;
			
			public const int blackTransparent12 = 2131558695;
			
			public const int blackTransparent20 = 2131558693;
			
			public const int blackTransparent24 = 2131558692;
			
			public const int blackTransparent31 = 2131558691;
			
			public const int blackTransparent40 = 2131558690;
			
			public const int blackTransparent50 = 2131558689;
			
			public const int blackTransparent54 = 2131558688;
			
			public const int blackTransparent60 = 2131558687;
			
			public const int blackTransparent70 = 2131558686;
			
			public const int blackTransparent74 = 2131558685;
			
			public const int blackTransparent87 = 2131558684;
			
			public const int bright_foreground_disabled_material_dark = 2131558441;
			
			public const int bright_foreground_disabled_material_light = 2131558442;
			
			public const int bright_foreground_inverse_material_dark = 2131558443;
			
			public const int bright_foreground_inverse_material_light = 2131558444;
			
			public const int bright_foreground_material_dark = 2131558445;
			
			public const int bright_foreground_material_light = 2131558446;
			
			public const int browser_actions_bg_grey = 2131558511;
			
			public const int browser_actions_divider_color = 2131558512;
			
			public const int browser_actions_text_color = 2131558513;
			
			public const int browser_actions_title_color = 2131558514;
			
			public const int bundlesToolbarBackground = 2131558622;
			
			public const int bundlesToolbarTitleColor = 2131558623;
			
			public const int button_material_dark = 2131558447;
			
			public const int button_material_light = 2131558448;
			
			public const int by_evvitec = 2131558581;
			
			public const int calabasasColor01 = 2131558658;
			
			public const int calabasasColor02 = 2131558659;
			
			public const int calabasasColor03 = 2131558661;
			
			public const int calabasasColor04 = 2131558662;
			
			public const int calabasasColor05 = 2131558663;
			
			public const int calabasascolor02 = 2131558660;
			
			public const int cardview_dark_background = 2131558427;
			
			public const int cardview_light_background = 2131558428;
			
			public const int cardview_shadow_end_color = 2131558429;
			
			public const int cardview_shadow_start_color = 2131558430;
			
			public const int colorAccent = 2131558564;
			
			public const int colorPrimary = 2131558562;
			
			public const int colorPrimaryDark = 2131558563;
			
			public const int colorScreenBackground = 2131558568;
			
			public const int colorStatusBarAccent = 2131558567;
			
			public const int colorStatusBarDark = 2131558566;
			
			public const int colorStatusBarLight = 2131558565;
			
			public const int com_facebook_blue = 2131558414;
			
			public const int com_facebook_button_background_color = 2131558415;
			
			public const int com_facebook_button_background_color_disabled = 2131558416;
			
			public const int com_facebook_button_background_color_focused = 2131558417;
			
			public const int com_facebook_button_background_color_focused_disabled = 2131558418;
			
			public const int com_facebook_button_background_color_pressed = 2131558419;
			
			public const int com_facebook_button_background_color_selected = 2131558420;
			
			public const int com_facebook_button_border_color_focused = 2131558421;
			
			public const int com_facebook_button_login_background_color = 2131558411;
			
			public const int com_facebook_button_login_silver_background_color = 2131558412;
			
			public const int com_facebook_button_login_silver_background_color_pressed = 2131558413;
			
			public const int com_facebook_button_send_background_color = 2131558408;
			
			public const int com_facebook_button_send_background_color_pressed = 2131558409;
			
			public const int com_facebook_button_text_color = 2131558748;
			
			public const int com_facebook_device_auth_text = 2131558422;
			
			public const int com_facebook_likeboxcountview_border_color = 2131558423;
			
			public const int com_facebook_likeboxcountview_text_color = 2131558424;
			
			public const int com_facebook_likeview_text_color = 2131558425;
			
			public const int com_facebook_messenger_blue = 2131558410;
			
			public const int com_facebook_send_button_text_color = 2131558749;
			
			public const int com_smart_login_code = 2131558426;
			
			public const int commenttext_highlight = 2131558617;
			
			public const int common_google_signin_btn_text_dark = 2131558750;
			
			public const int common_google_signin_btn_text_dark_default = 2131558400;
			
			public const int common_google_signin_btn_text_dark_disabled = 2131558401;
			
			public const int common_google_signin_btn_text_dark_focused = 2131558402;
			
			public const int common_google_signin_btn_text_dark_pressed = 2131558403;
			
			public const int common_google_signin_btn_text_light = 2131558751;
			
			public const int common_google_signin_btn_text_light_default = 2131558404;
			
			public const int common_google_signin_btn_text_light_disabled = 2131558405;
			
			public const int common_google_signin_btn_text_light_focused = 2131558406;
			
			public const int common_google_signin_btn_text_light_pressed = 2131558407;
			
			public const int common_google_signin_btn_tint = 2131558752;
			
			public const int compositionScreenBottomSectionBackground = 2131558597;
			
			public const int compositionScreenIconColor = 2131558596;
			
			public const int compositionScreenTextColor = 2131558598;
			
			public const int compositionScreenTextColorHighlight = 2131558599;
			
			public const int design_bottom_navigation_shadow_color = 2131558492;
			
			public const int design_default_color_primary = 2131558493;
			
			public const int design_default_color_primary_dark = 2131558494;
			
			public const int design_error = 2131558753;
			
			public const int design_fab_shadow_end_color = 2131558495;
			
			public const int design_fab_shadow_mid_color = 2131558496;
			
			public const int design_fab_shadow_start_color = 2131558497;
			
			public const int design_fab_stroke_end_inner_color = 2131558498;
			
			public const int design_fab_stroke_end_outer_color = 2131558499;
			
			public const int design_fab_stroke_top_inner_color = 2131558500;
			
			public const int design_fab_stroke_top_outer_color = 2131558501;
			
			public const int design_snackbar_background_color = 2131558502;
			
			public const int design_tint_password_toggle = 2131558754;
			
			public const int dim_foreground_disabled_material_dark = 2131558449;
			
			public const int dim_foreground_disabled_material_light = 2131558450;
			
			public const int dim_foreground_material_dark = 2131558451;
			
			public const int dim_foreground_material_light = 2131558452;
			
			public const int dodScreenButtonAwesome = 2131558569;
			
			public const int dodScreenButtonIncorrect = 2131558570;
			
			public const int dodScreenLabelCast = 2131558571;
			
			public const int dodScreenLabelCorrect = 2131558572;
			
			public const int dodScreenLabelIncorrect = 2131558573;
			
			public const int dodScreenPollResultIncorrect = 2131558574;
			
			public const int dodScreenPollResultPositive = 2131558575;
			
			public const int edittext_hint_caption = 2131558616;
			
			public const int enhanceScreenEmptyGallery = 2131558607;
			
			public const int enhanceScreenPagerBackground = 2131558600;
			
			public const int enhanceScreenTabsBackground = 2131558601;
			
			public const int enhanceScreenTabsText = 2131558602;
			
			public const int enhanceScreenTabsTextSelected = 2131558603;
			
			public const int enhanceScreenToolbarBackground = 2131558604;
			
			public const int enhanceScreenToolbarTitleColor = 2131558605;
			
			public const int enhanceScreenVideoCellSelected = 2131558606;
			
			public const int error_color_material_dark = 2131558453;
			
			public const int error_color_material_light = 2131558454;
			
			public const int exploreSongCellBackgroud = 2131558631;
			
			public const int fab_material_blue_500 = 2131558519;
			
			public const int foreground_material_dark = 2131558455;
			
			public const int foreground_material_light = 2131558456;
			
			public const int gif_picker_color = 2131558705;
			
			public const int googleTextColor = 2131558727;
			
			public const int highlighted_text_material_dark = 2131558457;
			
			public const int highlighted_text_material_light = 2131558458;
			
			public const int homeTabStatusbarColor = 2131558652;
			
			public const int homeToolbarColor = 2131558649;
			
			public const int hs__color_1565C0 = 2131558520;
			
			public const int hs__color_1A000000 = 2131558521;
			
			public const int hs__color_1F000000 = 2131558522;
			
			public const int hs__color_1FFFFFFF = 2131558523;
			
			public const int hs__color_2E2E2E = 2131558524;
			
			public const int hs__color_4000B0FF = 2131558525;
			
			public const int hs__color_4000E5FF = 2131558526;
			
			public const int hs__color_402196F3 = 2131558527;
			
			public const int hs__color_42000000 = 2131558528;
			
			public const int hs__color_696969 = 2131558529;
			
			public const int hs__color_7A7A7A = 2131558530;
			
			public const int hs__color_80B1B1B1 = 2131558531;
			
			public const int hs__color_80FFFFFF = 2131558532;
			
			public const int hs__color_8A000000 = 2131558533;
			
			public const int hs__color_8F8F8F = 2131558534;
			
			public const int hs__color_B3FFFFFF = 2131558535;
			
			public const int hs__color_DAE8F0 = 2131558536;
			
			public const int hs__color_DE000000 = 2131558537;
			
			public const int hs__color_FF000000 = 2131558538;
			
			public const int hs__color_FF00B0FF = 2131558539;
			
			public const int hs__color_FF00E5FF = 2131558540;
			
			public const int hs__color_FF1976D2 = 2131558541;
			
			public const int hs__color_FF1E88E5 = 2131558542;
			
			public const int hs__color_FF2196F3 = 2131558543;
			
			public const int hs__color_FF222222 = 2131558544;
			
			public const int hs__color_FF37474F = 2131558545;
			
			public const int hs__color_FF455A64 = 2131558546;
			
			public const int hs__color_FF607D8B = 2131558547;
			
			public const int hs__color_FF616161 = 2131558548;
			
			public const int hs__color_FF929495 = 2131558549;
			
			public const int hs__color_FFADB0B0 = 2131558550;
			
			public const int hs__color_FFBDBDBD = 2131558551;
			
			public const int hs__color_FFCFD8DC = 2131558552;
			
			public const int hs__color_FFD50000 = 2131558553;
			
			public const int hs__color_FFDADFE2 = 2131558554;
			
			public const int hs__color_FFE0E0E0 = 2131558555;
			
			public const int hs__color_FFF44336 = 2131558556;
			
			public const int hs__color_FFF80054 = 2131558557;
			
			public const int hs__color_FFFAFAFA = 2131558558;
			
			public const int hs__color_FFFF6E6E = 2131558559;
			
			public const int hs__color_FFFFFF = 2131558560;
			
			public const int hs__color_FFFFFFFF = 2131558561;
			
			public const int hs_attachmentBackgroundColor = 2131558714;
			
			public const int hs_chatBubbleAdminBackground = 2131558719;
			
			public const int hs_chatBubbleAdminLink = 2131558716;
			
			public const int hs_chatBubbleAdminText = 2131558715;
			
			public const int hs_chatBubbleUserBackground = 2131558720;
			
			public const int hs_chatBubbleUserLink = 2131558718;
			
			public const int hs_chatBubbleUserText = 2131558717;
			
			public const int hs_composeBackgroundColor = 2131558721;
			
			public const int hs_searchHighlightColor = 2131558713;
			
			public const int hs_separatorColor = 2131558712;
			
			public const int hs_tabletConversationContainerBackgroundColor = 2131558722;
			
			public const int lightGrey = 2131558590;
			
			public const int light_green = 2131558703;
			
			public const int lightwhite = 2131558589;
			
			public const int login_button_disable_background = 2131558585;
			
			public const int login_facebookBackground = 2131558583;
			
			public const int login_twitterBackground = 2131558582;
			
			public const int material_blue_grey_800 = 2131558459;
			
			public const int material_blue_grey_900 = 2131558460;
			
			public const int material_blue_grey_950 = 2131558461;
			
			public const int material_deep_teal_200 = 2131558462;
			
			public const int material_deep_teal_500 = 2131558463;
			
			public const int material_grey_100 = 2131558464;
			
			public const int material_grey_300 = 2131558465;
			
			public const int material_grey_50 = 2131558466;
			
			public const int material_grey_600 = 2131558467;
			
			public const int material_grey_800 = 2131558468;
			
			public const int material_grey_850 = 2131558469;
			
			public const int material_grey_900 = 2131558470;
			
			public const int mtrl_bottom_nav_colored_item_tint = 2131558755;
			
			public const int mtrl_bottom_nav_item_tint = 2131558756;
			
			public const int mtrl_btn_bg_color_disabled = 2131558503;
			
			public const int mtrl_btn_bg_color_selector = 2131558757;
			
			public const int mtrl_btn_ripple_color = 2131558758;
			
			public const int mtrl_btn_stroke_color_selector = 2131558759;
			
			public const int mtrl_btn_text_btn_ripple_color = 2131558760;
			
			public const int mtrl_btn_text_color_disabled = 2131558504;
			
			public const int mtrl_btn_text_color_selector = 2131558761;
			
			public const int mtrl_btn_transparent_bg_color = 2131558505;
			
			public const int mtrl_chip_background_color = 2131558762;
			
			public const int mtrl_chip_close_icon_tint = 2131558763;
			
			public const int mtrl_chip_ripple_color = 2131558764;
			
			public const int mtrl_chip_text_color = 2131558765;
			
			public const int mtrl_fab_ripple_color = 2131558766;
			
			public const int mtrl_scrim_color = 2131558506;
			
			public const int mtrl_tabs_colored_ripple_color = 2131558767;
			
			public const int mtrl_tabs_icon_color_selector = 2131558768;
			
			public const int mtrl_tabs_icon_color_selector_colored = 2131558769;
			
			public const int mtrl_tabs_legacy_text_color_selector = 2131558770;
			
			public const int mtrl_tabs_ripple_color = 2131558771;
			
			public const int mtrl_text_btn_text_color_selector = 2131558772;
			
			public const int mtrl_textinput_default_box_stroke_color = 2131558507;
			
			public const int mtrl_textinput_disabled_color = 2131558508;
			
			public const int mtrl_textinput_filled_box_default_background_color = 2131558509;
			
			public const int mtrl_textinput_hovered_box_stroke_color = 2131558510;
			
			public const int mvp_trending_text = 2131558726;
			
			public const int myProfileHeaderTextColor = 2131558654;
			
			public const int myProfileTabStatusbarColor = 2131558653;
			
			public const int myProfileToolbarColor = 2131558650;
			
			public const int nextButtonDisabled = 2131558637;
			
			public const int notification_action_color_filter = 2131558515;
			
			public const int notification_header_background = 2131558724;
			
			public const int notification_icon_bg_color = 2131558516;
			
			public const int notification_material_background_media_default_color = 2131558491;
			
			public const int onboardingScreenTextColorAccent = 2131558595;
			
			public const int onboardingScreenTextColorDark = 2131558594;

			public const int primary = 2131558576;

			public const int primary_dark = 2131558577;

			public const int primary_dark_material_dark = 2131558471;

			public const int primary_dark_material_light = 2131558472;

			public const int primary_material_dark = 2131558473;

			public const int primary_material_light = 2131558474;

			public const int primary_text_default_material_dark = 2131558475;

			public const int primary_text_default_material_light = 2131558476;

			public const int primary_text_disabled_material_dark = 2131558477;

			public const int primary_text_disabled_material_light = 2131558478;

			public const int profilephotoText = 2131558588;
			
			public const int progressBarBlack = 2131558634;
			
			public const int progressBarGreen = 2131558633;
			
			public const int progressBarRed = 2131558632;
			
			public const int reset_password_messageBackground = 2131558586;
			
			public const int retryUploadBackgroundColor = 2131558642;
			
			public const int rgb114 = 2131558676;
			
			public const int rgb14 = 2131558683;
			
			public const int rgb142 = 2131558675;
			
			public const int rgb173 = 2131558674;
			
			public const int rgb174 = 2131558673;
			
			public const int rgb192 = 2131558672;
			
			public const int rgb210 = 2131558671;
			
			public const int rgb233 = 2131558670;
			
			public const int rgb239 = 2131558669;
			
			public const int rgb242 = 2131558668;
			
			public const int rgb245 = 2131558667;
			
			public const int rgb248 = 2131558666;
			
			public const int rgb250 = 2131558665;
			
			public const int rgb28 = 2131558682;
			
			public const int rgb43 = 2131558681;
			
			public const int rgb61 = 2131558680;
			
			public const int rgb69 = 2131558679;
			
			public const int rgb77 = 2131558678;
			
			public const int rgb87 = 2131558677;
			
			public const int ripple = 2131558578;
			
			public const int rippleCalabasas = 2131558640;
			
			public const int rippleComment = 2131558641;
			
			public const int rippleDark = 2131558638;
			
			public const int rippleLight = 2131558639;
			
			public const int ripple_material_dark = 2131558479;
			
			public const int ripple_material_light = 2131558480;
			
			public const int secondary_text_default_material_dark = 2131558481;
			
			public const int secondary_text_default_material_light = 2131558482;
			
			public const int secondary_text_disabled_material_dark = 2131558483;
			
			public const int secondary_text_disabled_material_light = 2131558484;
			
			public const int settingsPageCategory = 2131558624;
			
			public const int settingsPageDittyVersionNumberText = 2131558626;
			
			public const int settingsPageItemText = 2131558625;
			
			public const int settingsPageSeparator = 2131558627;
			
			public const int sharePageDownloadButton = 2131558611;
			
			public const int sharePageFacebookButton = 2131558613;
			
			public const int sharePageInstagramButton = 2131558608;
			
			public const int sharePageMessengerButton = 2131558609;
			
			public const int sharePageNativeIcon = 2131558615;
			
			public const int sharePageOtherAppButton = 2131558610;
			
			public const int sharePageSnapchatButton = 2131558612;
			
			public const int sharePageTwitterButton = 2131558614;
			
			public const int signupTransparent = 2131558704;
			
			public const int signup_layout_Background = 2131558584;
			
			public const int snap_connect_core_dark_yellow = 2131558517;
			
			public const int snap_connect_core_yellow = 2131558518;
			
			public const int songCellBackground = 2131558628;
			
			public const int songCellChevron = 2131558629;
			
			public const int songCellProfanityFilter = 2131558630;
			
			public const int songHomeToolbarBackground = 2131558618;
			
			public const int songHomeToolbarSelectedTabTextColor = 2131558621;
			
			public const int songHomeToolbarTabTextColor = 2131558620;
			
			public const int songHomeToolbarTitleColor = 2131558619;

			public const int su_recentText = 2131558723;
			
			public const int switch_thumb_disabled_material_dark = 2131558485;
			
			public const int switch_thumb_disabled_material_light = 2131558486;
			
			public const int switch_thumb_material_dark = 2131558773;
			
			public const int switch_thumb_material_light = 2131558774;
			
			public const int switch_thumb_normal_material_dark = 2131558487;
			
			public const int switch_thumb_normal_material_light = 2131558488;
			
			public const int textColorHint = 2131558710;
			
			public const int textColorPrimary = 2131558706;
			
			public const int textColorPrimaryInverse = 2131558707;
			
			public const int textColorSecondary = 2131558708;
			
			public const int textColorSecondaryInverse = 2131558709;

			public const int tooltipBackground = 2131558635;

			public const int tooltipText = 2131558636;

			public const int tooltip_background_dark = 2131558489;

			public const int tooltip_background_light = 2131558490;
			
			public const int transparent = 2131558657;

			public const int uploadStatusFailed = 2131558645;
			
			public const int uploadStatusSuccess = 2131558644;

			public const int uploadStatusUploading = 2131558643;
			
			public const int uploading_sucess_progress_background = 2131558725;
			
			public const int userunavailable = 2131558593;
			
			public const int videocellHeaderFooter = 2131558646;
			
			public const int white = 2131558655;
			
			public const int whiteTransparent20 = 2131558702;
			
			public const int whiteTransparent40 = 2131558701;
			
			public const int whiteTransparent70 = 2131558700;
			
			public const int whiteTransparent87 = 2131558699;
			
			public const int windowBackground = 2131558711;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
	}
}
