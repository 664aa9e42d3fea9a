/*
 * Plain container that inflates the sign-in upsell layout into itself from any of its three
 * constructors and adds no behaviour of its own.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty_Droid
{
    public class ProfileFeedSignInUpsellView : RelativeLayout
    {
        public ProfileFeedSignInUpsellView(Context context) : base(context) {Initialize();}
        public ProfileFeedSignInUpsellView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public ProfileFeedSignInUpsellView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }



        void Initialize()
        {
            Inflate(Context, Resource.Layout.ProfileFeedSignInUpserViewCell, this);        
        }
    }
}
