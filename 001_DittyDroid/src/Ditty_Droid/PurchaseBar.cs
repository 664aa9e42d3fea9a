/*
 * Collapsible purchase bar holding a two-step buy button for the session's current song. Setting
 * PurchaseBarEnabled resizes the bar through its layout params. The button's click handler
 * switches between showing the price and confirming a purchase.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;

using Ditty.Common.Enums;

namespace Ditty_Droid
{
    public class PurchaseBar : RelativeLayout
    {
        public PurchaseBar(Context context) : base(context)
        {
            Initialize();
        }

        public PurchaseBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public PurchaseBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        bool purchaseBarEnabled;
        public bool PurchaseBarEnabled
        {
            get { return purchaseBarEnabled; }
            // Every assignment applies the height again, even when the value has not changed;
            // LayoutParameters must already exist, for example once the view is inside a parent.
            set
            {
                purchaseBarEnabled = value;
                TogglePurchaseBar(purchaseBarEnabled);
            }
        }

        PurchaseButton myPurchaseButton;
        public PurchaseButton MyPurchaseButton
        {
            get { return myPurchaseButton ?? (myPurchaseButton = this.FindViewById<PurchaseButton>(Resource.Id.bundle_bottom_sheet_price_btn)); }
        }

        void Initialize()
        {
            Inflate(Application.Context, Resource.Layout.view_composition_purchase_bar, this);

            // A tap in Price moves the button to Buy. A tap in Buy calls BuyProduct on the current
            // song and goes back to Price. Any other state is left as it is.
            MyPurchaseButton.Click += delegate
            {
                // First click changes the text, second click attempts to buy
                switch (MyPurchaseButton.MyState)
                {
                    case PurchaseButtonState.Price:
                        MyPurchaseButton.MyState = PurchaseButtonState.Buy;
                        break;
                    case PurchaseButtonState.Buy:
                        Ditty.Common.DittySession.Instance.CurrentSong.BuyProduct();
                        MyPurchaseButton.MyState = PurchaseButtonState.Price;
                        break;
                }
            };
        }

        void TogglePurchaseBar(bool enabled)
        {
            ViewGroup.LayoutParams layoutParams = this.LayoutParameters;
            
            // WrapContent lets the bar size itself to its content, while a height of 0 hides it
            // but keeps it in the layout.
            if (enabled)
                layoutParams.Height = ViewGroup.LayoutParams.WrapContent;
            else
                layoutParams.Height = 0;

            this.LayoutParameters = layoutParams;
            this.Invalidate();
        }
    }
}
