/*
 * Declares the resource numbers for the enhance screens, in the same partial Resource groups as
 * the document's other resource files. Values start with 0x7f35, and the next digit marks the
 * kind: 1 Id, 2 Layout, 3 String, 4 Color, 5 Drawable, 7 Integer, a Animation. Unlike the other
 * resource files, each kind here counts from 000, not 001. The String group also lists four
 * entries out of numeric order.
 */
namespace Ditty_Droid
{
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// Ids run without gaps from 0x7f351000 to 0x7f351032 in listing order, so the next
            /// free one is 0x7f351033.
            /// </summary>
            public const int EnhanceVideoItem_AddGraphic = 0x7f351000;
            public const int EnhanceVideoItem_Checkmark = 0x7f351001;
            public const int EnhanceVideoItem_ClipDuration = 0x7f351002;
            public const int EnhanceVideoItem_Thumbnail = 0x7f351003;
            public const int EnhanceVideoItem_VisualElements = 0x7f351004;
            public const int ImagesFragment_empty = 0x7f351005;
            public const int buttonAdd_image = 0x7f351006;
            public const int buttonBottomLayout_layout = 0x7f351007;
            public const int buttonShuffle_image = 0x7f351008;
            public const int buttonTopLayout_image = 0x7f351009;
            public const int buttonTopLayout_layout = 0x7f35100a;
            public const int button_add_gifs = 0x7f35100b;
            public const int button_record = 0x7f35100c;
            /// <summary>
            /// The six cell_media_picker_ ids sit together at 00d to 012. They share checkmark,
            /// clip duration and thumbnail names with the EnhanceVideoItem_ ids but carry different
            /// numbers, so a view tagged with one is not found by the other.
            /// </summary>
            public const int cell_media_picker_add_icon_layout = 0x7f35100d;
            public const int cell_media_picker_button = 0x7f35100e;
            public const int cell_media_picker_checkmark = 0x7f35100f;
            public const int cell_media_picker_clipDuration = 0x7f351010;
            public const int cell_media_picker_layout = 0x7f351011;
            public const int cell_media_picker_thumbnail = 0x7f351012;
            public const int encourage_tutorial_TextView = 0x7f351013;
            public const int enhanceVideosFragment_accessBtn = 0x7f351014;
            public const int enhanceVideosFragment_listView = 0x7f351015;
            public const int enhance_blocking_overlay = 0x7f351016;
            public const int enhance_camera_selector_view = 0x7f351017;
            public const int enhance_cleanspeak_overlay_button_confirm = 0x7f351018;
            public const int enhance_delete_button = 0x7f351019;
            public const int enhance_enhance_overlay = 0x7f35101a;
            public const int enhance_flash_button = 0x7f35101b;
            public const int enhance_gif_bar_layout = 0x7f35101c;
            public const int enhance_gif_bar_open_gl_blur = 0x7f35101d;
            public const int enhance_gif_bar_text_view = 0x7f35101e;
            public const int enhance_interaction_view = 0x7f35101f;
            public const int enhance_karaoke_button = 0x7f351020;
            public const int enhance_loading_overlay = 0x7f351021;
            public const int enhance_open_gl_layout = 0x7f351022;
            public const int enhance_pager = 0x7f351023;
            public const int enhance_purchase_bar = 0x7f351024;
            public const int enhance_range_slider = 0x7f351025;
            public const int enhance_tab_layout = 0x7f351026;
            public const int enhance_timeline = 0x7f351027;
            public const int enhance_timeline_full_block = 0x7f351028;
            public const int enhance_toolbar = 0x7f351029;
            public const int enhance_toolbar_next_button = 0x7f35102a;
            public const int enhance_touch_cancel_overlay = 0x7f35102b;
            public const int enhance_trim_button = 0x7f35102c;
            /// <summary>
            /// The three arrow ids are numbered in step, 02d to 02f, matching their 01 to 03
            /// suffixes.
            /// </summary>
            public const int enhance_tutorial_arrow01 = 0x7f35102d;
            public const int enhance_tutorial_arrow02 = 0x7f35102e;
            public const int enhance_tutorial_arrow03 = 0x7f35102f;
            public const int enhance_video_layout = 0x7f351030;
            public const int gallery_progressBar = 0x7f351031;
            public const int video_library_selected_video_green_overlay = 0x7f351032;
        }
        public partial class Layout
        {
            /// <summary>
            /// Layout numbers run 0x7f352000 to 0x7f352006, so the next is 0x7f352007.
            /// </summary>
            public const int ButtonAddGifs = 0x7f352000;
            public const int Cell_MediaPickerWithStates = 0x7f352001;
            public const int EnhanceVideosFragment = 0x7f352002;
            public const int edit_screen_tab_gif = 0x7f352003;
            public const int edit_screen_tab_record = 0x7f352004;
            public const int enhance_cleanspeak_overlay = 0x7f352005;
            public const int enhance_tutorial_overlay = 0x7f352006;
        }
        public partial class String
        {
            /// <summary>
            /// These four are numbered 00f to 012, after the 000 to 00e block below. The next free
            /// string is therefore 0x7f353013, not 0x7f35300f.
            /// </summary>
            public const int enhance_cleanspeak_confirm = 0x7f35300f;
            public const int enhance_gif_overlay_text = 0x7f353010;
            public const int enhance_videos_access = 0x7f353011;
            public const int enhance_videos_empty = 0x7f353012;
            public const int delete_cancel = 0x7f353000;
            /// <summary>
            /// encourage_tutorial_01 to _07 take 001 to 007, so each suffix equals its low digit.
            /// </summary>
            public const int encourage_tutorial_01 = 0x7f353001;
            public const int encourage_tutorial_02 = 0x7f353002;
            public const int encourage_tutorial_03 = 0x7f353003;
            public const int encourage_tutorial_04 = 0x7f353004;
            public const int encourage_tutorial_05 = 0x7f353005;
            public const int encourage_tutorial_06 = 0x7f353006;
            public const int encourage_tutorial_07 = 0x7f353007;
            public const int enhance_dialog_btn_back = 0x7f353008;
            public const int enhance_dialog_btn_confirm = 0x7f353009;
            public const int enhance_dialog_message = 0x7f35300a;
            public const int enhance_dialog_title = 0x7f35300b;
            public const int tab_label_edit_add_gif = 0x7f35300c;
            public const int tab_label_edit_add_record = 0x7f35300d;
            public const int tab_label_edit_add_video = 0x7f35300e;
        }
        public partial class Color
        {
            /// <summary>
            /// Color numbers run 000 to 005; the four line greys differ only by name, each with its
            /// own number.
            /// </summary>
            public const int buttonRed = 0x7f354000;
            public const int dreamyOrange = 0x7f354001;
            public const int grey_darkLine = 0x7f354002;
            public const int grey_mediumLine = 0x7f354003;
            public const int lightGreyLine = 0x7f354004;
            public const int lighterGreyLine = 0x7f354005;
        }
        public partial class Drawable
        {
            /// <summary>
            /// Drawable numbers run 000 to 00b. The back and next arrows, flash and karaoke icons
            /// come in pairs, one per state, at neighbouring numbers, such as 007 off and 008 on.
            /// </summary>
            public const int DittyMenuBackground3 = 0x7f355000;
            public const int IconArrowBack = 0x7f355001;
            public const int IconArrowBackDisabled = 0x7f355002;
            public const int IconArrowNext = 0x7f355003;
            public const int IconArrowNextDisabled = 0x7f355004;
            public const int IconFlashButtonDeselectedGray = 0x7f355005;
            public const int IconFlashButtonSelectedGray = 0x7f355006;
            public const int IconKaraokeGrayOff = 0x7f355007;
            public const int IconKaraokeGrayOn = 0x7f355008;
            public const int cancel_btn = 0x7f355009;
            public const int circle_button = 0x7f35500a;
            public const int circle_button_border = 0x7f35500b;
        }
        public partial class Integer
        {
            /// <summary>
            /// This is the id of an integer resource, not the column count itself. The count comes
            /// from reading this resource, so the constant must not be used as a span.
            /// </summary>
            public const int enhance_cell_column_span = 0x7f357000;
        }
        public partial class Animation
        {
            /// <summary>
            /// nothing here and do_nothing in the Feed file are separate names with separate
            /// numbers in the merged Animation class.
            /// </summary>
            public const int cleanspeak_fade_in = 0x7f35a000;
            public const int enhance_tutorial_fade_in = 0x7f35a001;
            public const int enhance_tutorial_fade_out = 0x7f35a002;
            public const int nothing = 0x7f35a003;
            public const int slideDown = 0x7f35a004;
        }
    }
}
