/*
 * A header row that inflates friends_header_view into itself and exposes its list-title view and
 * its follow/unfollow-all view for callers to fill in and wire up. Each of the three constructors
 * stores the context and then inflates; the two child views are looked up on first access after
 * that and cached once found.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;

namespace Ditty_Droid
{
    public class FriendListHeader : LinearLayout
    {
        Context context;
        DittyTextView dittyFriendsListText;
        DittyTextView followUnfollowButton;

        public FriendListHeader (Context context) : base(context)
        {
            this.context = context;
            Initialize ();
		}

        public FriendListHeader (Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            Initialize ();
		}

        public FriendListHeader (Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
            this.context = context;
            Initialize ();
        }

        public DittyTextView DittyFriendsListText { get { return this.dittyFriendsListText ?? (this.dittyFriendsListText = FindViewById<DittyTextView> (Resource.Id.txtDittyFriendsList)); } }

        public DittyTextView FollowUnfollowButton { get { return this.followUnfollowButton ?? (this.followUnfollowButton = FindViewById<DittyTextView> (Resource.Id.txtFollowUnfollowAll)); } }

        void Initialize ()
        {
            // Must run before either property is read, or FindViewById would have no children to
            // search.
            Inflate (context, Resource.Layout.friends_header_view, this);
        }
    }
}
