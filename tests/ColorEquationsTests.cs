/*
 * Checks ColorEquations' hex parsing and its complement. Each channel byte maps to byte / 255, so
 * FF8000 gives (1, 128/255, 0), always with alpha 1.
 */
using System;
using Evvitec.Video;
using OpenTK.Graphics;
using Xunit;

namespace DittyDroid.Tests
{
	// The enhance screen colours each Ditty from the hex colours of its mood.
	public class ColorEquationsTests
	{
		[Fact]
		public void HexConvertReadsRgbWithOrWithoutHash()
		{
			var color = ColorEquations.HexConvert("#FF8000");
			Assert.Equal(new Color4(1f, 128 / 255f, 0f, 1f), color);
			Assert.Equal(color, ColorEquations.HexConvert("FF8000"));
			Assert.Equal(new Color4(1f, 1f, 1f, 1f), ColorEquations.HexConvert(null));
			// A three-digit shorthand is refused; Assert.Throws needs exactly Exception, not a
			// subclass of it.
			Assert.Throws<Exception>(() => ColorEquations.HexConvert("#FFF"));
		}

		[Fact]
		public void ComplementaryTurnsTheHueHalfway()
		{
			var cyan = ColorEquations.ColorComplementary(new Color4(1f, 0f, 0f, 1f));
			Assert.Equal(new Color4(0f, 1f, 1f, 1f), cyan);
		}
	}
}
