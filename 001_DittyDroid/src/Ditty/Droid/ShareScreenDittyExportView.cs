/*
 * Overlay shown while a ditty is exported, with a thumbnail and a progress bar. Show and Hide run
 * paired fade and scale animations, and Hide removes the view from layout only once its fade ends.
 * Progress arrives either through CurrentProgress, from any thread, or from the internal value
 * animator. When that animator finishes, the view waits a second, reports completion to the
 * delegate and resets the bar.
 */
using System;

using Android.Content;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.OS;
using Android.Animation;
using Android.Graphics;
using Android.Support.V7.Widget;
using Ditty_Droid;

namespace Ditty.Droid
{
    public class ShareScreenDittyExportView : ConstraintLayout, Animator.IAnimatorListener, ValueAnimator.IAnimatorUpdateListener
    {
        public ShareScreenDittyExportView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Inflate(Context, Resource.Layout.share_screen_ditty_export_view, this);

            contentLayout = FindViewById<ConstraintLayout>(Resource.Id.content_layout);

            dittyThumbnailView = FindViewById<AppCompatImageView>(Resource.Id.ditty_thumbnail_view);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            progressBar.AnimationDuration = 0;
            progressBar.Progress = 0;
        }

        public interface DittyExportViewDelegate
        {
            void ExportComplete(bool withError = false);
        }

        private float currentProgress;

        public float CurrentProgress
        {
            get { return currentProgress; }
            // The field is stored at once so the getter reflects it, while the bar write goes
            // through the dispatcher helper so it runs on the UI thread even when progress is
            // reported from a worker thread.
            set
            {
                currentProgress = value;
                JimBobBennett.MvvmLight.AppCompat.AppCompatDispatcherHelper.CheckBeginInvokeOnUI(
                    new System.Action(() =>
                    {
                        // The lambda reads the field when it runs, so if several sets queue up,
                        // the bar shows the latest value.
                        progressBar.Progress = currentProgress;
                    })
                );
            }
        }

        public DittyExportViewDelegate Delegate { get; set; }

        private ConstraintLayout contentLayout;
        private AppCompatImageView dittyThumbnailView;
        private ProgressBar progressBar;

        public void Show()
        {
            Visibility = Android.Views.ViewStates.Visible;

            // Fades the whole overlay in from transparent over 300 ms, and FillAfter keeps the end
            // state applied once the animation is done.
            AlphaAnimation backgroundFade = new AlphaAnimation(0.0f, 1.0f)
            {
                Duration = 300,
                Interpolator = new DecelerateInterpolator(),
                FillAfter = true
            };

            // The content starts at 110% and shrinks to full size around its own centre, alongside
            // the fade.
            ScaleAnimation scaleUp = new ScaleAnimation(1.1f, 1, 1.1f, 1, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f)
            {
                Duration = 300,
                Interpolator = new DecelerateInterpolator(),
                FillAfter = true
            };
            StartAnimation(backgroundFade);
            contentLayout.StartAnimation(scaleUp);

            // While shown, the overlay takes taps itself rather than letting them fall through to
            // the views beneath.
            Clickable = true;
        }

        public void Hide()
        {
            AlphaAnimation backgroundFade = new AlphaAnimation(1f, 0)
            {
                Duration = 300,
                Interpolator = new DecelerateInterpolator(),
                FillAfter = true
            };
            // Visibility switches to Gone only after the fade, or the view would disappear before
            // the fade-out could be seen.
            backgroundFade.AnimationEnd += (a, b) =>
            {
                Visibility = Android.Views.ViewStates.Gone;
            };

            ScaleAnimation scaleDown = new ScaleAnimation(1, 1.1f, 1, 1.1f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f)
            {
                Duration = 300,
                Interpolator = new DecelerateInterpolator(),
                FillAfter = true
            };
            StartAnimation(backgroundFade);
            contentLayout.StartAnimation(scaleDown);

            Clickable = false;
        }

        private void TestAnimation()
        {
            // Runs the progress from 0 to 1 over two seconds after a half-second delay, with this
            // view as both the update and the lifecycle listener.
            ValueAnimator animator = ValueAnimator.OfFloat(0f, 1f);
            animator.AddListener(this);
            animator.AddUpdateListener(this);
            animator.SetInterpolator(new AccelerateDecelerateInterpolator());
            animator.SetDuration(2000);
            animator.StartDelay = 500;
            animator.Start();
        }

        public void OnAnimationUpdate(ValueAnimator animation)
        {
            // For this animator the value is a float from 0 to 1, written straight into the bar.
            progressBar.Progress = (float)animation.AnimatedValue;
        }

        public void OnAnimationCancel(Animator animation)
        {
        }

        public void OnAnimationEnd(Animator animation)
        {
            // Waits one second so the full bar stays in view, then reports success and empties the
            // bar for the next export.
            new Handler().PostDelayed(new System.Action(() =>
            {
                Delegate?.ExportComplete(false);
                progressBar.Progress = 0;
            }), 1000);
        }

        public void OnAnimationRepeat(Animator animation)
        {
        }

        public void OnAnimationStart(Animator animation)
        {
        }

        public void SetThumbnailImage(Bitmap thumbnail)
        {
            dittyThumbnailView.SetImageBitmap(thumbnail);
        }
    }
}
