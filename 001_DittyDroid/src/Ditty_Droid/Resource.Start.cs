/*
 * Adds the onboarding screen's constants to the partial Resource classes under area byte 0x32.
 * They cover view ids, the onboarding activity and its three page layouts, five terms strings, one
 * color, one drawable, screen transition animations and a logo dimension. As in the other parts,
 * the nibble after the area byte follows the class, and names must be unique within each nested
 * class across all parts.
 */
namespace Ditty_Droid
{
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// View ids use nibble 1, entries 001 to 005.
            /// </summary>
            public const int dotsIndicator = 0x7f321001;
            public const int textViewTermsOfService = 0x7f321002;
            public const int RelativeLayoutTopSection = 0x7f321003;
            public const int RelativeLayoutBottomSection = 0x7f321004;
            public const int Onboarding_Button_Skip = 0x7f321005;
        }

        public partial class Layout
        {
            /// <summary>
            /// One activity layout and one layout per page, numbered page1 to page3 with
            /// consecutive ids.
            /// </summary>
            public const int Activity_Onboarding = 0x7f322001;
            public const int Fragment_Onboarding_page1 = 0x7f322002;
            public const int Fragment_Onboarding_page2 = 0x7f322003;
            public const int Fragment_Onboarding_page3 = 0x7f322004;
        }

        public partial class String
        {
            /// <summary>
            /// The terms text is split into five separate string ids, part1 to part5. Each is
            /// fetched on its own.
            /// </summary>
            public const int onboarding_terms_part1 = 0x7f323001;
            public const int onboarding_terms_part2 = 0x7f323002;
            public const int onboarding_terms_part3 = 0x7f323003;
            public const int onboarding_terms_part4 = 0x7f323004;
            public const int onboarding_terms_part5 = 0x7f323005;
        }

        public partial class Color
        {
            public const int black_light = 0x7f324001;
        }

        public partial class Drawable
        {
            public const int Onboarding_video_background = 0x7f325001;
        }

        public partial class Animation
        {
            /// <summary>
            /// Animation ids use nibble a, 14 entries. Most come as in/out pairs by direction, for
            /// example slide_in_from_left (003) and slide_out_to_left (008).
            /// </summary>
            public const int slide_in_default = 0x7f32a001;
            public const int slide_in_from_bottom = 0x7f32a002;
            public const int slide_in_from_left = 0x7f32a003;
            public const int slide_in_from_right = 0x7f32a004;
            public const int slide_in_from_top = 0x7f32a005;
            public const int slide_out_default = 0x7f32a006;
            public const int slide_out_to_bottom = 0x7f32a007;
            public const int slide_out_to_left = 0x7f32a008;
            public const int slide_out_to_right = 0x7f32a009;
            public const int slide_out_to_top = 0x7f32a00a;
            public const int transition_none_appear = 0x7f32a00b;
            public const int transition_none_disappear = 0x7f32a00c;
            public const int transition_scale_in = 0x7f32a00d;
            public const int transition_scale_out = 0x7f32a00e;
        }

        public partial class Dimension
        {
            /// <summary>
            /// The id of a dimension resource. The height itself is read from resources at run
            /// time.
            /// </summary>
            public const int onboarding_logo_height = 0x7f326001;
        }
    }
}
