/*
 * Tracks vertical finger movement over the app bar and, when the finger lifts, hands the delegate
 * the last step distance as a velocity. Every touch event is still passed to the base
 * AppBarLayout, so its normal handling is unchanged.
 */
using System;

using Android.Content;
using Android.Support.Design.Widget;
using Android.Util;
using Android.Views;


using Ditty.Common;

namespace Ditty.Droid
{
    public class DittyAppBarLayout : AppBarLayout
    {
        public interface DittyAppBarLayoutDelegate
        {
            void OnScrollDidEnd(float withVelocity);
        }

        public DittyAppBarLayout.DittyAppBarLayoutDelegate Delegate { get; set; }

        public DittyAppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            
        }

        private float lastOffset;
        private float velocity;
        private ScrollDirection scrollDirection;

        public override bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Up:
                    Delegate?.OnScrollDidEnd(velocity);
                    break;
                case MotionEventActions.Move:
                    // Y grows downward on screen, so a finger moving down counts as Top.
                    scrollDirection = e.GetY() > lastOffset ? ScrollDirection.Top : ScrollDirection.Down;
                    // This is the distance in pixels between consecutive Move events, not a rate
                    // over time: Y going from 100 to 130 gives 30.
                    velocity = System.Math.Abs(e.GetY() - lastOffset);
                    lastOffset = e.GetY();
                    break;
            }
            return base.OnTouchEvent(e);
        }
    }
}
