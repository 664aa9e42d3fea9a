namespace Ditty_Droid
{
    public partial class Resource
    {
        public partial class Color
        {
            // aapt resource value: 0x7f0a00e4
            public const int Grey = 2131362020;

            // aapt resource value: 0x7f0a00e0
            public const int ProfilePhotoColor = 2131362016;

            // aapt resource value: 0x7f0a0153
            public const int abc_background_cache_hint_selector_material_dark = 2131362131;

            // aapt resource value: 0x7f0a0154
            public const int abc_background_cache_hint_selector_material_light = 2131362132;

            // aapt resource value: 0x7f0a0155
            public const int abc_btn_colored_borderless_text_material = 2131362133;

            // aapt resource value: 0x7f0a0156
            public const int abc_color_highlight_material = 2131362134;

            // aapt resource value: 0x7f0a0016
            public const int abc_input_method_navigation_guard = 2131361814;

            // aapt resource value: 0x7f0a0157
            public const int abc_primary_text_disable_only_material_dark = 2131362135;

            // aapt resource value: 0x7f0a0158
            public const int abc_primary_text_disable_only_material_light = 2131362136;

            // aapt resource value: 0x7f0a0159
            public const int abc_primary_text_material_dark = 2131362137;

            // aapt resource value: 0x7f0a015a
            public const int abc_primary_text_material_light = 2131362138;

            // aapt resource value: 0x7f0a015b
            public const int abc_search_url_text = 2131362139;

            // aapt resource value: 0x7f0a0017
            public const int abc_search_url_text_normal = 2131361815;

            // aapt resource value: 0x7f0a0018
            public const int abc_search_url_text_pressed = 2131361816;

            // aapt resource value: 0x7f0a0019
            public const int abc_search_url_text_selected = 2131361817;

            // aapt resource value: 0x7f0a015c
            public const int abc_secondary_text_material_dark = 2131362140;

            // aapt resource value: 0x7f0a015d
            public const int abc_secondary_text_material_light = 2131362141;

            // aapt resource value: 0x7f0a015e
            public const int abc_tint_btn_checkable = 2131362142;

            // aapt resource value: 0x7f0a015f
            public const int abc_tint_default = 2131362143;

            // aapt resource value: 0x7f0a0160
            public const int abc_tint_edittext = 2131362144;

            // aapt resource value: 0x7f0a0161
            public const int abc_tint_seek_thumb = 2131362145;

            // aapt resource value: 0x7f0a0162
            public const int abc_tint_spinner = 2131362146;

            // aapt resource value: 0x7f0a0163
            public const int abc_tint_switch_thumb = 2131362147;

            // aapt resource value: 0x7f0a0164
            public const int abc_tint_switch_track = 2131362148;

            // aapt resource value: 0x7f0a00d9
            public const int accent = 2131362009;

            // aapt resource value: 0x7f0a011d
            public const int accentDark = 2131362077;

            // aapt resource value: 0x7f0a001a
            public const int accent_material_dark = 2131361818;

            // aapt resource value: 0x7f0a001b
            public const int accent_material_light = 2131361819;

            // aapt resource value: 0x7f0a00da
            public const int accent_pressed = 2131362010;

            // aapt resource value: 0x7f0a001c
            public const int background_floating_material_dark = 2131361820;

            // aapt resource value: 0x7f0a001d
            public const int background_floating_material_light = 2131361821;

            // aapt resource value: 0x7f0a001e
            public const int background_material_dark = 2131361822;

            // aapt resource value: 0x7f0a001f
            public const int background_material_light = 2131361823;

            // aapt resource value: 0x7f0a00e5
            public const int birthdaytext = 2131362021;

            // aapt resource value: 0x7f0a0116
            public const int black = 2131362070;

            // aapt resource value: 0x7f0a013d
            public const int blackTransparent00 = 2131362109;

            // aapt resource value: 0x7f0a013c
            public const int blackTransparent03 = 2131362108;

            // aapt resource value: 0x7f0a013b
            public const int blackTransparent05 = 2131362107;

            // aapt resource value: 0x7f0a013a
            public const int blackTransparent12 = 2131362106;

            // aapt resource value: 0x7f0a0139
            public const int blackTransparent20 = 2131362105;

            // aapt resource value: 0x7f0a0138
            public const int blackTransparent24 = 2131362104;

            // aapt resource value: 0x7f0a0137
            public const int blackTransparent31 = 2131362103;

            // aapt resource value: 0x7f0a0136
            public const int blackTransparent40 = 2131362102;

            // aapt resource value: 0x7f0a0135
            public const int blackTransparent50 = 2131362101;

            // aapt resource value: 0x7f0a0134
            public const int blackTransparent54 = 2131362100;

            // aapt resource value: 0x7f0a0133
            public const int blackTransparent60 = 2131362099;

            // aapt resource value: 0x7f0a0132
            public const int blackTransparent70 = 2131362098;

            // aapt resource value: 0x7f0a0131
            public const int blackTransparent74 = 2131362097;

            // aapt resource value: 0x7f0a0130
            public const int blackTransparent87 = 2131362096;

            // aapt resource value: 0x7f0a0020
            public const int bright_foreground_disabled_material_dark = 2131361824;

            // aapt resource value: 0x7f0a0021
            public const int bright_foreground_disabled_material_light = 2131361825;

            // aapt resource value: 0x7f0a0022
            public const int bright_foreground_inverse_material_dark = 2131361826;

            // aapt resource value: 0x7f0a0023
            public const int bright_foreground_inverse_material_light = 2131361827;

            // aapt resource value: 0x7f0a0024
            public const int bright_foreground_material_dark = 2131361828;

            // aapt resource value: 0x7f0a0025
            public const int bright_foreground_material_light = 2131361829;

            // aapt resource value: 0x7f0a00ff
            public const int bundlesToolbarBackground = 2131362047;

            // aapt resource value: 0x7f0a0100
            public const int bundlesToolbarTitleColor = 2131362048;

            // aapt resource value: 0x7f0a0026
            public const int button_material_dark = 2131361830;

            // aapt resource value: 0x7f0a0027
            public const int button_material_light = 2131361831;

            // aapt resource value: 0x7f0a00db
            public const int by_evvitec = 2131362011;

            // aapt resource value: 0x7f0a0118
            public const int calabasasColor01 = 2131362072;

            // aapt resource value: 0x7f0a0119
            public const int calabasasColor02 = 2131362073;

            // aapt resource value: 0x7f0a011a
            public const int calabasasColor03 = 2131362074;

            // aapt resource value: 0x7f0a011b
            public const int calabasasColor04 = 2131362075;

            // aapt resource value: 0x7f0a011c
            public const int calabasasColor05 = 2131362076;

            // aapt resource value: 0x7f0a0008
            public const int cardview_dark_background = 2131361800;

            // aapt resource value: 0x7f0a0009
            public const int cardview_light_background = 2131361801;

            // aapt resource value: 0x7f0a000a
            public const int cardview_shadow_end_color = 2131361802;

            // aapt resource value: 0x7f0a000b
            public const int cardview_shadow_start_color = 2131361803;

            // aapt resource value: 0x7f0a00ca
            public const int colorAccent = 2131361994;

            // aapt resource value: 0x7f0a00c8
            public const int colorPrimary = 2131361992;

            // aapt resource value: 0x7f0a00c9
            public const int colorPrimaryDark = 2131361993;

            // aapt resource value: 0x7f0a00ce
            public const int colorScreenBackground = 2131361998;

            // aapt resource value: 0x7f0a00cd
            public const int colorStatusBarAccent = 2131361997;

            // aapt resource value: 0x7f0a00cc
            public const int colorStatusBarDark = 2131361996;

            // aapt resource value: 0x7f0a00cb
            public const int colorStatusBarLight = 2131361995;

            // aapt resource value: 0x7f0a00b5
            public const int com_facebook_blue = 2131361973;

            // aapt resource value: 0x7f0a00b6
            public const int com_facebook_button_background_color = 2131361974;

            // aapt resource value: 0x7f0a00b7
            public const int com_facebook_button_background_color_disabled = 2131361975;

            // aapt resource value: 0x7f0a00b8
            public const int com_facebook_button_background_color_focused = 2131361976;

            // aapt resource value: 0x7f0a00b9
            public const int com_facebook_button_background_color_focused_disabled = 2131361977;

            // aapt resource value: 0x7f0a00ba
            public const int com_facebook_button_background_color_pressed = 2131361978;

            // aapt resource value: 0x7f0a00bb
            public const int com_facebook_button_background_color_selected = 2131361979;

            // aapt resource value: 0x7f0a00bc
            public const int com_facebook_button_border_color_focused = 2131361980;

            // aapt resource value: 0x7f0a00bd
            public const int com_facebook_button_login_silver_background_color = 2131361981;

            // aapt resource value: 0x7f0a00be
            public const int com_facebook_button_login_silver_background_color_pressed = 2131361982;

            // aapt resource value: 0x7f0a00bf
            public const int com_facebook_button_send_background_color = 2131361983;

            // aapt resource value: 0x7f0a00c0
            public const int com_facebook_button_send_background_color_pressed = 2131361984;

            // aapt resource value: 0x7f0a0165
            public const int com_facebook_button_text_color = 2131362149;

            // aapt resource value: 0x7f0a00c1
            public const int com_facebook_device_auth_text = 2131361985;

            // aapt resource value: 0x7f0a00c2
            public const int com_facebook_likeboxcountview_border_color = 2131361986;

            // aapt resource value: 0x7f0a00c3
            public const int com_facebook_likeboxcountview_text_color = 2131361987;

            // aapt resource value: 0x7f0a00c4
            public const int com_facebook_likeview_text_color = 2131361988;

            // aapt resource value: 0x7f0a00c5
            public const int com_facebook_messenger_blue = 2131361989;

            // aapt resource value: 0x7f0a0166
            public const int com_facebook_send_button_text_color = 2131362150;

            // aapt resource value: 0x7f0a00c6
            public const int com_facebook_share_button_text_color = 2131361990;

            // aapt resource value: 0x7f0a0167
            public const int common_google_signin_btn_text_dark = 2131362151;

            // aapt resource value: 0x7f0a0000
            public const int common_google_signin_btn_text_dark_default = 2131361792;

            // aapt resource value: 0x7f0a0001
            public const int common_google_signin_btn_text_dark_disabled = 2131361793;

            // aapt resource value: 0x7f0a0002
            public const int common_google_signin_btn_text_dark_focused = 2131361794;

            // aapt resource value: 0x7f0a0003
            public const int common_google_signin_btn_text_dark_pressed = 2131361795;

            // aapt resource value: 0x7f0a0168
            public const int common_google_signin_btn_text_light = 2131362152;

            // aapt resource value: 0x7f0a0004
            public const int common_google_signin_btn_text_light_default = 2131361796;

            // aapt resource value: 0x7f0a0005
            public const int common_google_signin_btn_text_light_disabled = 2131361797;

            // aapt resource value: 0x7f0a0006
            public const int common_google_signin_btn_text_light_focused = 2131361798;

            // aapt resource value: 0x7f0a0007
            public const int common_google_signin_btn_text_light_pressed = 2131361799;

            // aapt resource value: 0x7f0a00ea
            public const int compositionScreenBottomSectionBackground = 2131362026;

            // aapt resource value: 0x7f0a00e9
            public const int compositionScreenIconColor = 2131362025;

            // aapt resource value: 0x7f0a00eb
            public const int compositionScreenTextColor = 2131362027;

            // aapt resource value: 0x7f0a00ec
            public const int compositionScreenTextColorHighlight = 2131362028;

            // aapt resource value: 0x7f0a0169
            public const int design_error = 2131362153;

            // aapt resource value: 0x7f0a000c
            public const int design_fab_shadow_end_color = 2131361804;

            // aapt resource value: 0x7f0a000d
            public const int design_fab_shadow_mid_color = 2131361805;

            // aapt resource value: 0x7f0a000e
            public const int design_fab_shadow_start_color = 2131361806;

            // aapt resource value: 0x7f0a000f
            public const int design_fab_stroke_end_inner_color = 2131361807;

            // aapt resource value: 0x7f0a0010
            public const int design_fab_stroke_end_outer_color = 2131361808;

            // aapt resource value: 0x7f0a0011
            public const int design_fab_stroke_top_inner_color = 2131361809;

            // aapt resource value: 0x7f0a0012
            public const int design_fab_stroke_top_outer_color = 2131361810;

            // aapt resource value: 0x7f0a0013
            public const int design_snackbar_background_color = 2131361811;

            // aapt resource value: 0x7f0a0014
            public const int design_textinput_error_color_dark = 2131361812;

            // aapt resource value: 0x7f0a0015
            public const int design_textinput_error_color_light = 2131361813;

            // aapt resource value: 0x7f0a016a
            public const int design_tint_password_toggle = 2131362154;

            // aapt resource value: 0x7f0a0028
            public const int dim_foreground_disabled_material_dark = 2131361832;

            // aapt resource value: 0x7f0a0029
            public const int dim_foreground_disabled_material_light = 2131361833;

            // aapt resource value: 0x7f0a002a
            public const int dim_foreground_material_dark = 2131361834;

            // aapt resource value: 0x7f0a002b
            public const int dim_foreground_material_light = 2131361835;

            // aapt resource value: 0x7f0a0050
            public const int divider = 2131361872;

            // aapt resource value: 0x7f0a00cf
            public const int dodScreenButtonAwesome = 2131361999;

            // aapt resource value: 0x7f0a00d0
            public const int dodScreenButtonIncorrect = 2131362000;

            // aapt resource value: 0x7f0a00d1
            public const int dodScreenLabelCast = 2131362001;

            // aapt resource value: 0x7f0a00d2
            public const int dodScreenLabelCorrect = 2131362002;

            // aapt resource value: 0x7f0a00d3
            public const int dodScreenLabelIncorrect = 2131362003;

            // aapt resource value: 0x7f0a00d4
            public const int dodScreenPollResultIncorrect = 2131362004;

            // aapt resource value: 0x7f0a00d5
            public const int dodScreenPollResultPositive = 2131362005;

            // aapt resource value: 0x7f0a00fa
            public const int edittext_hint_caption = 2131362042;

            // aapt resource value: 0x7f0a00f4
            public const int enhanceScreenEmptyGallery = 2131362036;

            // aapt resource value: 0x7f0a00ed
            public const int enhanceScreenPagerBackground = 2131362029;

            // aapt resource value: 0x7f0a00ee
            public const int enhanceScreenTabsBackground = 2131362030;

            // aapt resource value: 0x7f0a00ef
            public const int enhanceScreenTabsText = 2131362031;

            // aapt resource value: 0x7f0a00f0
            public const int enhanceScreenTabsTextSelected = 2131362032;

            // aapt resource value: 0x7f0a00f1
            public const int enhanceScreenToolbarBackground = 2131362033;

            // aapt resource value: 0x7f0a00f2
            public const int enhanceScreenToolbarTitleColor = 2131362034;

            // aapt resource value: 0x7f0a00f3
            public const int enhanceScreenVideoCellSelected = 2131362035;

            // aapt resource value: 0x7f0a00c7
            public const int fab_material_blue_500 = 2131361991;

            // aapt resource value: 0x7f0a002c
            public const int foreground_material_dark = 2131361836;

            // aapt resource value: 0x7f0a002d
            public const int foreground_material_light = 2131361837;

            // aapt resource value: 0x7f0a002e
            public const int highlighted_text_material_dark = 2131361838;

            // aapt resource value: 0x7f0a002f
            public const int highlighted_text_material_light = 2131361839;

            // aapt resource value: 0x7f0a0030
            public const int hint_foreground_material_dark = 2131361840;

            // aapt resource value: 0x7f0a0031
            public const int hint_foreground_material_light = 2131361841;

            // aapt resource value: 0x7f0a0051
            public const int hs__accept_button_icon_dark = 2131361873;

            // aapt resource value: 0x7f0a0052
            public const int hs__accept_button_icon_light = 2131361874;

            // aapt resource value: 0x7f0a0053
            public const int hs__actionbutton_icon_dark = 2131361875;

            // aapt resource value: 0x7f0a0054
            public const int hs__actionbutton_icon_light = 2131361876;

            // aapt resource value: 0x7f0a0055
            public const int hs__actionbutton_notification_icon_dark = 2131361877;

            // aapt resource value: 0x7f0a0056
            public const int hs__actionbutton_notification_icon_light = 2131361878;

            // aapt resource value: 0x7f0a0057
            public const int hs__actionbutton_notification_text_dark = 2131361879;

            // aapt resource value: 0x7f0a0058
            public const int hs__actionbutton_notification_text_light = 2131361880;

            // aapt resource value: 0x7f0a0059
            public const int hs__admin_chat_bubble_dark = 2131361881;

            // aapt resource value: 0x7f0a005a
            public const int hs__admin_chat_bubble_light = 2131361882;

            // aapt resource value: 0x7f0a005b
            public const int hs__attach_screenshot_button_icon_dark = 2131361883;

            // aapt resource value: 0x7f0a005c
            public const int hs__attach_screenshot_button_icon_light = 2131361884;

            // aapt resource value: 0x7f0a005d
            public const int hs__button_compound_drawable_icon_dark = 2131361885;

            // aapt resource value: 0x7f0a005e
            public const int hs__button_compound_drawable_icon_light = 2131361886;

            // aapt resource value: 0x7f0a005f
            public const int hs__chat_bubble_separator_dark = 2131361887;

            // aapt resource value: 0x7f0a0060
            public const int hs__chat_bubble_separator_light = 2131361888;

            // aapt resource value: 0x7f0a0061
            public const int hs__csat_dialog_background_color_dark = 2131361889;

            // aapt resource value: 0x7f0a0062
            public const int hs__csat_dialog_background_color_light = 2131361890;

            // aapt resource value: 0x7f0a0063
            public const int hs__dark_attachmentBackgroundColor = 2131361891;

            // aapt resource value: 0x7f0a0064
            public const int hs__dark_chatBubbleAdminBackgroundColor = 2131361892;

            // aapt resource value: 0x7f0a0065
            public const int hs__dark_chatBubbleAdminLink = 2131361893;

            // aapt resource value: 0x7f0a0066
            public const int hs__dark_chatBubbleAdminText = 2131361894;

            // aapt resource value: 0x7f0a0067
            public const int hs__dark_chatBubbleUserBackgroundColor = 2131361895;

            // aapt resource value: 0x7f0a0068
            public const int hs__dark_chatBubbleUserLink = 2131361896;

            // aapt resource value: 0x7f0a0069
            public const int hs__dark_chatBubbleUserText = 2131361897;

            // aapt resource value: 0x7f0a006a
            public const int hs__dark_colorAccent = 2131361898;

            // aapt resource value: 0x7f0a006b
            public const int hs__dark_colorPrimary = 2131361899;

            // aapt resource value: 0x7f0a006c
            public const int hs__dark_colorPrimaryDark = 2131361900;

            // aapt resource value: 0x7f0a006d
            public const int hs__dark_composeBackgroundColor = 2131361901;

            // aapt resource value: 0x7f0a006e
            public const int hs__dark_conversationFooterBackgroundColor = 2131361902;

            // aapt resource value: 0x7f0a006f
            public const int hs__dark_searchHighlightColor = 2131361903;

            // aapt resource value: 0x7f0a0070
            public const int hs__dark_separatorColor = 2131361904;

            // aapt resource value: 0x7f0a0071
            public const int hs__dark_tabletConversationContainerBackgroundColor = 2131361905;

            // aapt resource value: 0x7f0a0072
            public const int hs__dark_textColorHint = 2131361906;

            // aapt resource value: 0x7f0a0073
            public const int hs__dark_textColorPrimary = 2131361907;

            // aapt resource value: 0x7f0a0074
            public const int hs__dark_textColorPrimaryInverse = 2131361908;

            // aapt resource value: 0x7f0a0075
            public const int hs__dark_textColorSecondary = 2131361909;

            // aapt resource value: 0x7f0a0076
            public const int hs__dark_textColorSecondaryInverse = 2131361910;

            // aapt resource value: 0x7f0a0077
            public const int hs__dark_textFieldBorderColor = 2131361911;

            // aapt resource value: 0x7f0a0078
            public const int hs__dark_validationErrorColor = 2131361912;

            // aapt resource value: 0x7f0a0079
            public const int hs__dark_windowBackground = 2131361913;

            // aapt resource value: 0x7f0a007a
            public const int hs__download_attachment_button_icon_dark = 2131361914;

            // aapt resource value: 0x7f0a007b
            public const int hs__download_attachment_button_icon_light = 2131361915;

            // aapt resource value: 0x7f0a007c
            public const int hs__faq_footer_separator_dark = 2131361916;

            // aapt resource value: 0x7f0a007d
            public const int hs__faq_footer_separator_light = 2131361917;

            // aapt resource value: 0x7f0a007e
            public const int hs__inbox_icon_background_color_dark = 2131361918;

            // aapt resource value: 0x7f0a007f
            public const int hs__inbox_icon_background_color_light = 2131361919;

            // aapt resource value: 0x7f0a0080
            public const int hs__inbox_swipe_to_delete_background_color_dark = 2131361920;

            // aapt resource value: 0x7f0a0081
            public const int hs__inbox_swipe_to_delete_background_color_light = 2131361921;

            // aapt resource value: 0x7f0a0082
            public const int hs__inbox_swipe_to_delete_icon_color_dark = 2131361922;

            // aapt resource value: 0x7f0a0083
            public const int hs__inbox_swipe_to_delete_icon_color_light = 2131361923;

            // aapt resource value: 0x7f0a0084
            public const int hs__inbox_time_stamp_unread_text_color_dark = 2131361924;

            // aapt resource value: 0x7f0a0085
            public const int hs__inbox_time_stamp_unread_text_color_light = 2131361925;

            // aapt resource value: 0x7f0a0086
            public const int hs__launch_attachment_button_icon_dark = 2131361926;

            // aapt resource value: 0x7f0a0087
            public const int hs__launch_attachment_button_icon_light = 2131361927;

            // aapt resource value: 0x7f0a0088
            public const int hs__light_attachmentBackgroundColor = 2131361928;

            // aapt resource value: 0x7f0a0089
            public const int hs__light_chatBubbleAdminBackgroundColor = 2131361929;

            // aapt resource value: 0x7f0a008a
            public const int hs__light_chatBubbleAdminLink = 2131361930;

            // aapt resource value: 0x7f0a008b
            public const int hs__light_chatBubbleAdminText = 2131361931;

            // aapt resource value: 0x7f0a008c
            public const int hs__light_chatBubbleUserBackgroundColor = 2131361932;

            // aapt resource value: 0x7f0a008d
            public const int hs__light_chatBubbleUserLink = 2131361933;

            // aapt resource value: 0x7f0a008e
            public const int hs__light_chatBubbleUserText = 2131361934;

            // aapt resource value: 0x7f0a008f
            public const int hs__light_colorAccent = 2131361935;

            // aapt resource value: 0x7f0a0090
            public const int hs__light_colorPrimary = 2131361936;

            // aapt resource value: 0x7f0a0091
            public const int hs__light_colorPrimaryDark = 2131361937;

            // aapt resource value: 0x7f0a0092
            public const int hs__light_composeBackgroundColor = 2131361938;

            // aapt resource value: 0x7f0a0093
            public const int hs__light_conversationFooterBackgroundColor = 2131361939;

            // aapt resource value: 0x7f0a0094
            public const int hs__light_dark_colorAccent = 2131361940;

            // aapt resource value: 0x7f0a0095
            public const int hs__light_dark_colorPrimary = 2131361941;

            // aapt resource value: 0x7f0a0096
            public const int hs__light_dark_colorPrimaryDark = 2131361942;

            // aapt resource value: 0x7f0a0097
            public const int hs__light_searchHighlightColor = 2131361943;

            // aapt resource value: 0x7f0a0098
            public const int hs__light_separatorColor = 2131361944;

            // aapt resource value: 0x7f0a0099
            public const int hs__light_tabletConversationContainerBackgroundColor = 2131361945;

            // aapt resource value: 0x7f0a009a
            public const int hs__light_textColorHint = 2131361946;

            // aapt resource value: 0x7f0a009b
            public const int hs__light_textColorPrimary = 2131361947;

            // aapt resource value: 0x7f0a009c
            public const int hs__light_textColorPrimaryInverse = 2131361948;

            // aapt resource value: 0x7f0a009d
            public const int hs__light_textColorSecondary = 2131361949;

            // aapt resource value: 0x7f0a009e
            public const int hs__light_textColorSecondaryInverse = 2131361950;

            // aapt resource value: 0x7f0a009f
            public const int hs__light_textFieldBorderColor = 2131361951;

            // aapt resource value: 0x7f0a00a0
            public const int hs__light_validationErrorColor = 2131361952;

            // aapt resource value: 0x7f0a00a1
            public const int hs__light_windowBackground = 2131361953;

            // aapt resource value: 0x7f0a00a2
            public const int hs__messages_text_dark = 2131361954;

            // aapt resource value: 0x7f0a00a3
            public const int hs__messages_text_light = 2131361955;

            // aapt resource value: 0x7f0a00a4
            public const int hs__question_footer_background_dark = 2131361956;

            // aapt resource value: 0x7f0a00a5
            public const int hs__question_footer_background_light = 2131361957;

            // aapt resource value: 0x7f0a00a6
            public const int hs__reject_button_icon_dark = 2131361958;

            // aapt resource value: 0x7f0a00a7
            public const int hs__reject_button_icon_light = 2131361959;

            // aapt resource value: 0x7f0a00a8
            public const int hs__review_button_icon_dark = 2131361960;

            // aapt resource value: 0x7f0a00a9
            public const int hs__review_button_icon_light = 2131361961;

            // aapt resource value: 0x7f0a00aa
            public const int hs__search_highlight_color_dark = 2131361962;

            // aapt resource value: 0x7f0a00ab
            public const int hs__search_highlight_color_light = 2131361963;

            // aapt resource value: 0x7f0a00ac
            public const int hs__send_message_button_active_icon_dark = 2131361964;

            // aapt resource value: 0x7f0a00ad
            public const int hs__send_message_button_active_icon_light = 2131361965;

            // aapt resource value: 0x7f0a00ae
            public const int hs__send_message_button_icon_dark = 2131361966;

            // aapt resource value: 0x7f0a00af
            public const int hs__send_message_button_icon_light = 2131361967;

            // aapt resource value: 0x7f0a00b0
            public const int hs__separator_dark = 2131361968;

            // aapt resource value: 0x7f0a00b1
            public const int hs__separator_light = 2131361969;

            // aapt resource value: 0x7f0a00b2
            public const int hs__user_chat_bubble_dark = 2131361970;

            // aapt resource value: 0x7f0a00b3
            public const int hs__user_chat_bubble_light = 2131361971;

            // aapt resource value: 0x7f0a014a
            public const int hs_attachmentBackgroundColor = 2131362122;

            // aapt resource value: 0x7f0a014f
            public const int hs_chatBubbleAdminBackground = 2131362127;

            // aapt resource value: 0x7f0a014c
            public const int hs_chatBubbleAdminLink = 2131362124;

            // aapt resource value: 0x7f0a014b
            public const int hs_chatBubbleAdminText = 2131362123;

            // aapt resource value: 0x7f0a0150
            public const int hs_chatBubbleUserBackground = 2131362128;

            // aapt resource value: 0x7f0a014e
            public const int hs_chatBubbleUserLink = 2131362126;

            // aapt resource value: 0x7f0a014d
            public const int hs_chatBubbleUserText = 2131362125;

            // aapt resource value: 0x7f0a0151
            public const int hs_composeBackgroundColor = 2131362129;

            // aapt resource value: 0x7f0a0149
            public const int hs_searchHighlightColor = 2131362121;

            // aapt resource value: 0x7f0a0148
            public const int hs_separatorColor = 2131362120;

            // aapt resource value: 0x7f0a0152
            public const int hs_tabletConversationContainerBackgroundColor = 2131362130;

            // aapt resource value: 0x7f0a00e3
            public const int lightGrey = 2131362019;

            // aapt resource value: 0x7f0a0141
            public const int light_green = 2131362113;

            // aapt resource value: 0x7f0a00e2
            public const int lightwhite = 2131362018;

            // aapt resource value: 0x7f0a00dd
            public const int login_facebookBackground = 2131362013;

            // aapt resource value: 0x7f0a00dc
            public const int login_twitterBackground = 2131362012;

            // aapt resource value: 0x7f0a0032
            public const int material_blue_grey_800 = 2131361842;

            // aapt resource value: 0x7f0a0033
            public const int material_blue_grey_900 = 2131361843;

            // aapt resource value: 0x7f0a0034
            public const int material_blue_grey_950 = 2131361844;

            // aapt resource value: 0x7f0a0035
            public const int material_deep_teal_200 = 2131361845;

            // aapt resource value: 0x7f0a0036
            public const int material_deep_teal_500 = 2131361846;

            // aapt resource value: 0x7f0a0037
            public const int material_grey_100 = 2131361847;

            // aapt resource value: 0x7f0a0038
            public const int material_grey_300 = 2131361848;

            // aapt resource value: 0x7f0a0039
            public const int material_grey_50 = 2131361849;

            // aapt resource value: 0x7f0a003a
            public const int material_grey_600 = 2131361850;

            // aapt resource value: 0x7f0a003b
            public const int material_grey_800 = 2131361851;

            // aapt resource value: 0x7f0a003c
            public const int material_grey_850 = 2131361852;

            // aapt resource value: 0x7f0a003d
            public const int material_grey_900 = 2131361853;

            // aapt resource value: 0x7f0a010d
            public const int nextButtonDisabled = 2131362061;

            // aapt resource value: 0x7f0a00e8
            public const int onboardingScreenTextColorAccent = 2131362024;

            // aapt resource value: 0x7f0a00e7
            public const int onboardingScreenTextColorDark = 2131362023;

            // aapt resource value: 0x7f0a00d6
            public const int primary = 2131362006;

            // aapt resource value: 0x7f0a00d7
            public const int primary_dark = 2131362007;

            // aapt resource value: 0x7f0a003e
            public const int primary_dark_material_dark = 2131361854;

            // aapt resource value: 0x7f0a003f
            public const int primary_dark_material_light = 2131361855;

            // aapt resource value: 0x7f0a0040
            public const int primary_material_dark = 2131361856;

            // aapt resource value: 0x7f0a0041
            public const int primary_material_light = 2131361857;

            // aapt resource value: 0x7f0a0042
            public const int primary_text_default_material_dark = 2131361858;

            // aapt resource value: 0x7f0a0043
            public const int primary_text_default_material_light = 2131361859;

            // aapt resource value: 0x7f0a0044
            public const int primary_text_disabled_material_dark = 2131361860;

            // aapt resource value: 0x7f0a0045
            public const int primary_text_disabled_material_light = 2131361861;

            // aapt resource value: 0x7f0a00e1
            public const int profilephotoText = 2131362017;

            // aapt resource value: 0x7f0a010a
            public const int progressBarBlack = 2131362058;

            // aapt resource value: 0x7f0a0109
            public const int progressBarGreen = 2131362057;

            // aapt resource value: 0x7f0a0108
            public const int progressBarRed = 2131362056;

            // aapt resource value: 0x7f0a00df
            public const int reset_password_messageBackground = 2131362015;

            // aapt resource value: 0x7f0a0111
            public const int retryUploadBackgroundColor = 2131362065;

            // aapt resource value: 0x7f0a0128
            public const int rgb114 = 2131362088;

            // aapt resource value: 0x7f0a012f
            public const int rgb14 = 2131362095;

            // aapt resource value: 0x7f0a0127
            public const int rgb142 = 2131362087;

            // aapt resource value: 0x7f0a0126
            public const int rgb173 = 2131362086;

            // aapt resource value: 0x7f0a0125
            public const int rgb174 = 2131362085;

            // aapt resource value: 0x7f0a0124
            public const int rgb210 = 2131362084;

            // aapt resource value: 0x7f0a0123
            public const int rgb233 = 2131362083;

            // aapt resource value: 0x7f0a0122
            public const int rgb239 = 2131362082;

            // aapt resource value: 0x7f0a0121
            public const int rgb242 = 2131362081;

            // aapt resource value: 0x7f0a0120
            public const int rgb245 = 2131362080;

            // aapt resource value: 0x7f0a011f
            public const int rgb248 = 2131362079;

            // aapt resource value: 0x7f0a011e
            public const int rgb250 = 2131362078;

            // aapt resource value: 0x7f0a012e
            public const int rgb28 = 2131362094;

            // aapt resource value: 0x7f0a012d
            public const int rgb43 = 2131362093;

            // aapt resource value: 0x7f0a012c
            public const int rgb61 = 2131362092;

            // aapt resource value: 0x7f0a012b
            public const int rgb69 = 2131362091;

            // aapt resource value: 0x7f0a012a
            public const int rgb77 = 2131362090;

            // aapt resource value: 0x7f0a0129
            public const int rgb87 = 2131362089;

            // aapt resource value: 0x7f0a00d8
            public const int ripple = 2131362008;

            // aapt resource value: 0x7f0a0110
            public const int rippleCalabasas = 2131362064;

            // aapt resource value: 0x7f0a010e
            public const int rippleDark = 2131362062;

            // aapt resource value: 0x7f0a010f
            public const int rippleLight = 2131362063;

            // aapt resource value: 0x7f0a0046
            public const int ripple_material_dark = 2131361862;

            // aapt resource value: 0x7f0a0047
            public const int ripple_material_light = 2131361863;

            // aapt resource value: 0x7f0a0048
            public const int secondary_text_default_material_dark = 2131361864;

            // aapt resource value: 0x7f0a0049
            public const int secondary_text_default_material_light = 2131361865;

            // aapt resource value: 0x7f0a004a
            public const int secondary_text_disabled_material_dark = 2131361866;

            // aapt resource value: 0x7f0a004b
            public const int secondary_text_disabled_material_light = 2131361867;

            // aapt resource value: 0x7f0a0101
            public const int settingsPageCategory = 2131362049;

            // aapt resource value: 0x7f0a0103
            public const int settingsPageDittyVersionNumberText = 2131362051;

            // aapt resource value: 0x7f0a0102
            public const int settingsPageItemText = 2131362050;

            // aapt resource value: 0x7f0a0104
            public const int settingsPageSeparator = 2131362052;

            // aapt resource value: 0x7f0a00f8
            public const int sharePageDownloadButton = 2131362040;

            // aapt resource value: 0x7f0a00f5
            public const int sharePageInstagramButton = 2131362037;

            // aapt resource value: 0x7f0a00f6
            public const int sharePageMessengerButton = 2131362038;

            // aapt resource value: 0x7f0a00f9
            public const int sharePageNativeIcon = 2131362041;

            // aapt resource value: 0x7f0a00f7
            public const int sharePageOtherAppButton = 2131362039;

            // aapt resource value: 0x7f0a00de
            public const int signup_layout_Background = 2131362014;

            // aapt resource value: 0x7f0a0105
            public const int songCellBackground = 2131362053;

            // aapt resource value: 0x7f0a0106
            public const int songCellChevron = 2131362054;

            // aapt resource value: 0x7f0a0107
            public const int songCellProfanityFilter = 2131362055;

            // aapt resource value: 0x7f0a00fb
            public const int songHomeToolbarBackground = 2131362043;

            // aapt resource value: 0x7f0a00fe
            public const int songHomeToolbarSelectedTabTextColor = 2131362046;

            // aapt resource value: 0x7f0a00fd
            public const int songHomeToolbarTabTextColor = 2131362045;

            // aapt resource value: 0x7f0a00fc
            public const int songHomeToolbarTitleColor = 2131362044;

            // aapt resource value: 0x7f0a004c
            public const int switch_thumb_disabled_material_dark = 2131361868;

            // aapt resource value: 0x7f0a004d
            public const int switch_thumb_disabled_material_light = 2131361869;

            // aapt resource value: 0x7f0a016b
            public const int switch_thumb_material_dark = 2131362155;

            // aapt resource value: 0x7f0a016c
            public const int switch_thumb_material_light = 2131362156;

            // aapt resource value: 0x7f0a004e
            public const int switch_thumb_normal_material_dark = 2131361870;

            // aapt resource value: 0x7f0a004f
            public const int switch_thumb_normal_material_light = 2131361871;

            // aapt resource value: 0x7f0a0146
            public const int textColorHint = 2131362118;

            // aapt resource value: 0x7f0a0142
            public const int textColorPrimary = 2131362114;

            // aapt resource value: 0x7f0a0143
            public const int textColorPrimaryInverse = 2131362115;

            // aapt resource value: 0x7f0a0144
            public const int textColorSecondary = 2131362116;

            // aapt resource value: 0x7f0a0145
            public const int textColorSecondaryInverse = 2131362117;

            // aapt resource value: 0x7f0a010b
            public const int tooltipBackground = 2131362059;

            // aapt resource value: 0x7f0a010c
            public const int tooltipText = 2131362060;

            // aapt resource value: 0x7f0a0117
            public const int transparent = 2131362071;

            // aapt resource value: 0x7f0a00b4
            public const int unread_campaign_date_color = 2131361972;

            // aapt resource value: 0x7f0a0114
            public const int uploadStatusFailed = 2131362068;

            // aapt resource value: 0x7f0a0113
            public const int uploadStatusSuccess = 2131362067;

            // aapt resource value: 0x7f0a0112
            public const int uploadStatusUploading = 2131362066;

            // aapt resource value: 0x7f0a00e6
            public const int userunavailable = 2131362022;

            // aapt resource value: 0x7f0a0115
            public const int white = 2131362069;

            // aapt resource value: 0x7f0a0140
            public const int whiteTransparent20 = 2131362112;

            // aapt resource value: 0x7f0a013f
            public const int whiteTransparent40 = 2131362111;

            // aapt resource value: 0x7f0a013e
            public const int whiteTransparent87 = 2131362110;

            // aapt resource value: 0x7f0a0147
            public const int windowBackground = 2131362119;
            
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
