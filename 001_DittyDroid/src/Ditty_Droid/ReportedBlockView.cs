/*
 * RelativeLayout that inflates the reported-user banner layout into itself whichever constructor
 * runs, and adds no behaviour of its own.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;
using FFImageLoading.Views;
using Android.Views.Animations;

namespace Ditty_Droid
{
    public class ReportedBlockView : RelativeLayout
    {
        public ReportedBlockView(Context context) : base(context) { Initialize(); } 
        public ReportedBlockView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); } 
        public ReportedBlockView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); } 

        void Initialize()
        {
            Inflate(Context, Resource.Layout.view_reported_user_banner, this);
        }
    }
}
