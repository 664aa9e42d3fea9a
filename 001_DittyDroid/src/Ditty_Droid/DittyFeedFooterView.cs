/*
 * Fades the feed footer's loading spinner in and out with a ValueAnimator. The animatedValue field
 * holds the current alpha, so each new fade starts where the last one left off, and it starts at 1
 * (fully visible). ToggleSpinner only starts a fade when no animation exists or none is running.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Runtime;

using RecyclerViewClicks;
using JimBobBennett.MvvmLight.AppCompat;
using Android.Animation;

namespace Ditty_Droid
{
    public class DittyFeedFooterView : RelativeLayout
    {
        ValueAnimator fadeAnimation;
        ProgressBar loadingSpinner;
        float animatedValue;
        public DittyFeedFooterView(Context context) : base(context)
        {
            Initialize();
        }
        public DittyFeedFooterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }
        public DittyFeedFooterView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public ProgressBar LoadingSpinner => loadingSpinner ?? (loadingSpinner = FindViewById<ProgressBar>(Resource.Id.loadingSpinner));

        void Initialize()
        {
            Inflate(Context, Resource.Layout.DittyFeedFooterView, this);
            animatedValue = 1;
        }

        public void ToggleSpinner(bool show)
        {
            // The first call creates an animator, so the IsRunning check below never sees null.
            if (fadeAnimation == null)
                ShowAnimation(show);

            if (!fadeAnimation.IsRunning)
                ShowAnimation(show);
        }

        void ShowAnimation(bool show)
        {
            // Cancelling the previous animator stops two animators from writing the spinner's
            // alpha at the same time.
            if (fadeAnimation != null)
            {
                fadeAnimation.Cancel();
                fadeAnimation = null;
            }

            fadeAnimation = ValueAnimator.OfFloat(animatedValue, show ? 1.0f : 0);
            fadeAnimation.SetDuration(250);
            // Hiding waits 1000 ms and then fades to 0 over 250 ms, so a short load does not make
            // the spinner flicker off. Showing starts at once.
            fadeAnimation.StartDelay = show ? 0 : 1000;
            fadeAnimation.Update += (sender, e) =>
            {
                // Saving the value on every frame means a cancelled fade still leaves
                // animatedValue equal to the spinner's real alpha.
                animatedValue = (float)e.Animation.AnimatedValue;
                LoadingSpinner.Alpha = animatedValue;
            };
            fadeAnimation.Start();
        }
    }
}
