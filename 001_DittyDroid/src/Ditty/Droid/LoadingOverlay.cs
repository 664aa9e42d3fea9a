/*
 * A full-size overlay that inflates its own layout and sets its visibility and message text from a
 * LoadingOverlayState. Setting MyState updates the view at once. The same state decides in
 * OnTouchEvent whether touches are swallowed, handed to the base layout or left unhandled. Child
 * views are looked up on first access and cached, so the inflate in Initialize has to have run
 * before either accessor is used.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using Ditty.Common.Enums;

namespace Ditty.Droid
{
    public class LoadingOverlay : RelativeLayout
    {
        private LoadingOverlayState myState;
        public LoadingOverlayState MyState
        {
            get { return myState; }
            set
            {
                myState = value;
                this.InvalidateState();
            }
        }
        private RelativeLayout messageTextViewLayout;
        public RelativeLayout MessageTextViewLayout
        {
            get { return messageTextViewLayout ?? (messageTextViewLayout = FindViewById<RelativeLayout>(Resource.Id.message_text_view_layout)); }
        }
        private TextView messageTextView;
        public TextView MessageTextView
        {
            get { return messageTextView ?? (messageTextView = FindViewById<TextView>(Resource.Id.text_view)); }
        }
        private int sizeOfOpenGlView;
        private int heightOfToolbar;
        public LoadingOverlay(Context context) : base(context)
        {
            this.Initialize();
        }

        public LoadingOverlay(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.Initialize();
        }

        public LoadingOverlay(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            View.Inflate(Context, Resource.Layout.fragment_loading_view, this);
        }


        /// <summary>
        /// The height is in pixels. The new parameters make the message area full width and pin it
        /// to the bottom of the overlay, and they replace whatever rules the layout file gave it.
        /// </summary>
        public void SetMessageDimensions(int height)
        {
            var layout = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, height);
            layout.AddRule(LayoutRules.AlignParentBottom);
            this.MessageTextViewLayout.LayoutParameters = layout;
        }

        /// <summary>
        /// Disabled only hides the overlay and leaves the last message text in place. A state not
        /// listed here leaves the view unchanged.
        /// </summary>
        private void InvalidateState()
        {
            switch (MyState)
            {
                case LoadingOverlayState.Block:
                    this.Visibility = ViewStates.Visible;
                    this.MessageTextView.Text = Resources.GetString(Resource.String.loading);
                    break;
                case LoadingOverlayState.Button:
                    this.Visibility = ViewStates.Visible;
                    this.MessageTextView.Text = Resources.GetString(Resource.String.pressingButton);
                    break;
                case LoadingOverlayState.Disabled:
                    this.Visibility = ViewStates.Gone;
                    break;
                case LoadingOverlayState.Timeout:
                    this.Visibility = ViewStates.Visible;
                    this.MessageTextView.Text = Resources.GetString(Resource.String.timeout);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Block, and any state not listed (Timeout included), returns true, so touches never reach
        /// views underneath. Button defers to RelativeLayout's normal handling. Disabled returns
        /// false, so the touch passes on.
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
