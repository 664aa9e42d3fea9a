/*
 * An overlay that inflates its layout into itself from every constructor and exposes that layout's
 * confirm button, found by id on first access and then cached.
 */
using Android.Content;
using Android.Print;
using Android.Views;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Ditty.Common;

namespace Ditty_Droid
{
    public class EnhanceCleanSpeakOverlay : RelativeLayout
    {
		

        Button buttonConfirm;

        public EnhanceCleanSpeakOverlay(Context context) : base(context)
        {
            Initialize();
        }

		public EnhanceCleanSpeakOverlay(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public EnhanceCleanSpeakOverlay(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}


        public Button ButtonConfirm {
            get
            {
                if (buttonConfirm == null)
                {
                    // If the id is absent the field stays null, so the lookup runs again on the
                    // next access.
                    buttonConfirm = FindViewById<Button>(Resource.Id.enhance_cleanspeak_overlay_button_confirm);
                }

                return buttonConfirm;
            }
        }

		void Initialize()
		{
            // Passing this as the root attaches the inflated views directly to the overlay.
            View.Inflate(Context, Resource.Layout.enhance_cleanspeak_overlay, this);
		}
    }
}
