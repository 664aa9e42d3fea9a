/*
 * Bottom-sheet view that inflates its layout into itself from every constructor and exposes the
 * purchase button and text view inside it. Each property looks up its child view by id on first
 * access and caches the result for later calls.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty_Droid
{
    public class BundleBottomSheet : RelativeLayout
    {
        public BundleBottomSheet(Context context) : base(context)
        {
            Initialize();
        }

        public BundleBottomSheet(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public BundleBottomSheet(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        PurchaseButton purchaseButton;
        public PurchaseButton PurchaseButton
        {
            // If the id is missing, FindViewById gives null, and because of the ?? the lookup is
            // tried again on the next access.
            get { return purchaseButton ?? (purchaseButton = this.FindViewById<PurchaseButton>(Resource.Id.bundle_bottom_sheet_price_btn)); }
        }

        TextView sheetTextView;
        public TextView SheetTextView
        {
            get { return sheetTextView ?? (sheetTextView = this.FindViewById<TextView>(Resource.Id.bundle_bottom_sheet_tv)); }
        }

        void Initialize()
        {
            Inflate(Application.Context, Resource.Layout.view_bundle_bottom_sheet, this);
        }
    }
}
