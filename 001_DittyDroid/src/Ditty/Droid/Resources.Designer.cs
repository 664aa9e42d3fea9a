namespace Ditty.Droid {
	
	
	/// <summary>
	///  Auto designer Resource class
	/// </summary>
	public partial class Resource {
		public partial class Id {
			
			public const int ALT = 2131755101;
			
			public const int CTRL = 2131755102;
			
			public const int CircleImage = 2131755221;
			
			public const int ContentFilter = 2131755317;
			
			public const int FUNCTION = 2131755103;
			
			public const int InviteClickedView = 2131755445;
			
			public const int META = 2131755104;
			
			public const int MenuClickedView = 2131755774;
			
			public const int ORseparator = 2131755236;
			
			public const int SHIFT = 2131755105;
			
			public const int SYM = 2131755106;
			
			public const int accessGalleryButton = 2131755469;
			
			public const int accountname = 2131755328;
			
			public const int action0 = 2131755758;
			
			public const int action1_button = 2131755509;
			
			public const int action2_button = 2131755510;
			
			public const int action3_button = 2131755511;
			
			public const int action4_button = 2131755512;
			
			public const int action_bar = 2131755183;
			
			public const int action_bar_activity_content = 2131755009;
			
			public const int action_bar_container = 2131755182;
			
			public const int action_bar_root = 2131755178;
			
			public const int action_bar_spinner = 2131755010;
			
			public const int action_bar_subtitle = 2131755148;
			
			public const int action_bar_title = 2131755147;
			
			public const int action_container = 2131755755;
			
			public const int action_context_bar = 2131755184;
			
			public const int action_divider = 2131755762;
			
			public const int action_find_friends = 2131755989;
			
			public const int action_image = 2131755756;
			
			public const int action_menu_divider = 2131755011;
			
			public const int action_menu_presenter = 2131755012;
			
			public const int action_mode_bar = 2131755180;
			
			public const int action_mode_bar_stub = 2131755179;
			
			public const int action_mode_close_button = 2131755149;
			
			public const int action_options = 2131755990;
			
			public const int action_search = 2131755975;
			
			public const int action_settings = 2131755976;
			
			public const int action_text = 2131755757;
			
			public const int actions = 2131755771;
			
			public const int activity_chooser_view_content = 2131755150;
			
			public const int activity_main = 2131755288;
			
			public const int @add = 2131755091;
			
			public const int addFriend = 2131755870;
			
			public const int addFriendImage = 2131755448;
			
			public const int add_graphic = 2131755704;
			
			public const int addimageLayout = 2131755222;
			
			public const int addimagebutton = 2131755223;
			
			public const int additional_feedback = 2131755543;
			
			public const int adjust_height = 2131755044;
			
			public const int adjust_width = 2131755045;
			
			public const int admin_attach_screenshot_button = 2131755586;
			
			public const int admin_attachment_imageview = 2131755580;
			
			public const int admin_attachment_request_text = 2131755585;
			
			public const int admin_date_text = 2131755587;
			
			public const int admin_message = 2131755572;
			
			public const int admin_message_container = 2131755595;
			
			public const int admin_message_text = 2131755596;
			
			public const int agent_typing_container = 2131755570;
			
			public const int agent_typing_indicator = 2131755571;
			
			public const int albumArtCircle = 2131755214;
			
			public const int albumArtLayoutGroup = 2131755694;
			
			public const int alertTitle = 2131755169;
			
			public const int alignBounds = 2131755072;
			
			public const int alignMargins = 2131755073;
			
			public const int all = 2131755130;
			
			public const int always = 2131755107;
			
			public const int app_bar_layout = 2131755471;
			
			public const int appbar = 2131755452;
			
			public const int arrow01 = 2131755885;
			
			public const int arrow02 = 2131755886;
			
			public const int arrow03 = 2131755887;
			
			public const int arrowLeft = 2131755960;
			
			public const int arrowRight = 2131755962;
			
			public const int arrow_image_view_private = 2131755820;
			
			public const int arrow_image_view_public = 2131755823;
			
			public const int @async = 2131755143;
			
			public const int attachment_date = 2131755579;
			
			public const int attachment_file_name = 2131755577;
			
			public const int attachment_file_size = 2131755578;
			
			public const int attachment_icon = 2131755576;
			
			public const int auto = 2131755050;
			
			public const int automatic = 2131755053;
			
			public const int backButtonBlocker = 2131755385;
			
			public const int background = 2131755244;
			
			public const int backgroundImage = 2131755495;
			
			public const int ballerimage = 2131755787;
			
			public const int bannerMainText = 2131755496;
			
			public const int bannerMessageText = 2131755497;
			
			public const int barrier = 2131755139;
			
			public const int beginning = 2131755099;
			
			public const int bestOfTheBestVideosGrid = 2131755285;
			
			public const int bestofthebestText = 2131755833;
			
			public const int bestofthebestlayout = 2131755832;
			
			public const int blockBottomLayout = 2131755263;
			
			public const int blockedView = 2131755674;
			
			public const int blocking = 2131755144;
			
			public const int blurringViewHolder = 2131755841;
			
			public const int bodySection = 2131755401;
			
			public const int bottom = 2131755064;
			
			public const int bottomSectionLayout = 2131755283;
			
			public const int bottomSheet = 2131755400;
			
			public const int bottomView = 2131755791;
			
			public const int bottom_navigation = 2131755290;
			
			public const int bottom_sheet_frame = 2131755268;
			
			public const int bottom_space = 2131755381;
			
			public const int box_count = 2131755062;
			
			public const int browser_actions_header_text = 2131755407;
			
			public const int browser_actions_menu_item_icon = 2131755409;
			
			public const int browser_actions_menu_item_text = 2131755410;
			
			public const int browser_actions_menu_items = 2131755408;
			
			public const int browser_actions_menu_view = 2131755406;
			
			public const int btnDelete = 2131755777;
			
			public const int btnEditProfile = 2131755649;
			
			public const int btnEmail = 2131755444;
			
			public const int btnEmailInvite = 2131755428;
			
			public const int btnEnableGalleryAccess = 2131755794;
			
			public const int btnFacebook = 2131755442;
			
			public const int btnPhonenumber = 2131755441;
			
			public const int btnPosts = 2131755935;
			
			public const int btnPrivate = 2131755936;
			
			public const int btnSaveCamera = 2131755775;
			
			public const int btnShare = 2131755776;
			
			public const int btnSignIn = 2131755234;
			
			public const int btnSignInWithGoogle = 2131755443;
			
			public const int btnTextInvite = 2131755427;
			
			public const int btnTextMessage = 2131755446;
			
			public const int btnnext = 2131755242;
			
			public const int btnreset = 2131755302;
			
			public const int button = 2131755063;
			
			public const int buttonBack = 2131755310;
			
			public const int buttonCancel = 2131755851;
			
			public const int buttonClose = 2131755280;
			
			public const int buttonConnectContacts = 2131755456;
			
			public const int buttonDitty = 2131755897;
			
			public const int buttonFacebook = 2131755239;
			
			public const int buttonFollow = 2131755687;
			
			public const int buttonGoogle = 2131755238;
			
			public const int buttonGuestShare = 2131755391;
			
			public const int buttonKaraoke = 2131755253;
			
			public const int buttonLetsGo = 2131755309;
			
			public const int buttonLogIn = 2131755797;
			
			public const int buttonMoreInvite = 2131755269;
			
			public const int buttonNew = 2131755353;
			
			public const int buttonNext = 2131755245;
			
			public const int buttonOptions = 2131755680;
			
			public const int buttonPanel = 2131755156;
			
			public const int buttonPausePlay = 2131755672;
			
			public const int buttonPickAGif = 2131755461;
			
			public const int buttonPost = 2131755846;
			
			public const int buttonPrivate = 2131755845;
			
			public const int buttonPurchase = 2131755412;
			
			public const int buttonSearch = 2131755276;
			
			public const int buttonSettings = 2131755898;
			
			public const int buttonSignUp = 2131755796;
			
			public const int buttonSkip = 2131755479;
			
			public const int buttonText2Gif = 2131755465;
			
			public const int buttonTorch = 2131755251;
			
			public const int buttonTrim = 2131755254;
			
			public const int buttonTwitter = 2131755240;
			
			public const int buttonViewPack = 2131755498;
			
			public const int button_containers = 2131755613;
			
			public const int button_post_public = 2131755821;
			
			public const int button_retry = 2131755641;
			
			public const int button_save_private = 2131755818;
			
			public const int button_shutdown_learn_more = 2131755959;
			
			public const int button_text_private = 2131755819;
			
			public const int button_text_public = 2131755822;
			
			public const int buttonmic = 2131755275;
			
			public const int buttonsLayout = 2131755212;
			
			public const int buttons_layout = 2131755365;
			
			public const int buttons_separator = 2131755612;
			
			public const int cameraMode01 = 2131755839;
			
			public const int cameraMode02 = 2131755838;
			
			public const int cameraMode03 = 2131755837;
			
			public const int cameraModeIcon = 2131755779;
			
			public const int cameraModeLayout = 2131755778;
			
			public const int cameraModeSelector = 2131755255;
			
			public const int cameraModeText = 2131755780;
			
			public const int campaign_body = 2131755508;
			
			public const int campaign_cover_image = 2131755505;
			
			public const int campaign_cover_image_container = 2131755504;
			
			public const int campaign_cover_image_progress = 2131755506;
			
			public const int campaign_detail_view_container = 2131755503;
			
			public const int campaign_icon = 2131755526;
			
			public const int campaign_time = 2131755528;
			
			public const int campaign_title = 2131755507;
			
			public const int campaigns_fragment_container = 2131755524;
			
			public const int cancelButton = 2131755267;
			
			public const int cancel_action = 2131755759;
			
			public const int cancel_button = 2131755417;
			
			public const int captionLayout = 2131755387;
			
			public const int caption_entry = 2131755371;
			
			public const int cardLayout = 2131755665;
			
			public const int caret = 2131755827;
			
			public const int carrot = 2131755974;
			
			public const int categoryArt = 2131755781;
			
			public const int categoryName = 2131755783;
			
			public const int categoryTextView = 2131755892;
			
			public const int category_Text = 2131755924;
			
			public const int category_about = 2131755338;
			
			public const int category_account = 2131755327;
			
			public const int category_account_actions = 2131755350;
			
			public const int category_comments = 2131755296;
			
			public const int category_followers = 2131755299;
			
			public const int category_general = 2131755329;
			
			public const int category_likes = 2131755295;
			
			public const int category_mentions = 2131755298;
			
			public const int category_myaccount = 2131755345;
			
			public const int category_shares = 2131755297;
			
			public const int category_support = 2131755333;
			
			public const int cell_button = 2131755706;
			
			public const int center = 2131755067;
			
			public const int centerImageView = 2131755789;
			
			public const int center_horizontal = 2131755074;
			
			public const int center_vertical = 2131755075;
			
			public const int chains = 2131755140;
			
			public const int change = 2131755614;
			
			public const int check = 2131755705;
			
			public const int checkbox = 2131755176;
			
			public const int checkboxlayout = 2131755323;
			
			public const int chevron = 2131755855;
			
			public const int chkbxMobileNumber = 2131755325;
			
			public const int choosingSong = 2131755805;
			
			public const int chronometer = 2131755767;
			
			public const int circleLayout = 2131755948;
			
			public const int circlesView = 2131755491;
			
			public const int cleanspeak_ok_btn = 2131755878;
			
			public const int cleanspeak_textview1 = 2131755875;
			
			public const int cleanspeak_textview2 = 2131755876;
			
			public const int cleanspeak_textview3 = 2131755877;
			
			public const int clip_horizontal = 2131755076;
			
			public const int clip_vertical = 2131755077;
			
			public const int collapseActionView = 2131755108;
			
			public const int collapsing_toolbar = 2131755475;
			
			public const int com_facebook_body_frame = 2131755421;
			
			public const int com_facebook_button_xout = 2131755423;
			
			public const int com_facebook_device_auth_instructions = 2131755416;
			
			public const int com_facebook_fragment_container = 2131755413;
			
			public const int com_facebook_login_fragment_progress_bar = 2131755418;
			
			public const int com_facebook_smart_instructions_0 = 2131755419;
			
			public const int com_facebook_smart_instructions_or = 2131755420;
			
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131755425;
			
			public const int com_facebook_tooltip_bubble_view_text_body = 2131755424;
			
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131755422;
			
			public const int comment = 2131755681;
			
			public const int commentButton = 2131755677;
			
			public const int commentContainer = 2131755656;
			
			public const int confirmation_code = 2131755414;
			
			public const int contact_us_button = 2131755635;
			
			public const int contact_us_hint_text = 2131755619;
			
			public const int contact_us_view = 2131755617;
			
			public const int container = 2131755431;
			
			public const int content = 2131755172;
			
			public const int contentPanel = 2131755159;
			
			public const int contentSwitch = 2131755318;
			
			public const int content_frame = 2131755289;
			
			public const int content_layout = 2131755806;
			
			public const int coordinator = 2131755432;
			
			public const int coordinator_layout = 2131755474;
			
			public const int csat_dislike_msg = 2131755548;
			
			public const int csat_like_msg = 2131755547;
			
			public const int csat_message = 2131755545;
			
			public const int csat_msg_container = 2131755546;
			
			public const int csat_view_layout = 2131755567;
			
			public const int ctgBack = 2131755857;
			
			public const int ctgImage = 2131755858;
			
			public const int ctgLinearLayout = 2131755891;
			
			public const int ctgTV = 2131755859;
			
			public const int custom = 2131755166;
			
			public const int customPanel = 2131755165;
			
			public const int dark = 2131755051;
			
			public const int date = 2131755584;
			
			public const int decor_content_parent = 2131755181;
			
			public const int default_activity_button = 2131755153;
			
			public const int deleteComment = 2131755663;
			
			public const int deleteContainer = 2131755662;
			
			public const int delete_campaign = 2131755981;
			
			public const int design_bottom_sheet = 2131755434;
			
			public const int design_menu_item_action_area = 2131755439;
			
			public const int design_menu_item_action_area_stub = 2131755438;
			
			public const int design_menu_item_text = 2131755437;
			
			public const int design_navigation_view = 2131755436;
			
			public const int detail_fragment_container = 2131755521;
			
			public const int details_fragment_container = 2131755554;
			
			public const int dimensions = 2131755141;
			
			public const int direct = 2131755142;
			
			public const int disableHome = 2131755085;
			
			public const int displayName = 2131755868;
			
			public const int display_always = 2131755054;
			
			public const int dittyCell = 2131755399;
			
			public const int dittyImageButton = 2131755654;
			
			public const int dittyMemberinfo = 2131755217;
			
			public const int ditty_export_options = 2131755374;
			
			public const int ditty_export_view = 2131755384;
			
			public const int ditty_interaction_view = 2131755248;
			
			public const int ditty_share = 2131755368;
			
			public const int ditty_share_options = 2131755367;
			
			public const int ditty_thumbnail_layout = 2131755807;
			
			public const int ditty_thumbnail_view = 2131755808;
			
			public const int ditty_version_number = 2131755343;
			
			public const int ditty_view = 2131755366;
			
			public const int divider = 2131755316;
			
			public const int divider1 = 2131755319;
			
			public const int downloadShareBtn = 2131755943;
			
			public const int download_attachment_progressbar = 2131755583;
			
			public const int download_button = 2131755582;
			
			public const int download_button_ring = 2131755574;
			
			public const int download_icon = 2131755575;
			
			public const int download_progressbar_container = 2131755581;
			
			public const int duration = 2131755703;
			
			public const int editComment = 2131755661;
			
			public const int editContainer = 2131755660;
			
			public const int editTextAroundView = 2131755842;
			
			public const int editTextCaption = 2131755843;
			
			public const int editTextCommentEntry = 2131755207;
			
			public const int editTextDisplayName = 2131755226;
			
			public const int editTextEmailAddress = 2131755344;
			
			public const int editTextEntry = 2131755209;
			
			public const int editTextUserName = 2131755228;
			
			public const int edit_query = 2131755185;
			
			public const int edit_text_button = 2131755250;
			
			public const int edit_text_view = 2131755815;
			
			public const int editingBlur = 2131755205;
			
			public const int editorialView = 2131755667;
			
			public const int emptyBlockedUser = 2131755315;
			
			public const int emptyFeedView = 2131755403;
			
			public const int emptyFollower = 2131755272;
			
			public const int emptyFollowing = 2131755273;
			
			public const int emptyGalleryTV = 2131755470;
			
			public const int emptyGifs = 2131755278;
			
			public const int emptyLikes = 2131755287;
			
			public const int emptySearchResult = 2131755312;
			
			public const int emptyShares = 2131755393;
			
			public const int emptyUserSearchView = 2131755404;
			
			public const int empty_cover = 2131755492;
			
			public const int emptyfeedicon = 2131755873;
			
			public const int emptyfeedlayout = 2131755872;
			
			public const int end = 2131755078;
			
			public const int end_padder = 2131755773;
			
			public const int enhanceTutorialArrows = 2131755884;
			
			public const int enterAlways = 2131755112;
			
			public const int enterAlwaysCollapsed = 2131755113;
			
			public const int etMobileNumber = 2131755322;
			
			public const int etTextbox = 2131755861;
			
			public const int etemailaddress = 2131755241;
			
			public const int etpassword = 2131755233;
			
			public const int etusername = 2131755232;
			
			public const int exitUntilCollapsed = 2131755114;
			
			public const int expand_activities_button = 2131755151;
			
			public const int expanded_menu = 2131755175;
			
			public const int expired_campaign_message = 2131755516;
			
			public const int expired_campaign_placeholder_image = 2131755515;
			
			public const int expired_message_container = 2131755514;
			
			public const int fab = 2131755219;
			
			public const int facebookShareBtn = 2131755945;
			
			public const int faq_content_view = 2131755629;
			
			public const int faq_fragment_container = 2131755556;
			
			public const int featureView = 2131755304;
			
			public const int featuredStar = 2131755971;
			
			public const int fill = 2131755079;
			
			public const int fill_horizontal = 2131755080;
			
			public const int fill_vertical = 2131755081;
			
			public const int filled = 2131755128;
			
			public const int @fixed = 2131755126;
			
			public const int flow_fragment_container = 2131755642;
			
			public const int flow_list = 2131755551;
			
			public const int followButton = 2131755653;
			
			public const int followButtonParent = 2131755652;
			
			public const int followText = 2131755449;
			
			public const int footer_message = 2131755565;
			
			public const int forever = 2131755145;
			
			public const int frameCenterImage = 2131755788;
			
			public const int frameLayout = 2131755879;
			
			public const int freeOrOwned = 2131755697;
			
			public const int ghost_view = 2131755018;
			
			public const int gifBarText = 2131755259;
			
			public const int gif_bar_layout = 2131755257;
			
			public const int gif_image_view = 2131755890;
			
			public const int gone = 2131755131;
			
			public const int gradient = 2131755782;
			
			public const int grid = 2131755277;
			
			public const int group_divider = 2131755171;
			
			public const int guestViewlayout = 2131755896;
			
			public const int hashtagButton = 2131755811;
			
			public const int hashtagPager = 2131755910;
			
			public const int hashtagTabs = 2131755909;
			
			public const int hashtag_view = 2131755372;
			
			public const int headerView = 2131755218;
			
			public const int helpful_button = 2131755634;
			
			public const int hideContentFilter = 2131755320;
			
			public const int home = 2131755013;
			
			public const int homeAsUp = 2131755086;
			
			public const int horizontal = 2131755070;
			
			public const int hs__action_done = 2131755985;
			
			public const int hs__attach_screenshot = 2131755986;
			
			public const int hs__campaign_expired_view_stub = 2131755513;
			
			public const int hs__confirmation = 2131755534;
			
			public const int hs__contact_us = 2131755984;
			
			public const int hs__conversationDetail = 2131755601;
			
			public const int hs__conversationDetailWrapper = 2131755600;
			
			public const int hs__conversation_icon = 2131755500;
			
			public const int hs__conversation_information = 2131755988;
			
			public const int hs__csat_option = 2131755549;
			
			public const int hs__email = 2131755605;
			
			public const int hs__emailWrapper = 2131755604;
			
			public const int hs__messageText = 2131755539;
			
			public const int hs__messagesList = 2131755533;
			
			public const int hs__new_conversation = 2131755566;
			
			public const int hs__new_conversation_btn = 2131755569;
			
			public const int hs__notification_badge = 2131755502;
			
			public const int hs__notification_badge_padding = 2131755501;
			
			public const int hs__screenshot = 2131755607;
			
			public const int hs__search = 2131755983;
			
			public const int hs__sendMessageBtn = 2131755540;
			
			public const int hs__start_new_conversation = 2131755987;
			
			public const int hs__username = 2131755603;
			
			public const int hs__usernameWrapper = 2131755602;
			
			public const int hs_logo = 2131755518;
			
			public const int icon = 2131755155;
			
			public const int iconBackgroundView = 2131755828;
			
			public const int iconImageView = 2131755829;
			
			public const int icon_arrow = 2131755917;
			
			public const int icon_background_view = 2131755824;
			
			public const int icon_change_song = 2131755913;
			
			public const int icon_container = 2131755525;
			
			public const int icon_group = 2131755772;
			
			public const int icon_image_view = 2131755825;
			
			public const int icon_music_icon = 2131755914;
			
			public const int icon_only = 2131755047;
			
			public const int ifRoom = 2131755109;
			
			public const int image = 2131755152;
			
			public const int imageEdit = 2131755225;
			
			public const int imageEditButton = 2131755848;
			
			public const int imageLogo = 2131755893;
			
			public const int imageValidUsername = 2131755229;
			
			public const int imageView = 2131755671;
			
			public const int imageView1 = 2131755282;
			
			public const int imageViewAlbumArt = 2131755798;
			
			public const int imageViewPausePlayIcon = 2131755800;
			
			public const int imageViewPickAGif = 2131755462;
			
			public const int imageViewText2Gif = 2131755466;
			
			public const int imageview_checkmark = 2131755880;
			
			public const int imageview_container = 2131755559;
			
			public const int imgHastag = 2131755904;
			
			public const int imgHeader = 2131755397;
			
			public const int inbox_fragment_container = 2131755517;
			
			public const int inbox_list = 2131755522;
			
			public const int info = 2131755768;
			
			public const int inline = 2131755065;
			
			public const int instagramShareBtn = 2131755941;
			
			public const int intercept_suggestion_comment = 2131755645;
			
			public const int intercept_suggestion_done = 2131755646;
			
			public const int intercept_suggestion_header = 2131755643;
			
			public const int intercept_suggestion_id = 2131755644;
			
			public const int invisible = 2131755132;
			
			public const int issue_archival_message_view_stub = 2131755568;
			
			public const int issue_id_copy_btn = 2131755532;
			
			public const int issue_publish_id = 2131755531;
			
			public const int issue_publish_id_container = 2131755529;
			
			public const int issue_publish_id_header = 2131755530;
			
			public const int italic = 2131755146;
			
			public const int item_touch_helper_previous_elevation = 2131755008;
			
			public const int labelView = 2131755810;
			
			public const int labeled = 2131755118;
			
			public const int large = 2131755056;
			
			public const int largeLabel = 2131755430;
			
			public const int layoutAllSongsPurchased = 2131755394;
			
			public const int layoutCaptionFocused = 2131755840;
			
			public const int layoutDittys = 2131755964;
			
			public const int layoutFollowers = 2131755966;
			
			public const int layoutFollowing = 2131755969;
			
			public const int layoutUserInfo = 2131755931;
			
			public const int layout_thumbnail = 2131755700;
			
			public const int left = 2131755068;
			
			public const int leftArea = 2131755647;
			
			public const int lenearCustomPopup = 2131755426;
			
			public const int light = 2131755052;
			
			public const int likeButton = 2131755676;
			
			public const int likeCountContainer = 2131755683;
			
			public const int likeCounterText = 2131755684;
			
			public const int like_status = 2131755542;
			
			public const int line1 = 2131755036;
			
			public const int line3 = 2131755037;
			
			public const int linearContent = 2131755454;
			
			public const int linearDittyCell = 2131755666;
			
			public const int linearEmailView = 2131755301;
			
			public const int linearMessageView = 2131755303;
			
			public const int linearParent = 2131755901;
			
			public const int linearStatus = 2131755928;
			
			public const int list = 2131755271;
			
			public const int listComments = 2131755203;
			
			public const int listMentions = 2131755204;
			
			public const int listMode = 2131755083;
			
			public const int list_fragment_container = 2131755552;
			
			public const int list_item = 2131755154;
			
			public const int listview = 2131755216;
			
			public const int loadMoreBG = 2131755690;
			
			public const int loadMoreButton = 2131755691;
			
			public const int loadingFooterView = 2131755835;
			
			public const int loadingOverlay = 2131755265;
			
			public const int loadingProgress = 2131755675;
			
			public const int loadingSearch = 2131755313;
			
			public const int loadingSpinner = 2131755230;
			
			public const int loadingView = 2131755305;
			
			public const int local_rsc_message = 2131755557;
			
			public const int loginButtonSkip = 2131755490;
			
			public const int loginUserLayout = 2131755871;
			
			public const int mainSearchHomeView = 2131755293;
			
			public const int mainSearchView = 2131755292;
			
			public const int main_content = 2131755451;
			
			public const int mark_campaign_as_read = 2131755982;
			
			public const int masked = 2131755973;
			
			public const int maybeLaterText = 2131755895;
			
			public const int media_actions = 2131755761;
			
			public const int menu_activity = 2131755979;
			
			public const int menu_button_checkmark = 2131755362;
			
			public const int menu_button_done = 2131755363;
			
			public const int menu_home = 2131755977;
			
			public const int menu_myProfile = 2131755980;
			
			public const int menu_search = 2131755978;
			
			public const int message = 2131755198;
			
			public const int messageText = 2131755894;
			
			public const int messengerShareBtn = 2131755942;
			
			public const int messenger_send_button = 2131755707;
			
			public const int middle = 2131755100;
			
			public const int mini = 2131755123;
			
			public const int moderationContainer = 2131755659;
			
			public const int mr_art = 2131755736;
			
			public const int mr_cast_checkbox = 2131755721;
			
			public const int mr_cast_close_button = 2131755714;
			
			public const int mr_cast_group_icon = 2131755709;
			
			public const int mr_cast_group_name = 2131755710;
			
			public const int mr_cast_list = 2131755708;
			
			public const int mr_cast_meta = 2131755713;
			
			public const int mr_cast_meta_art = 2131755715;
			
			public const int mr_cast_meta_subtitle = 2131755717;
			
			public const int mr_cast_meta_title = 2131755716;
			
			public const int mr_cast_route_icon = 2131755719;
			
			public const int mr_cast_route_name = 2131755720;
			
			public const int mr_cast_stop_button = 2131755718;
			
			public const int mr_cast_volume_layout = 2131755722;
			
			public const int mr_cast_volume_slider = 2131755723;
			
			public const int mr_chooser_list = 2131755725;
			
			public const int mr_chooser_route_desc = 2131755728;
			
			public const int mr_chooser_route_icon = 2131755726;
			
			public const int mr_chooser_route_name = 2131755727;
			
			public const int mr_chooser_title = 2131755724;
			
			public const int mr_close = 2131755733;
			
			public const int mr_control_divider = 2131755739;
			
			public const int mr_control_playback_ctrl = 2131755750;
			
			public const int mr_control_subtitle = 2131755753;
			
			public const int mr_control_title = 2131755752;
			
			public const int mr_control_title_container = 2131755751;
			
			public const int mr_custom_control = 2131755734;
			
			public const int mr_default_control = 2131755735;
			
			public const int mr_dialog_area = 2131755730;
			
			public const int mr_dialog_header_name = 2131755745;
			
			public const int mr_expandable_area = 2131755729;
			
			public const int mr_group_expand_collapse = 2131755754;
			
			public const int mr_group_volume_route_name = 2131755711;
			
			public const int mr_group_volume_slider = 2131755712;
			
			public const int mr_media_main_control = 2131755737;
			
			public const int mr_name = 2131755732;
			
			public const int mr_picker_close_button = 2131755746;
			
			public const int mr_picker_list = 2131755747;
			
			public const int mr_picker_route_icon = 2131755748;
			
			public const int mr_picker_route_name = 2131755749;
			
			public const int mr_playback_control = 2131755738;
			
			public const int mr_title_bar = 2131755731;
			
			public const int mr_volume_control = 2131755740;
			
			public const int mr_volume_group_list = 2131755741;
			
			public const int mr_volume_item_icon = 2131755743;
			
			public const int mr_volume_slider = 2131755744;
			
			public const int mtrl_child_content_container = 2131755028;
			
			public const int mtrl_internal_children_alpha_tag = 2131755029;
			
			public const int multiply = 2131755092;
			
			public const int myProfileInfo = 2131755476;
			
			public const int mySongSpinner = 2131755494;
			
			public const int navigation_header_container = 2131755435;
			
			public const int never = 2131755110;
			
			public const int never_display = 2131755055;
			
			public const int new_dittys_toast = 2131755472;
			
			public const int nextButtonDisabled = 2131755918;
			
			public const int nextButtonEnabled = 2131755919;
			
			public const int nextButtonLayout = 2131755847;
			
			public const int nextButtonText = 2131755920;
			
			public const int noConnection = 2131755314;
			
			public const int noDittysMatchTextView = 2131755286;
			
			public const int no_connection_text = 2131755473;
			
			public const int no_faqs_view = 2131755621;
			
			public const int no_profanity_lg = 2131755874;
			
			public const int no_wifi_icon = 2131755921;
			
			public const int none = 2131755046;
			
			public const int normal = 2131755057;
			
			public const int notification_background = 2131755770;
			
			public const int notification_from_everyone = 2131755925;
			
			public const int notification_from_pepople_i_follow = 2131755926;
			
			public const int notification_main_column = 2131755764;
			
			public const int notification_main_column_container = 2131755763;
			
			public const int notification_off = 2131755927;
			
			public const int onboardingLayout01 = 2131755478;
			
			public const int onboardingLayout02 = 2131755487;
			
			public const int onboardingLayout04 = 2131755489;
			
			public const int openGLBlur = 2131755258;
			
			public const int openGlLayoutParent = 2131755247;
			
			public const int open_gl_layout_parent = 2131755812;
			
			public const int open_graph = 2131755059;
			
			public const int option_text = 2131755550;
			
			public const int otherAppShareBtn = 2131755947;
			
			public const int outline = 2131755129;
			
			public const int ownedStar = 2131755696;
			
			public const int packed = 2131755137;
			
			public const int page = 2131755060;
			
			public const int pager = 2131755261;
			
			public const int pager_tabs = 2131755626;
			
			public const int parallax = 2131755121;
			
			public const int parent = 2131755133;
			
			public const int parentLayout = 2131755199;
			
			public const int parentPanel = 2131755158;
			
			public const int parent_layout = 2131755457;
			
			public const int parent_matrix = 2131755019;
			
			public const int percent = 2131755134;
			
			public const int photoaccess = 2131755786;
			
			public const int phototxt = 2131755224;
			
			public const int pickAGifIconImageView = 2131755463;
			
			public const int pickAGifTextView = 2131755464;
			
			public const int pin = 2131755122;
			
			public const int playCount = 2131755686;
			
			public const int playCountContainer = 2131755685;
			
			public const int postComment = 2131755208;
			
			public const int post_public = 2131755369;
			
			public const int powered_by_giphy = 2131755460;
			
			public const int preparing_your_ditty_label = 2131755809;
			
			public const int privateBanner = 2131755937;
			
			public const int profanityFilterIcon = 2131755801;
			
			public const int profanityFilterIcon_Composition = 2131755856;
			
			public const int profielFeedTabs = 2131755477;
			
			public const int profilePhoto = 2131755648;
			
			public const int profilePhotoBtn = 2131755932;
			
			public const int profilePicture = 2131755849;
			
			public const int profilepiclayout = 2131755307;
			
			public const int profilepictxt = 2131755308;
			
			public const int progress = 2131755573;
			
			public const int progressBar = 2131755213;
			
			public const int progressBarAmount = 2131755210;
			
			public const int progressBarBackground = 2131755386;
			
			public const int progressBarLayout = 2131755356;
			
			public const int progress_bar = 2131755415;
			
			public const int progress_circular = 2131755014;
			
			public const int progress_horizontal = 2131755015;
			
			public const int progressbar_container = 2131755561;
			
			public const int purchaseBar = 2131755252;
			
			public const int purchase_bar = 2131755813;
			
			public const int question_footer = 2131755631;
			
			public const int question_footer_message = 2131755632;
			
			public const int question_list = 2131755609;
			
			public const int radio = 2131755177;
			
			public const int rangeSlider = 2131755256;
			
			public const int ratingBar = 2131755541;
			
			public const int redittyButton = 2131755678;
			
			public const int relativeContent = 2131755459;
			
			public const int relativeLayout1 = 2131755538;
			
			public const int reportText = 2131755939;
			
			public const int report_issue = 2131755620;
			
			public const int reportedFlag = 2131755938;
			
			public const int resolution_accepted_button = 2131755537;
			
			public const int resolution_question_text = 2131755535;
			
			public const int resolution_rejected_button = 2131755536;
			
			public const int retrybutton = 2131755922;
			
			public const int review_accepted_date = 2131755590;
			
			public const int review_accepted_message = 2131755589;
			
			public const int review_accepted_message_container = 2131755588;
			
			public const int review_request_button = 2131755593;
			
			public const int review_request_date = 2131755594;
			
			public const int review_request_message = 2131755592;
			
			public const int review_request_message_container = 2131755591;
			
			public const int right = 2131755069;
			
			public const int rightIcon = 2131755863;
			
			public const int right_icon = 2131755769;
			
			public const int right_side = 2131755765;
			
			public const int ripple = 2131755450;
			
			public const int root = 2131755860;
			
			public const int roundedRectImage = 2131755447;
			
			public const int save_image_matrix = 2131755020;
			
			public const int save_non_transition_alpha = 2131755021;
			
			public const int save_private = 2131755370;
			
			public const int save_scale_type = 2131755022;
			
			public const int screen = 2131755093;
			
			public const int screenshot_loading_indicator = 2131755611;
			
			public const int screenshot_preview = 2131755610;
			
			public const int screenshot_view_container = 2131755606;
			
			public const int scrim = 2131755382;
			
			public const int scroll = 2131755115;
			
			public const int scrollIndicatorDown = 2131755164;
			
			public const int scrollIndicatorUp = 2131755160;
			
			public const int scrollView = 2131755161;
			
			public const int scrollable = 2131755127;
			
			public const int scrollviewDitty = 2131755398;
			
			public const int searchBlur = 2131755279;
			
			public const int searchParent = 2131755291;
			
			public const int searchText = 2131755905;
			
			public const int searchView = 2131755274;
			
			public const int search_badge = 2131755187;
			
			public const int search_bar = 2131755186;
			
			public const int search_button = 2131755188;
			
			public const int search_close_btn = 2131755193;
			
			public const int search_edit_frame = 2131755189;
			
			public const int search_go_btn = 2131755195;
			
			public const int search_list = 2131755616;
			
			public const int search_list_footer_divider = 2131755618;
			
			public const int search_mag_icon = 2131755190;
			
			public const int search_plate = 2131755191;
			
			public const int search_result = 2131755624;
			
			public const int search_result_message = 2131755623;
			
			public const int search_src_text = 2131755192;
			
			public const int search_voice_btn = 2131755196;
			
			public const int secondary_button = 2131755615;
			
			public const int section_list = 2131755625;
			
			public const int section_pager = 2131755628;
			
			public const int seeallText = 2131755834;
			
			public const int select_campaign_view = 2131755520;
			
			public const int select_dialog_listview = 2131755197;
			
			public const int select_question_view = 2131755553;
			
			public const int selected = 2131755119;
			
			public const int send_anyway_button = 2131755622;
			
			public const int sendingText = 2131755564;
			
			public const int separator = 2131755349;
			
			public const int setting_blocked_users = 2131755346;
			
			public const int setting_content_filter = 2131755347;
			
			public const int setting_deactivate_account = 2131755352;
			
			public const int setting_ditty_api = 2131755337;
			
			public const int setting_eula = 2131755341;
			
			public const int setting_follow_us = 2131755331;
			
			public const int setting_help_center = 2131755334;
			
			public const int setting_item = 2131755923;
			
			public const int setting_logout = 2131755351;
			
			public const int setting_notifications = 2131755348;
			
			public const int setting_patents = 2131755342;
			
			public const int setting_privacy_policy = 2131755340;
			
			public const int setting_rate_ditty = 2131755332;
			
			public const int setting_report_problem = 2131755335;
			
			public const int setting_request_song = 2131755336;
			
			public const int setting_terms_of_service = 2131755339;
			
			public const int setting_watch_other_dittys = 2131755330;
			
			public const int settings = 2131755294;
			
			public const int shadow = 2131755499;
			
			public const int shareBarText = 2131755355;
			
			public const int shareButton = 2131755679;
			
			public const int shareButtonInstagram = 2131755951;
			
			public const int shareButtonMessenger = 2131755952;
			
			public const int shareButtonOtherApp = 2131755953;
			
			public const int shareButtons = 2131755358;
			
			public const int shareButtonsLayout = 2131755950;
			
			public const int shareLayout = 2131755357;
			
			public const int shareSheet = 2131755940;
			
			public const int share_bar_layout = 2131755354;
			
			public const int share_button = 2131755383;
			
			public const int share_camera_roll = 2131755375;
			
			public const int share_instagram = 2131755377;
			
			public const int share_messenger = 2131755379;
			
			public const int share_other = 2131755380;
			
			public const int share_snapchat = 2131755376;
			
			public const int share_twitter = 2131755378;
			
			public const int sharingDittyText01 = 2131755949;
			
			public const int sharingDittyText02 = 2131755360;
			
			public const int sharingIcon = 2131755361;
			
			public const int sharingLayout = 2131755359;
			
			public const int sheetText = 2131755411;
			
			public const int shortcut = 2131755173;
			
			public const int showCustom = 2131755087;
			
			public const int showHome = 2131755088;
			
			public const int showTitle = 2131755089;
			
			public const int shutdownButtonClose = 2131755955;
			
			public const int shutdownMessageText = 2131755958;
			
			public const int shutdownTitleText = 2131755957;
			
			public const int shutdown_banner_btn = 2131755866;
			
			public const int shutdown_banner_tv = 2131755865;
			
			public const int shutdown_hand = 2131755956;
			
			public const int shutdown_header_btn = 2131755908;
			
			public const int shutdown_header_msg = 2131755907;
			
			public const int shutdown_header_title = 2131755906;
			
			public const int shutdown_upsell = 2131755954;
			
			public const int signInUpsellHolder = 2131755306;
			
			public const int signInUpsellView = 2131755453;
			
			public const int single_question_container = 2131755555;
			
			public const int skipForNowText = 2131755795;
			
			public const int small = 2131755058;
			
			public const int smallLabel = 2131755429;
			
			public const int snackbar_action = 2131755030;
			
			public const int snackbar_text = 2131755031;
			
			public const int snap = 2131755116;
			
			public const int snapMargins = 2131755117;
			
			public const int snapchatShareBtn = 2131755946;
			
			public const int socialButtons = 2131755237;
			
			public const int socialLogInButtons = 2131755284;
			
			public const int social_share = 2131755373;
			
			public const int songArtLayout = 2131755799;
			
			public const int songArtistTagLine = 2131755804;
			
			public const int songArtistTextView = 2131755802;
			
			public const int songCellView = 2131755211;
			
			public const int songCellViewButton = 2131755850;
			
			public const int songInfoLayout01_composition = 2131755852;
			
			public const int songInfoLayout02_composition = 2131755853;
			
			public const int songInfoLayout03_composition = 2131755854;
			
			public const int songInfoLayout_01 = 2131755695;
			
			public const int songInfoLayout_02 = 2131755698;
			
			public const int songInfoLayout_03 = 2131755699;
			
			public const int songTitleLayout = 2131755803;
			
			public const int songTitleTextView = 2131755689;
			
			public const int song_title_marquee_text_view = 2131755916;
			
			public const int song_title_marquee_text_view_shadow = 2131755915;
			
			public const int song_title_marquee_view = 2131755249;
			
			public const int spacer = 2131755157;
			
			public const int spinner = 2131755864;
			
			public const int spinnerBottom = 2131755836;
			
			public const int spinnerTop = 2131755206;
			
			public const int spinner_Country = 2131755321;
			
			public const int split_action_bar = 2131755016;
			
			public const int spread = 2131755135;
			
			public const int spread_inside = 2131755138;
			
			public const int src_atop = 2131755094;
			
			public const int src_in = 2131755095;
			
			public const int src_over = 2131755096;
			
			public const int stampImageView = 2131755790;
			
			public const int standard = 2131755048;
			
			public const int start = 2131755082;
			
			public const int status_bar_latest_event_content = 2131755760;
			
			public const int sticky_scroll_view = 2131755364;
			
			public const int stretch = 2131755125;
			
			public const int submenuarrow = 2131755174;
			
			public const int submit = 2131755544;
			
			public const int submit_area = 2131755194;
			
			public const int submit_text_button = 2131755231;
			
			public const int subtext = 2131755889;
			
			public const int subtitle = 2131755693;
			
			public const int support_fragment_container = 2131755608;
			
			public const int swipeContainer = 2131755270;
			
			public const int tabMode = 2131755084;
			
			public const int tabs = 2131755262;
			
			public const int tag_transition_group = 2131755038;
			
			public const int tag_unhandled_key_event_manager = 2131755039;
			
			public const int tag_unhandled_key_listeners = 2131755040;
			
			public const int termsAndConditionsText = 2131755243;
			
			public const int text = 2131755041;
			
			public const int text2 = 2131755042;
			
			public const int text2GifIconImageView = 2131755467;
			
			public const int text2GifTextView = 2131755468;
			
			public const int textCaptionLength = 2131755844;
			
			public const int textEntryLayout = 2131755202;
			
			public const int textLayout = 2131755888;
			
			public const int textRecent = 2131755311;
			
			public const int textSpacerNoButtons = 2131755163;
			
			public const int textSpacerNoTitle = 2131755162;
			
			public const int textStart = 2131755124;
			
			public const int textView = 2131755961;
			
			public const int textViewAnything = 2131755486;
			
			public const int textViewContent = 2131755883;
			
			public const int textViewDittyText = 2131755792;
			
			public const int textViewFailureMessage = 2131755640;
			
			public const int textViewLoadingText = 2131755638;
			
			public const int textViewPermissionText = 2131755793;
			
			public const int textViewSongYouOwn = 2131755493;
			
			public const int textViewSymbol = 2131755227;
			
			public const int textViewTitle = 2131755882;
			
			public const int textViewTypeAnythingMessage01 = 2131755481;
			
			public const int textViewTypeAnythingMessage02 = 2131755482;
			
			public const int textViewTypeAnythingMessage03 = 2131755483;
			
			public const int textViewTypeAnythingMessage04 = 2131755484;
			
			public const int textViewTypeAnythingMessage05 = 2131755485;
			
			public const int text_input_password_toggle = 2131755440;
			
			public const int text_layout = 2131755912;
			
			public const int text_retry = 2131755563;
			
			public const int textinput_counter = 2131755032;
			
			public const int textinput_error = 2131755033;
			
			public const int textinput_helper_text = 2131755034;
			
			public const int textureView = 2131755670;
			
			public const int thumbnail = 2131755702;
			
			public const int thumbnailView = 2131755900;
			
			public const int thumbnail_image_view = 2131755814;
			
			public const int time = 2131755766;
			
			public const int timelineFullBlock = 2131755264;
			
			public const int title = 2131755043;
			
			public const int titleDividerNoCustom = 2131755170;
			
			public const int titleLabelView = 2131755816;
			
			public const int titleView = 2131755831;
			
			public const int title_and_date = 2131755527;
			
			public const int title_label_view = 2131755826;
			
			public const int title_template = 2131755168;
			
			public const int toggle = 2131755817;
			
			public const int toggleView = 2131755830;
			
			public const int toolbar = 2131755201;
			
			public const int toolbar_group_layout = 2131755200;
			
			public const int toolbar_title = 2131755402;
			
			public const int tooltipBlackOverlay = 2131755215;
			
			public const int top = 2131755066;
			
			public const int topPanel = 2131755167;
			
			public const int topSectionImageLayout = 2131755281;
			
			public const int topSectionLayout = 2131755480;
			
			public const int toplayout = 2131755220;
			
			public const int touchCancelOverlay = 2131755266;
			
			public const int touch_outside = 2131755433;
			
			public const int transition_current_scene = 2131755023;
			
			public const int transition_layout_save = 2131755024;
			
			public const int transition_position = 2131755025;
			
			public const int transition_scene_layoutid_cache = 2131755026;
			
			public const int transition_transform = 2131755027;
			
			public const int transparentBackground = 2131755881;
			
			public const int tvComment = 2131755664;
			
			public const int tvDescription = 2131755651;
			
			public const int tvDisplayMessage = 2131755455;
			
			public const int tvDisplayName = 2131755650;
			
			public const int tvDittys = 2131755965;
			
			public const int tvError = 2131755862;
			
			public const int tvFollowUnFollow = 2131755785;
			
			public const int tvFollowers = 2131755968;
			
			public const int tvFollowersCount = 2131755967;
			
			public const int tvFollowingCount = 2131755970;
			
			public const int tvFullName = 2131755933;
			
			public const int tvGuestShare = 2131755388;
			
			public const int tvHastagCount = 2131755903;
			
			public const int tvHastagName = 2131755902;
			
			public const int tvInvite = 2131755688;
			
			public const int tvLoadMoreComments = 2131755692;
			
			public const int tvSignUpToday = 2131755389;
			
			public const int tvSubText = 2131755396;
			
			public const int tvSuggestions = 2131755784;
			
			public const int tvUserMessage = 2131755390;
			
			public const int tvUserName = 2131755934;
			
			public const int tvYoureAwesome = 2131755395;
			
			public const int tvforgotpassword = 2131755235;
			
			public const int tvheaderFollowing = 2131755392;
			
			public const int tvheaderSignin = 2131755911;
			
			public const int twitterShareBtn = 2131755944;
			
			public const int txtMblNumber = 2131755326;
			
			public const int txtMobileNumber = 2131755324;
			
			public const int undoComment = 2131755655;
			
			public const int undoCommentTrash = 2131755657;
			
			public const int undoText = 2131755658;
			
			public const int unhelpful_button = 2131755633;
			
			public const int uniform = 2131755097;
			
			public const int unknown = 2131755061;
			
			public const int unlabeled = 2131755120;
			
			public const int up = 2131755017;
			
			public const int uploadImage = 2131755929;
			
			public const int upload_attachment_progressbar = 2131755562;
			
			public const int uploadingMessage = 2131755930;
			
			public const int uploadingOverlay = 2131755673;
			
			public const int uploadingStatus = 2131755458;
			
			public const int uploadingText = 2131755963;
			
			public const int useLogo = 2131755090;
			
			public const int userInfoLayout = 2131755669;
			
			public const int user_attachment_imageview = 2131755560;
			
			public const int user_date_text = 2131755599;
			
			public const int user_message = 2131755558;
			
			public const int user_message_container = 2131755597;
			
			public const int user_message_text = 2131755598;
			
			public const int userinfoView = 2131755668;
			
			public const int username = 2131755869;
			
			public const int usernameLayout = 2131755867;
			
			public const int vertical = 2131755071;
			
			public const int vertical_divider = 2131755519;
			
			public const int videoFooter = 2131755682;
			
			public const int videoLayout = 2131755246;
			
			public const int videoThumbnail = 2131755899;
			
			public const int videoView = 2131755488;
			
			public const int viewPagerDots = 2131755300;
			
			public const int view_faqs_load_error = 2131755639;
			
			public const int view_faqs_loading = 2131755637;
			
			public const int view_no_campaigns = 2131755523;
			
			public const int view_no_faqs = 2131755636;
			
			public const int view_offset_helper = 2131755035;
			
			public const int view_pager_container = 2131755627;
			
			public const int visible = 2131755972;
			
			public const int visualElements = 2131755701;
			
			public const int visualTimeLineBar = 2131755260;
			
			public const int volume_item_container = 2131755742;
			
			public const int web_view = 2131755630;
			
			public const int webview = 2131755405;
			
			public const int wide = 2131755049;
			
			public const int withText = 2131755111;
			
			public const int wrap = 2131755136;
			
			public const int wrap_content = 2131755098;
		}
	}
}
