using Android.Content;
using Android.Graphics;
using Android.Util;
using Ditty.Common.Enums;

namespace Ditty_Droid
{
    /// <summary>
    /// The app's progress bar: its progress runs from 0 to 1 and moves to a new value over
    /// AnimationDuration seconds, filling in the direction it was made with.
    /// </summary>
    public class ProgressBar : Android.Widget.ProgressBar
    {
        float progress;

        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ProgressBar(Context context, bool rounded, Color backgroundColor, Color progressColor, bool animated, ProgressBarAnimationDirection direction, float progress) : base(context)
        {
            Rounded = rounded;
            BackgroundColor = backgroundColor;
            ProgressColor = progressColor;
            Animated = animated;
            Direction = direction;
            Progress = progress;
        }

        public bool Rounded { get; }

        public Color BackgroundColor { get; }

        public Color ProgressColor { get; }

        public bool Animated { get; }

        public ProgressBarAnimationDirection Direction { get; }

        /// <summary>
        /// Seconds that the bar takes to reach a new progress.
        /// </summary>
        public float AnimationDuration { get; set; }

        public new float Progress
        {
            get { return progress; }
            set
            {
                progress = System.Math.Max(0f, System.Math.Min(1f, value));
                base.Progress = (int)(progress * Max);
            }
        }
    }
}
