/*
 * Builds two parallel palettes from hex strings: each background color is the parsed hex, and the
 * accent at the same index is its hue complement, so both arrays match the input length.
 */
using OpenTK.Graphics;

namespace Evvitec.Video
{
	public class DittyColors
	{
		public readonly static Color4 TextWhite = new Color4(240, 255, 240, 255);
		public readonly static Color4 TextBlack = new Color4(0,3, 20, 255);

		public Color4[] BackgroundColors { get; private set; }
		public Color4[] AccentColors { get; private set; }

		public DittyColors(string[] palette)
		{
			BackgroundColors = new Color4[palette.Length];
			AccentColors = new Color4[palette.Length];

			for (int i = 0; i < palette.Length; i++)
			{
				BackgroundColors[i] = ColorEquations.HexConvert(palette[i]);
				AccentColors[i] = ColorEquations.ColorComplementary(ColorEquations.HexConvert(palette[i]));
			}
		}
	}
}
