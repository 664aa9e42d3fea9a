/*
 * A button used as an overlay that handles touches only while EnableOverlay is true.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty_Droid
{
    public class TouchCancelOverlay : Button
    {
        public TouchCancelOverlay(Context context) : base(context)
        {
            Initialize();
        }

        public TouchCancelOverlay(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public TouchCancelOverlay(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// False by default, so a new overlay lets touches pass.
        /// </summary>
        bool enableOverlay;
        public bool EnableOverlay
        {
            get => enableOverlay;
            set => enableOverlay = value;
        }

        void Initialize()
        {
            
        }

		/// <summary>
		/// Returning false leaves the touch unhandled so it goes on to views beneath; when enabled,
		/// the Button's own handling processes it.
		/// </summary>
		public override bool OnTouchEvent(MotionEvent e)
        {
            if (EnableOverlay)
            {
                return base.OnTouchEvent(e);
            }

			return false;
        }
    }
}
