/*
 * Sets up a dialog holding the share-caption layout, with a lazily found FrameLayout that holds
 * the blurring view.
 */
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.App;
using Android.Support.V4.Widget;
using Android.Views.InputMethods;
using Android.Runtime;
using Android.Views;

namespace Ditty_Droid
{
	public class ShareCaptionDialog : Dialog
	{
		public ShareCaptionDialog(Context context) : base(context)
		{
			Initialize();
		}

        public ShareCaptionDialog(Context context, int themeRedId) : base(context, themeRedId)
		{
			Initialize();
		}

		void Initialize()
		{
            SetContentView(Resource.Layout.ShareCaption);
			// Resizes the window around the soft keyboard and asks for the keyboard to appear when
			// the dialog opens.
			Window.SetSoftInputMode(SoftInput.AdjustResize | SoftInput.StateVisible);
		}

		FrameLayout _blurringViewHolder;
        public FrameLayout BlurringViewHolder
        {
            get
            {
                // SetContentView in Initialize has already run by now, so the lookup works. The
                // view is cached once found.
                return _blurringViewHolder ?? (_blurringViewHolder = FindViewById<FrameLayout>(Resource.Id.scBlurHolder));
            }
        }
	}
}
