/*
 * Applies the app font to a text view as it is built, using the weight named by the first
 * DittyAttrs attribute in the layout and Regular otherwise.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Widget;

namespace Ditty_Droid
{
    /// <summary>
    /// A text view in the app font; the weight comes from the layout's DittyAttrs font attribute (Regular when none).
    /// </summary>
    public class DittyTextView : TextView
    {
        /// <summary>
        /// Kept from the constructor because SetCustomAttrs reads them during construction; attrs
        /// is null when the view is built from code.
        /// </summary>
        private readonly Context context;
        private readonly IAttributeSet attrs;

        private string font = AndroidUtils.AppFontParamater.Regular;

        public DittyTextView(Context context) : base(context)
        {
            this.context = context;
            Initialize();
        }

        public DittyTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            this.attrs = attrs;
            Initialize();
        }

        public DittyTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;
            this.attrs = attrs;
            Initialize();
        }

        private void Initialize()
        {
            SetCustomAttrs();
            AndroidUtils.SetFont(this, font);
        }

        private void SetCustomAttrs()
        {
            if (attrs == null)
            {
                return;
            }

            // With zero for the default style attribute and resource, only layout and theme values
            // count.
            TypedArray a = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.DittyAttrs, 0, 0);
            try
            {
                // GetString returns null when the attribute is unset, so the ?? keeps Regular.
                font = a.GetString(0) ?? font;
            }
            finally
            {
                // Recycled in finally even if reading fails; the array must not be used
                // afterwards.
                a.Recycle();
            }
        }
    }
}
