/*
 * A ViewPager whose paging can be switched off through ScrollEnabled. While it is false, the pager
 * consumes its own touches without acting on them and no longer intercepts touches meant for its
 * children.
 */
using System;
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty.Droid
{
    public class EnhancePager : ViewPager
    {
        private bool scrollEnabled = true;

        public EnhancePager(Context context) : base(context)
        {
            Initialize();
        }

        public EnhancePager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public EnhancePager(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public bool ScrollEnabled
        {
            get { return scrollEnabled; }
            set { scrollEnabled = value; }
        }

        private void Initialize()
        {

        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!this.ScrollEnabled)
            {
                // Returning true without calling the base class claims the gesture but never
                // starts a page drag.
                return true;
            }

            return base.OnTouchEvent(e);
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (!this.ScrollEnabled)
            {
                // Returning false leaves the whole gesture to the child views, so they stay usable
                // while paging is locked.
                return false;
            }

            return base.OnInterceptTouchEvent(ev);
        }
    }

}
