/*
 * A ViewPager whose swiping can be turned off through ScrollEnabled, which starts as true.
 */
using System;
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace Ditty_Droid
{
    // somewhere in your Activity set
    //      myEnhancedViewPager.ScrollEnabled = false

    public class EnhancePager : ViewPager
    {
        public EnhancePager(Context context) : base(context) { Initialize(); }

        public EnhancePager(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }

        public EnhancePager(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { Initialize(); }

        public bool ScrollEnabled { get { return scrollEnabled; } set { scrollEnabled = value; } }

        private bool scrollEnabled = true;

        private void Initialize()
        {

        }

        /// <summary>
        /// When disabled, the pager consumes its own touches and ignores them, so no page drag
        /// starts.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (ScrollEnabled)
                return base.OnTouchEvent(e);

            return true;
        }

        /// <summary>
        /// Returning false while disabled means the pager never takes touches away from its child
        /// views, so taps on page content still work.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (ScrollEnabled)
                return base.OnInterceptTouchEvent(ev);

            return false;
        }
    }
}
