// Resource constants of the find friends screens (ids, layouts, strings, colors, drawables, animations).
namespace Ditty_Droid
{
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// Each id is 0x7f, then the area byte 0x39, then a nibble that matches the class (1
            /// Id, 2 Layout, 3 String, 4 Color, 5 Drawable, a Animation), then an entry number. The
            /// compiler rejects a name used twice across the partial parts of Id, but it does not
            /// notice two names sharing a value, so a new id needs an entry above 0x7f39101a.
            /// </summary>
            public const int viewPager = 0x7f391001;
            public const int bottomSheetCoordinatorLayout = 0x7f391002;
            public const int bottomSheetFrameLayout = 0x7f391003;
            public const int buttonInvite = 0x7f391004;
            public const int face = 0x7f391005;
            public const int mail = 0x7f391006;
            public const int lvFriendsList = 0x7f391007;
            public const int layoutContent = 0x7f391008;
            public const int textViewEmptyCoverMessage = 0x7f391009;
            /// <summary>
            /// layout_content and textview_emptyCoverMessage are separate constants from
            /// layoutContent and textViewEmptyCoverMessage, with their own values (0x7f39100a
            /// against 0x7f391008). A FindViewById with one of them will not find a view that
            /// carries the other.
            /// </summary>
            public const int layout_content = 0x7f39100a;
            public const int textview_emptyCoverMessage = 0x7f39100b;
            public const int button_twitterConnect = 0x7f39100c;
            public const int button_facebookConnect = 0x7f39100d;
            public const int button_inviteFacebookFriends = 0x7f39100e;
            public const int fetchingDittysLoadingView = 0x7f391010;
            public const int userDisplayNameText = 0x7f391011;
            public const int userNameText = 0x7f391012;
            public const int btnFollow = 0x7f391013;
            public const int userProfilePhoto = 0x7f391014;
            public const int btnInFindFriends = 0x7f391015;
            public const int itemDetails = 0x7f391016;
            public const int txtDittyFriendsList = 0x7f391017;
            public const int txtFollowUnfollowAll = 0x7f391018;
            public const int text_message_button = 0x7f391019;
            public const int email_button = 0x7f39101a;
        }

        public partial class Layout
        {
            /// <summary>
            /// Layout ids use nibble 2 and run from 0x7f392001 to 0x7f392009. An id names a whole
            /// layout to inflate, not a view inside it.
            /// </summary>
            public const int FindFriendsHome = 0x7f392001;
            public const int InviteFriendsPopup = 0x7f392002;
            public const int FriendsList = 0x7f392003;
            public const int TwitterFriendsFragment = 0x7f392004;
            public const int FacebookFriendsFragment = 0x7f392005;
            public const int PhoneConstactsFragment = 0x7f392006;
            public const int friends_cell = 0x7f392007;
            public const int friends_header_view = 0x7f392008;
            public const int view_share_options = 0x7f392009;
        }

        public partial class String
        {
            /// <summary>
            /// String ids are numbers only. The text is looked up at run time, for example with
            /// Resources.GetString(id) as SettingsActivity does.
            /// </summary>
            public const int DefaultLoadingTextView = 0x7f393001;
            public const int featured_ditty_users = 0x7f393002;
            public const int SuggestedEmptyCoverText = 0x7f393003;
            public const int follow_all_featured = 0x7f393004;
            public const int unfollow_all_featured = 0x7f393005;
            public const int button_follow_all = 0x7f393006;
            public const int button_undo_all = 0x7f393007;
            /// <summary>
            /// The singular and plural forms are separate ids with adjacent values. Nothing here
            /// chooses between them by count.
            /// </summary>
            public const int facebook_friend = 0x7f393008;
            public const int facebook_friends = 0x7f393009;
            public const int phone_friend = 0x7f39300a;
            public const int phone_friends = 0x7f39300b;
            public const int follow_facebook_fetching = 0x7f39300c;
            public const int follow_contacts_fetching = 0x7f39300d;
            public const int follow_contacts_scanning = 0x7f39300e;
            public const int follow_list_empty_twitter = 0x7f39300f;
            public const int follow_list_empty_facebook = 0x7f393010;
            public const int follow_list_empty_phone = 0x7f393011;
        }

        public partial class Color
        {
            /// <summary>
            /// The only Color constant in this area, with nibble 4.
            /// </summary>
            public const int ditty_colorPrimaryDark = 0x7f394001;
        }

        public partial class Drawable
        {
            /// <summary>
            /// Most icons come as a plain constant and a _selected constant, each with its own
            /// value. The names are used exactly as written, so ditty_twiiter and
            /// ditty_contact_selected have to be spelled that way when referenced.
            /// </summary>
            public const int ditty_friend_selected = 0x7f395001;
            public const int ditty_friendss = 0x7f395002;
            public const int ditty_twiiter = 0x7f395003;
            public const int ditty_twiiter_selected = 0x7f395004;
            public const int ditty_facebook = 0x7f395005;
            public const int ditty_facebook_selected = 0x7f395006;
            public const int ditty_contacts = 0x7f395007;
            public const int ditty_contact_selected = 0x7f395008;
        }

        public partial class Animation
        {
            /// <summary>
            /// Animation ids use nibble a in this area, with entries 001 and 002.
            /// </summary>
            public const int popinLeft = 0x7f39a001;
            public const int popoutRight = 0x7f39a002;
        }
    }
}
