/*
 * Lays a full-size ViewPager and a centred play icon over a playing ditty, and turns a tap on the
 * pager into a Click on this view. The pager takes drags for paging, so its Touch handler compares
 * Down and Up positions and calls PerformClick only when the finger moved less than the touch
 * slop. MyState drives the icon's visibility and clickability, and Disable also makes OnTouchEvent
 * refuse touches. InitializePager needs the view's final size.
 */
using System;

using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;

using Ditty.Common.Enums;

namespace Ditty_Droid
{
    /// <summary>
    /// The touch surface over a playing ditty: a tap plays or pauses (Click), a swipe pages through the
    /// looks (SlutsPager), and the play icon shows while the ditty is stopped.
    /// </summary>
    public class DittyInteractionView : FrameLayout
    {
        /// <summary>
        /// Where the last touch went down on the pager, compared again on Up. touchSlop is the
        /// platform's scaled movement threshold in pixels.
        /// </summary>
        float touchDownX;
        float touchDownY;
        int touchSlop;

        ViewPager slutsPager;
        public ViewPager SlutsPager => slutsPager;

        ImageView playIcon;

        private ReplayButtonState myState;
        public ReplayButtonState MyState
        {
            get
            {
                return myState;
            }

            set
            {
                myState = value;
                InvalidateState();
            }
        }

        public DittyInteractionView(Context context) : base(context)
        {
            Initialize();
        }

        public DittyInteractionView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public DittyInteractionView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            touchSlop = ViewConfiguration.Get(Context).ScaledTouchSlop;

            // The pager is added before the icon, so the icon draws on top of it. The pager gets a
            // generated id because it is not inflated from a layout.
            slutsPager = new ViewPager(Context);
            slutsPager.Id = GenerateViewId();
            AddView(slutsPager, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

            playIcon = new ImageView(Context);
            playIcon.SetImageResource(Resource.Drawable.icon_play);
            AddView(playIcon, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, GravityFlags.Center));

            // Applies the starting state, the enum's default value, so the icon and clickability
            // match MyState from construction.
            InvalidateState();
        }

        /// <summary>
        /// Sizes the pager to the laid out view and lets a tap on it reach this view's Click; call once laid out.
        /// </summary>
        public void InitializePager()
        {
            // Width and Height are 0 before layout, so an earlier call leaves the pager at 0 by 0.
            slutsPager.LayoutParameters = new FrameLayout.LayoutParams(Width, Height);

            // Removing before adding keeps a repeated call from attaching the handler twice, which
            // would fire two clicks per tap.
            slutsPager.Touch -= SlutsPager_Touch;
            slutsPager.Touch += SlutsPager_Touch;
        }

        private void SlutsPager_Touch(object sender, View.TouchEventArgs e)
        {
            // Leaving the event unhandled lets the ViewPager process it as well, so swipes still
            // page.
            e.Handled = false;

            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    touchDownX = e.Event.GetX();
                    touchDownY = e.Event.GetY();
                    break;
                case MotionEventActions.Up:
                    // Both axes must stay under the slop. With a slop of 24, Down at (100, 200)
                    // and Up at (110, 215) is a tap. Up at (160, 200) is a swipe and gives no
                    // click.
                    if (Math.Abs(e.Event.GetX() - touchDownX) < touchSlop && Math.Abs(e.Event.GetY() - touchDownY) < touchSlop)
                    {
                        PerformClick();
                    }
                    break;
            }
        }

        private void InvalidateState()
        {
            switch (MyState)
            {
                case ReplayButtonState.PlayIcon:
                    playIcon.Visibility = ViewStates.Visible;
                    Clickable = true;
                    break;
                case ReplayButtonState.Transparent:
                    playIcon.Visibility = ViewStates.Gone;
                    Clickable = true;
                    break;
                case ReplayButtonState.Disable:
                    playIcon.Visibility = ViewStates.Gone;
                    Clickable = false;
                    break;
                // Any other value leaves the icon and Clickable as they were.
                default:
                    break;
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // In Disable, the view declines touches that reach it, so they pass on to its parent.
            if (MyState == ReplayButtonState.Disable)
            {
                return false;
            }

            return base.OnTouchEvent(e);
        }
    }
}
