/*
 * Square share preview that holds a GL container, an interaction view and a purchase bar that
 * slides in at the bottom. The bar starts pushed down by its own 46 dp height, and
 * TogglePurchaseBar animates it between that offset and zero.
 */
using Android.Content;
using Android.Support.Constraints;
using Android.Util;
using Android.Widget;
using Android.Animation;
using Android.Views.Animations;
using Android.Views;
using Android.Webkit;

namespace Ditty.Droid
{
    public class ShareScreenDittyView : SquareConstraintLayout
    {
        public ShareScreenDittyView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Inflate(Context, Resource.Layout.view_share_screen_ditty_view, this);

            openGlLayout = FindViewById<FrameLayout>(Resource.Id.openGLLayout);

            interactionView = FindViewById<DittyInteractionView>(Resource.Id.dittyInteractionView);

            purchaseBar = FindViewById<PurchaseBar>(Resource.Id.purchaseBar);

            // Store these sizes as they are used a lot, just calculated once.
            purchaseBarHeight = AndroidUtils.ConvertDpToPixels(46);
            // At a density of 2 this is 92 px, which places the bar fully below its resting spot.
            purchaseBar.TranslationY = purchaseBarHeight;
        }

        private float purchaseBarHeight;

        public FrameLayout openGlLayout;
        public DittyInteractionView interactionView;
        private PurchaseBar purchaseBar;

        public void TogglePurchaseBar(bool show)
        {
            // Zero is the resting position and the stored height moves the bar back out of view,
            // over 300 ms with deceleration.
            float yTranslate = show ? 0 : purchaseBarHeight;

            purchaseBar.Animate()
                       .SetDuration(300)
                       .TranslationY(yTranslate)
                       .SetInterpolator(new DecelerateInterpolator())
                       .Start();
        }
    }
}
