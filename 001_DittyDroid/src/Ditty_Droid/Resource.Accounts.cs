/*
 * Declares the resource numbers for the account screens, grouped by kind as Android's Resource
 * class nests them. Each value here starts with 0x7f37. The next digit marks the kind (1 Id, 2
 * Layout, 3 String, 4 Color, 5 Drawable, 8 Style, a Animation), and the last three count up from
 * 001. The groups are partial, so they merge with the same nested classes in the document's other
 * Resource files, where other prefixes keep the numbers apart.
 */
namespace Ditty_Droid
{
    public partial class Resource
    {
        public partial class Id
        {
            // The account screens: sign up, sign in, password reset, profile picture, the log-in buttons and the sign-up dialogs.
            public const int ButtonEmail = 0x7f371001;
            /// <summary>
            /// The log-in button ids come first, 001 to 004, with capitalised names; references
            /// must match that case exactly.
            /// </summary>
            public const int ButtonFacebook = 0x7f371002;
            public const int ButtonTwitter = 0x7f371003;
            public const int DittyButton = 0x7f371004;
            public const int addImageLayout = 0x7f371005;
            public const int alert_signup_screen_button_login = 0x7f371006;
            public const int alert_signup_screen_button_signup = 0x7f371007;
            public const int button_back = 0x7f371008;
            public const int button_lets_go = 0x7f371009;
            public const int button_next = 0x7f37100a;
            public const int button_reset = 0x7f37100b;
            public const int button_sign_in = 0x7f37100c;
            public const int edittext_password = 0x7f37100d;
            public const int edittext_userName = 0x7f37100e;
            public const int image_button_back = 0x7f37100f;
            public const int image_profile_pic = 0x7f371010;
            public const int imagebutton_dismiss = 0x7f371011;
            public const int layout_email_view = 0x7f371012;
            public const int layout_message_view = 0x7f371013;
            public const int progress_loading_spinner = 0x7f371014;
            public const int terms = 0x7f371015;
            public const int text_entry_email = 0x7f371016;
            public const int text_entry_email_address = 0x7f371017;
            public const int text_entry_password = 0x7f371018;
            /// <summary>
            /// Id numbers run 001 to 019, so the next free one is 0x7f37101a. A name already
            /// declared in another part of Resource.Id would not compile.
            /// </summary>
            public const int text_forgot_password = 0x7f371019;
        }

        public partial class Layout
        {
            /// <summary>
            /// Layout numbers run 001 to 006, so a new layout takes 0x7f372007.
            /// </summary>
            public const int LogInButtonsView = 0x7f372001;
            public const int ProfileUpsellVideoCustomPopup = 0x7f372002;
            public const int activity_profile_pic = 0x7f372003;
            public const int activity_sign_in = 0x7f372004;
            public const int layout_activity_sign_up = 0x7f372005;
            // The sign-up prompt a guest meets when posting (LoginSignUpDialogStyle.SunsetLake).
            public const int login_signup_dialog_sunset_lake = 0x7f372006;
        }

        public partial class String
        {
            // The terms line of the sign-up dialog (LoginSignUpViewService).
            public const int tos_first_part = 0x7f373001;
            public const int tos_agree_service = 0x7f373002;
            public const int tos_terms_condition_eula = 0x7f373003;
            public const int tos_and = 0x7f373004;
            public const int tos_privacy_policy = 0x7f373005;
        }

        public partial class Color
        {
            /// <summary>
            /// The merged Color class also holds the Feed and Enhance colors, and their names must
            /// differ from these four.
            /// </summary>
            public const int accent_dark = 0x7f374001;
            public const int colorDittyWhite = 0x7f374002;
            public const int dittyDarkGray = 0x7f374003;
            public const int dittyRed = 0x7f374004;
        }

        public partial class Drawable
        {
            /// <summary>
            /// Drawables come in pairs at neighbouring numbers: gray and pink buttons, invalid and
            /// valid name holders, and selector and unselected continue buttons.
            /// </summary>
            public const int gray_button = 0x7f375001;
            public const int pink_button = 0x7f375002;
            public const int ic_name_holder_invalid = 0x7f375003;
            public const int ic_name_holder_valid = 0x7f375004;
            public const int signup_continue_button_selector = 0x7f375005;
            public const int signup_continue_button_unselected = 0x7f375006;
        }

        public partial class Style
        {
            public const int Dialog_FullScreen = 0x7f378001;
            public const int SlideDownDialogAnimation = 0x7f378002;
        }

        public partial class Animation
        {
            /// <summary>
            /// These sit beside the Feed file's slide_out_left in the merged Animation class, each
            /// with its own number.
            /// </summary>
            public const int slide_in_right = 0x7f37a001;
            public const int slide_out_none = 0x7f37a002;
            public const int slide_out_right = 0x7f37a003;
        }
    }
}
