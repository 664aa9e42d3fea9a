/*
 * Draws the next button as two stacked faces, an enabled one and a disabled one, with a label on
 * top, and switches between them from a single flag. Setting NextButtonActive stores the flag and
 * calls InvalidateState, which shows one face, hides the other and dims or restores the label.
 * Each constructor inflates the layout first and then runs the same update. AnimateElevation is
 * called from outside and cancels any running elevation animator before it starts the next.
 */
using Android.Animation;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty_Droid
{
    /// <summary>
    /// The composition screen's next button: an enabled and a disabled face over each other, with the label on top.
    /// </summary>
    public class NextButton : FrameLayout
    {
        ValueAnimator elevationAnimator;

        View _buttonNextLayout;
        /// <summary>
        /// Each child view is looked up once, on first use, and cached; the lookups only find
        /// anything after Initialize has inflated the layout into this view.
        /// </summary>
        public View ButtonNextLayout => _buttonNextLayout ?? (_buttonNextLayout = FindViewById<View>(Resource.Id.nextButtonLayout));

        View _buttonNextEnabledView;
        public View ButtonNextEnabledView => _buttonNextEnabledView ?? (_buttonNextEnabledView = FindViewById<View>(Resource.Id.nextButtonEnabled));

        View _buttonNextDisabledView;
        public View ButtonNextDisabledView => _buttonNextDisabledView ?? (_buttonNextDisabledView = FindViewById<View>(Resource.Id.nextButtonDisabled));

        TextView _buttonNextTextView;
        public TextView ButtonNextTextView => _buttonNextTextView ?? (_buttonNextTextView = FindViewById<TextView>(Resource.Id.nextButtonText));

        bool nextButtonActive;
        public bool NextButtonActive
        {
            get { return nextButtonActive; }
            set
            {
                nextButtonActive = value;
                InvalidateState();
            }
        }

        public NextButton(Context context) : base(context)
        {
            Initialize();
        }

        public NextButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public NextButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            // Must run before InvalidateState, because the face and label properties find their
            // views in what this inflates.
            Inflate(Context, Resource.Layout.view_next_button, this);
            InvalidateState();
        }

        void InvalidateState()
        {
            ButtonNextEnabledView.Visibility = nextButtonActive ? ViewStates.Visible : ViewStates.Invisible;
            ButtonNextDisabledView.Visibility = nextButtonActive ? ViewStates.Invisible : ViewStates.Visible;
            // A label alpha of 0.54 dims it while inactive; 1 shows it at full strength.
            ButtonNextTextView.Alpha = nextButtonActive ? 1f : 0.54f;
        }

        /// <summary>
        /// Lifts the button while it is pressed and lowers it when let go.
        /// </summary>
        public void AnimateElevation(bool animateUpwards)
        {
            // View elevation exists from API 21 on, so older devices get no animation at all.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                elevationAnimator?.Cancel();

                // Starts from the current elevation, so a release halfway up goes down from where
                // it is; it ends at 8 dp raised or 2 dp resting, converted to pixels.
                elevationAnimator = ValueAnimator.OfFloat(ButtonNextLayout.Elevation, AndroidUtils.ConvertDpToPixels(animateUpwards ? 8 : 2));
                elevationAnimator.SetDuration(100);

                elevationAnimator.Update += delegate (object s, ValueAnimator.AnimatorUpdateEventArgs args)
                {
                    ButtonNextLayout.Elevation = (float)args.Animation.AnimatedValue;
                };

                elevationAnimator.Start();
            }
        }
    }
}
