/*
 * A card view that inflates the profile_feed_info layout into itself and puts an at sign in front
 * of whatever text the layout gives the username view. All three constructors run the same
 * initialization, and the username view is looked up on first access and then cached.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Graphics;

namespace Ditty_Droid
{
    public class DittyMemberProfileFeedInfo : CardView
    {
        DittyTextView usernameText;

        public DittyMemberProfileFeedInfo (Context context) : 
                     base (context)
        {
            Initialize ();
        }

        public DittyMemberProfileFeedInfo (Context context, IAttributeSet attrs) : 
                     base (context, attrs)
        {
            Initialize ();
        }

        public DittyMemberProfileFeedInfo (Context context, IAttributeSet attrs, int defStyle) : 
                     base (context, attrs, defStyle)
        {
            Initialize ();
        }

		/// <summary>
		/// The lookup is only cached once it finds a view, so a missing view is searched for again
		/// on each access.
		/// </summary>
		public DittyTextView UsernameText { get { return this.usernameText ?? (this.usernameText = FindViewById<DittyTextView> (Resource.Id.txtUsername)); } }

        void Initialize ()
        {
            // Inflate must run first so the lookup in UsernameText can find the child; the prefix
            // is added once for each constructed card.
            Inflate (Context, Resource.Layout.profile_feed_info, this);

            if (UsernameText != null) {
                UsernameText.Text = "@" +  UsernameText.Text;
            }
        }

    }
}
