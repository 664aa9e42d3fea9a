using Android.Content;
using Android.Util;
using Android.Widget;

namespace Ditty_Droid
{
    /// <summary>
    /// The front/back camera choice over the Ditty in the record tab.
    /// </summary>
    public class CameraModeSelector : FrameLayout
    {
        public CameraModeSelector(Context context) : base(context)
        {
        }

        public CameraModeSelector(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
