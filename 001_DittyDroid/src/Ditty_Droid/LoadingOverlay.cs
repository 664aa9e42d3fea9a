/*
 * A full-screen overlay whose look and touch handling both follow a single LoadingOverlayState.
 * Setting MyState is the only path that updates visibility and the message text through
 * InvalidateState. OnTouchEvent reads the same state to decide whether touches are swallowed,
 * handled as a button, or passed through. The child views are inflated from a layout in every
 * constructor and found lazily by id on first access.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common.Enums;

namespace Ditty_Droid
{
    public class LoadingOverlay : RelativeLayout
    {
        public LoadingOverlay(Context context) : base(context)
        {
            Initialize();

        }
        public LoadingOverlay(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }
        public LoadingOverlay(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Until MyState is first assigned, InvalidateState has not run, so visibility and text are
        /// whatever the inflated layout set.
        /// </summary>
        private LoadingOverlayState myState;
        public LoadingOverlayState MyState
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
        private RelativeLayout messageTextViewLayout;
        /// <summary>
        /// Looked up once and cached; later reads reuse the stored reference.
        /// </summary>
        public RelativeLayout MessageTextViewLayout
        {
            get
            {
                return messageTextViewLayout = messageTextViewLayout ??
                                               FindViewById<RelativeLayout>(Resource.Id.message_text_view_layout);
            }
        }

        private TextView messageTextView;
        public TextView MessageTextView
        {
            get
            {
                return messageTextView = messageTextView ?? FindViewById<TextView>(Resource.Id.message_text_view);
            }
        }
        private int sizeOfOpenGlView;
        private int heightOfToolbar;

        private void Initialize()
        {
            // Inflate our UI from its XML layout description.
            Inflate(Context, Resource.Layout.loading_overlay, this);
        }

        /// <summary>
        /// Pins the message area to the bottom of the overlay at full width, so a height of 200
        /// gives a 200-pixel strip along the bottom edge.
        /// </summary>
        public void SetMessageDimensions(int height)
        {
            var rtasks = new RelativeLayout.LayoutParams(
                                         LayoutParams.MatchParent, height);
            rtasks.AddRule(LayoutRules.AlignParentBottom);
            MessageTextViewLayout.LayoutParameters = rtasks;
        }

        /// <summary>
        /// The Block, Button and Timeout states each show the overlay with their own string
        /// resource; Disabled hides it with Gone so it takes no layout space.
        /// </summary>
        private void InvalidateState()
        {
            switch (MyState)
            {
                case LoadingOverlayState.Block:
                    Visibility = ViewStates.Visible;
                    MessageTextView.Text =
                        Resources.GetString(Resource.String.loading_overlay_loading);
                    break;
                case LoadingOverlayState.Button:
                    Visibility = ViewStates.Visible;
                    MessageTextView.Text =
                        Resources.GetString(Resource.String.loading_overlay_button);
                    break;
                case LoadingOverlayState.Disabled:
                    Visibility = ViewStates.Gone;
                    break;
                case LoadingOverlayState.Timeout:
                    Visibility = ViewStates.Visible;
                    MessageTextView.Text =
                        Resources.GetString(Resource.String.loading_overlay_timeout);
                    break;
                // Any other value changes neither visibility nor text.
                default:
                    break;
            }
        }

        /// <summary>
        /// Block and unlisted states return true, which consumes every touch so views underneath
        /// get none. Button defers to RelativeLayout's own handling, and Disabled returns false so
        /// touches pass through to views below.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            switch (MyState)
            {
                case LoadingOverlayState.Block:
                    return true;
                case LoadingOverlayState.Button:
                    return base.OnTouchEvent(e);
                case LoadingOverlayState.Disabled:
                    return false;
                default:
                    return true;
            }
        }
    }
}
