/*
 * Inflates the player meta layout into a relative layout, runs a two-tap purchase flow on its
 * purchase button, and collapses or expands itself by changing its layout height. The first tap
 * moves the button from its price state to its buy state; the second buys the session's current
 * song and puts the button back to price. Setting PurchaseBarEnabled stores the flag and resizes
 * the bar at once.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Ditty.Common;
using Ditty.Common.Enums;

namespace Ditty.Droid
{
	public class PurchaseBar : RelativeLayout
	{
		/// <summary>
		/// Only the PurchaseBarEnabled setter writes this, and that setter also resizes the bar.
		/// </summary>
		private bool purchaseBarEnabled;

		public bool PurchaseBarEnabled
		{
			get
			{
				return purchaseBarEnabled;
			}
			set
			{
				purchaseBarEnabled = value;

				TogglePurchaseBar(purchaseBarEnabled);
			}
		}

		private PurchaseButton myPurchaseButton;
		public PurchaseButton MyPurchaseButton
		{
			get
			{
				// Found once and then cached; it must first be read after Inflate, because the
				// lookup searches this view's children.
				if(myPurchaseButton == null)
				{
					myPurchaseButton = FindViewById<PurchaseButton>(Ditty.Droid.Resource.Id.purchaseButton);
				}

				return myPurchaseButton;
			}
		}

		public PurchaseBar(Context context)
			: base(context)
		{
			Initialize();
		}

		public PurchaseBar(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			Initialize();
		}

		public PurchaseBar(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{
			// Must come before the button is read below, or the lookup finds nothing to attach the
			// click handler to.
			Inflate(Application.Context, Resource.Layout.playerMetaLayout, this);

			MyPurchaseButton.Click += (sender, e) =>
				{
					// Button states other than Price and Buy are left unchanged.
					switch(MyPurchaseButton.MyState)
					{
						case PurchaseButtonState.Price:
							{
								MyPurchaseButton.MyState = PurchaseButtonState.Buy;

								break;
							}
						case PurchaseButtonState.Buy:
							{
								DittySession.Instance.CurrentSong.BuyProduct();

								MyPurchaseButton.MyState = PurchaseButtonState.Price;

								break;
							}
					}
				};
		}

		private void TogglePurchaseBar(bool enabled)
		{
			var layoutParams = LayoutParameters;

			if(enabled)
			{
				layoutParams.Height = ViewGroup.LayoutParams.WrapContent;
			}
			else
			{
				// A height of 0 hides the bar but keeps it in its parent; WrapContent gives it
				// back its natural height.
				layoutParams.Height = 0;
			}

			// Assigning the params back triggers a new layout pass; Invalidate asks for a redraw.
			LayoutParameters = layoutParams;

			Invalidate();
		}
	}
}
