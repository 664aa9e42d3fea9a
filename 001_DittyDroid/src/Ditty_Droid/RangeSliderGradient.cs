/*
 * Shows a bar 10dp tall and 100px wide by default, whose background is a rectangle filled by the
 * standard left-to-right gradient shader from AndroidUITools.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Ditty.Common.Enums;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;

namespace Ditty_Droid
{
    public class RangeSliderGradient : View
    {

        private readonly ShapeDrawable bar;
        private readonly GradientViewShader shaderFactory;


        public RangeSliderGradient(Context context) : base(context)
        {
            shaderFactory = AndroidUITools.GetStandardGradient(GradientDirection.LeftToRight);
            bar = new ShapeDrawable(new RectShape());

            bar.SetShaderFactory(shaderFactory);

            this.Background = bar;


            LayoutParameters = new ViewGroup.LayoutParams(100, AndroidUtils.ConvertDpToPixels(10));

        }


    }
}
