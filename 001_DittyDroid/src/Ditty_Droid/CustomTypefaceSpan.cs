/*
 * A text span that sets a given Typeface object on the paint for both measuring and drawing, so a
 * span can use a font loaded as an object rather than only one named by family.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;

namespace Ditty_Droid
{
	public class CustomTypefaceSpan : TypefaceSpan
	{
		Typeface newType;

		public CustomTypefaceSpan(string family, Typeface type) : base(family)
		{
			newType = type;
		}

		public override void UpdateDrawState(TextPaint ds)
		{
			// The base call runs first so the custom typeface overwrites whatever the base span
			// applied.
			base.UpdateDrawState(ds);
			ApplyCustomTypeFace(ds, newType);
		}

		public override void UpdateMeasureState(TextPaint paint)
		{
			base.UpdateMeasureState(paint);
			ApplyCustomTypeFace(paint, newType);
		}

		private static void ApplyCustomTypeFace(Paint paint, Typeface tf)
		{
			paint.SetTypeface(tf);
		}
	}
}
