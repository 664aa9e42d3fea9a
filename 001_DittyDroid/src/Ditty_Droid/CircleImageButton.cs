/*
 * A profile photo in a circle with an edit button overlaid, inflated from the
 * EditCircleImageButton layout. Touch events animate the view's elevation. On API 21 and later,
 * pressing down raises it to 8 dp, and lifting or cancelling lowers it to 4 dp. Every touch is
 * then passed on to the base handler.
 */
using Android.Animation;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Refractored.Controls;

namespace Ditty_Droid
{
    public class CircleImageButton : RelativeLayout
    {
        ValueAnimator elevationAnimator;

        AppCompatImageButton _editImageButton;

        public AppCompatImageButton EditImageButton
        {
            get { return _editImageButton ?? (_editImageButton = FindViewById<AppCompatImageButton>(Resource.Id.button_edit_profilephoto)); }
        }

        CircleImageView _profilePhoto;

        public CircleImageView ProfilePhoto
        {
            get { return _profilePhoto ?? (_profilePhoto = FindViewById<CircleImageView>(Resource.Id.profile_photo)); }
        }

        public CircleImageButton(Context context) : base(context)
        {
            Initialize();
        }

        public CircleImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CircleImageButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            // Inflates with the application context rather than the constructor's context, so
            // attributes come from the application theme.
            var temp = Inflate(Android.App.Application.Context, Resource.Layout.EditCircleImageButton, this);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    RaiseElevation(true);
                    break;
                case MotionEventActions.Up:
                    RaiseElevation(false);
                    break;
                case MotionEventActions.Cancel:
                    RaiseElevation(false);
                    break;
            }

            // If the base handler does not consume Down, Android stops sending the gesture's later
            // Up or Cancel events to this view, and the lowering branch never runs.
            return base.OnTouchEvent(e);
        }

        public void RaiseElevation(bool animateUpwards)
        {
            // Elevation exists only from API 21, so on older devices the call does nothing.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                // The animation starts from the current Elevation, so an interrupted press
                // continues from where it is. For example, on Down at 4 dp it runs to the pixel
                // equivalent of 8 dp over 100 ms.
                elevationAnimator = ValueAnimator.OfFloat(Elevation, AndroidUtils.ConvertDpToPixels(animateUpwards ? 8 : 4));
                elevationAnimator.SetDuration(100);

                elevationAnimator.Update += delegate (object s, ValueAnimator.AnimatorUpdateEventArgs args)
                {
                    // Each animation frame writes the interpolated pixel value straight into the
                    // view's Elevation.
                    Elevation = (float)args.Animation.AnimatedValue;
                };

                elevationAnimator.Start();
            }
        }
    }
}
