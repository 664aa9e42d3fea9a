/*
 * Builds a linear gradient shader sized to the drawable it paints. Init must supply colors and
 * stop locations first; until then Resize returns null.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Ditty.Common.Enums;

namespace Ditty.Droid
{
	public class GradientViewShader : ShapeDrawable.ShaderFactory
	{
		private GradientDirection direction;
		private int[] lgColors;
		private float[] lgLocations;

		public void Init(GradientDirection _direction, int[] colors, float[] locations)
		{
			direction = _direction;
			lgColors = colors;
			lgLocations = locations;
		}

		/// <summary>
		/// Called with the drawable's current size. Top-to-bottom runs down the horizontal center,
		/// and bottom-left-to-top-right runs corner to corner. Any other direction runs left to
		/// right along the vertical center; for example, a 200x100 drawable gives (0,50) to
		/// (200,50). Integer division halves odd sizes, so a width of 201 gives a center x of 100.
		/// </summary>
		public override Shader Resize(int width, int height)
		{
			if (lgColors == null || lgLocations == null) return null;
			switch (direction)
			{
				case GradientDirection.TopToBottom:
					
					return new LinearGradient(width / 2, 0, width / 2, height, lgColors, lgLocations, Shader.TileMode.Clamp);
				case GradientDirection.BottomLeftToTopRight:
					return new LinearGradient(0, height, width, 0, lgColors, lgLocations, Shader.TileMode.Clamp);
                default:
					return new LinearGradient(0, height / 2, width, height / 2, lgColors, lgLocations, Shader.TileMode.Clamp);
			}
		}
	}
}
