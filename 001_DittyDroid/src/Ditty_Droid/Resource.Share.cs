/*
 * Adds the share screen's constants to the partial Resource classes under area byte 0x36. The
 * nibble after the area byte follows the class: 1 for ids, 2 for layouts, 3 for strings, 5 for
 * drawables and a for animations. Every constant is a compile-time int merged into the same nested
 * classes as the other parts, so a name may appear only once per class across all parts. Values
 * stay apart because each part uses its own area byte.
 */
namespace Ditty_Droid
{
    public partial class Resource
    {
        // The share screen (share_view), its look pages (fragment_lut_generics) and the share buttons.
        public partial class Id
        {
            /// <summary>
            /// View ids run from 0x7f361001 to 0x7f36100f. The next free entry is 0x7f361010.
            /// </summary>
            public const int topToolbarLayout = 0x7f361001;
            public const int opengl_layout = 0x7f361002;
            public const int openGlBlur = 0x7f361003;
            public const int slut_pager_container = 0x7f361004;
            public const int shareBarLayout = 0x7f361005;
            public const int purchase_bar = 0x7f361006;
            public const int button_save_private = 0x7f361007;
            public const int share_buttons_parent = 0x7f361008;
            public const int sharingButtonText01 = 0x7f361009;
            public const int sharingButtonText02 = 0x7f36100a;
            public const int back_button_blocker = 0x7f36100b;
            public const int share_button_instagram = 0x7f36100c;
            public const int share_button_messenger = 0x7f36100d;
            public const int share_button_otheruploads = 0x7f36100e;
            public const int lut_name_text_view = 0x7f36100f;
        }

        public partial class Layout
        {
            /// <summary>
            /// Two layouts, the screen itself and the page layout it pages through.
            /// </summary>
            public const int share_view = 0x7f362001;
            public const int fragment_lut_generics = 0x7f362002;
        }

        public partial class String
        {
            public const int message_ditty_copied = 0x7f363001;
            public const int message_ditty_saved_to_gallery = 0x7f363002;
        }

        public partial class Drawable
        {
            /// <summary>
            /// Two back-arrow variants, each with its own id.
            /// </summary>
            public const int dittybckgrd = 0x7f365001;
            public const int ic_action_arrow_back = 0x7f365002;
            public const int ic_action_arrow_back_alpha = 0x7f365003;
        }

        public partial class Animation
        {
            public const int fade_scaleup = 0x7f36a001;
            public const int hyperspace_out = 0x7f36a002;
        }
    }
}
