/*
 * Supplies a linear gradient for a ShapeDrawable, rebuilt to the drawable's size on each Resize
 * call from the colors, stops and direction given to Init.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using RectF = Android.Graphics.RectF;
using Paint = Android.Graphics.Paint;
using Canvas = Android.Graphics.Canvas;
using Android.Graphics;
using Android.Graphics.Drawables;
using Ditty.Common.Enums;

namespace Ditty_Droid
{
	public class GradientViewShader : ShapeDrawable.ShaderFactory
	{
		private GradientDirection direction;
		private int[] lgColors;
		private float[] lgLocations;

		public GradientViewShader ()
		{
		}

		public void Init(GradientDirection _direction, int[] colors, float[] locations) {
			direction = _direction;
			lgColors = colors;
			lgLocations = locations;
		}

		public override Shader Resize (int width, int height)
		{
			// Without Init there are no colors, so no shader is returned.
			if (lgColors == null || lgLocations == null) {
				return null;
			}

			Shader linearGradient;

			// TopToBottom runs down the middle, BottomLeftToTopRight runs corner to corner, and
			// any other direction runs left to right across the middle. At 200x100, TopToBottom
			// goes from (100, 0) to (100, 100), and Clamp repeats the end colors past the stops.
			switch (direction) {
			case GradientDirection.TopToBottom:
				linearGradient = new Android.Graphics.LinearGradient (width / 2, 0, width / 2, height, lgColors, lgLocations, Android.Graphics.Shader.TileMode.Clamp);
				break;
			case GradientDirection.BottomLeftToTopRight:
				linearGradient = new Android.Graphics.LinearGradient (0, height, width, 0, lgColors, lgLocations, Android.Graphics.Shader.TileMode.Clamp);
				break;
			default:
				linearGradient = new Android.Graphics.LinearGradient (0, height / 2, width, height / 2, lgColors, lgLocations, Android.Graphics.Shader.TileMode.Clamp);
				break;
			}

			return linearGradient;
		}
	}
}
