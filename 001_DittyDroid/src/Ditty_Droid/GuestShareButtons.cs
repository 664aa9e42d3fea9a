/*
 * A RelativeLayout that inflates the ShareButtons layout into itself, usable from XML or code
 * through the three standard view constructors. It adds no click handling of its own.
 */
using Android.Animation;
using Android.Content;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Widget;
using Android.Views;
using Refractored.Controls;
using FFImageLoading;
using FFImageLoading.Work;
using FFImageLoading.Transformations;
using GalaSoft.MvvmLight.ExtendedHelpers;
using Ditty.DAL;
using Ditty.ViewModel;

namespace Ditty_Droid
{
    public class GuestShareButtons : RelativeLayout
    {
        public GuestShareButtons(Context context) : base(context)
        {
            Initialize();
        }

        public GuestShareButtons(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public GuestShareButtons(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        const long animationDuration = 500;

        void Initialize()
        {
            // Uses the view's Context property, which the base constructor has already set, so
            // every constructor path inflates the same way.
            Inflate(Context, Resource.Layout.ShareButtons, this);
        }
    }
}
