/*
 * A button that shows either the price or a buy label, each with its own background drawable,
 * depending on MyState.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common.Enums;
using PCLStorage;

namespace Ditty_Droid
{
	public class PurchaseButton : Button
	{
        /// <summary>
        /// Read only when the state is applied, so changing it does not update the text until
        /// MyState is set again.
        /// </summary>
        public string Price { get; set; } = "$0.99";

		public PurchaseButton(Context context) : base(context)
        {
            Initialize();
        }

		public PurchaseButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
            Initialize();
		}

		public PurchaseButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
            Initialize();
		}

        PurchaseButtonState myState;
        public PurchaseButtonState MyState
        {
            get => myState;
            // Every assignment reapplies the state, even when the value is unchanged.
            set
            {
                myState = value;
                SetState();
            }
        }

		void Initialize()
		{
		
		}

        void SetState()
        {
            // States other than Price and Buy leave the text and background as they were.
            switch (myState)
            {
                case PurchaseButtonState.Price:
                    Text = Price;
                    SetBackgroundResource(Resource.Drawable.sign_up_fb_btn_normal);
                    break;

                case PurchaseButtonState.Buy:
                    Text = Context.GetString(Resource.String.buy_text);
					SetBackgroundResource(Resource.Drawable.sign_up_fb_btn_pressed);
					break;
            }
        }
    }
}
