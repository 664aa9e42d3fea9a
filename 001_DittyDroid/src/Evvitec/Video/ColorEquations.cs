/*
 * Derives color harmonies from one Color4: it is converted to System.Drawing.Color, then to hue,
 * saturation and value, the hue is rotated by fixed or given degrees, and the result is converted
 * back. Every public harmony method follows that path through the private converters, keeping the
 * base's saturation and value; array results hold the base itself unchanged at index 0. HexConvert
 * separately parses six-digit hex strings into opaque Color4 values.
 */
using System;
using System.Drawing;
using System.Globalization;
using OpenTK.Graphics;

namespace Evvitec.Video
{
	public static class ColorEquations
    {
        /// <summary>
        /// Hue comes from Color.GetHue in degrees 0–360, saturation is 1 - min/max of the channels
        /// and value is max/255, so RGB (255, 128, 0) gives saturation 1, value 1 and a hue of
        /// about 30.
        /// </summary>
        private static void ColorToHSV(Color color, out double hue, out double saturation, out double value)
		{
			// max and min in RGB
			var max = Math.Max(color.R, Math.Max(color.G, color.B));
			var min = Math.Min(color.R, Math.Min(color.G, color.B));

			hue = color.GetHue();
			// Black has max 0, so saturation is set to 0 instead of dividing by zero.
			saturation = ((max == 0) ? 0 : 1d - (1d * min / max));
			value = max / 255d;
		}

        private static Color ColorFromColor4(Color4 color4)
		{
			// Scales 0–1 floats to 0–255 integers with Convert rounding; alpha is dropped, so the
			// result is opaque.
			return Color.FromArgb(Convert.ToInt32(color4.R * 255), Convert.ToInt32(color4.G * 255), Convert.ToInt32(color4.B * 255));
		}

        private static Color4 Color4FromColor(Color color)
		{
			// Alpha is always 1, so any translucency in an input color is lost through every
			// harmony method.
			return new Color4(Convert.ToSingle(color.R) / 255, Convert.ToSingle(color.G) / 255, Convert.ToSingle(color.B) / 255, 1f);
		}

        private static Color ColorFromHSV(double hue, double saturation, double value)
		{
			// hi picks one of six 60-degree sectors and f is the position inside it: hue 150 gives
			// hi 2 and f 0.5, which returns (p, v, t). Modulo 6 folds a hue of exactly 360 back
			// into sector 0.
			var hi = Convert.ToInt32(Math.Floor(hue / 60)) % 6;
			var f = hue / 60 - Math.Floor(hue / 60);

			value = value * 255;
			var v = Convert.ToInt32(value);
			var p = Convert.ToInt32(value * (1 - saturation));
			var q = Convert.ToInt32(value * (1 - f * saturation));
			var t = Convert.ToInt32(value * (1 - (1 - f) * saturation));

			if (hi == 0)
                return Color.FromArgb(255, v, t, p);
			else if (hi == 1)
                return Color.FromArgb(255, q, v, p);
            else if (hi == 2)
				return Color.FromArgb(255, p, v, t);
			else if (hi == 3)
				return Color.FromArgb(255, p, q, v);
			else if (hi == 4)
				return Color.FromArgb(255, t, p, v);
			else
				return Color.FromArgb(255, v, p, q);
        }

        /// <summary>
        /// Null yields opaque white, and a leading '#' is stripped; any other length than six
        /// throws, and non-hex characters throw from int.Parse. "#FF8000" gives R 1, G about 0.502
        /// and B 0.
        /// </summary>
        public static Color4 HexConvert(string hex)
        {
            if (hex == null)
                return new Color4(1f, 1f, 1f, 1f);
            
            //removing the # in case it is there...
            if (hex.StartsWith("#", StringComparison.Ordinal))
                hex = hex.Substring(1);
            
            if (hex.Length != 6) 
                throw new Exception("Color not valid");

            return new Color4()
            {
                R = int.Parse(hex.Substring(0, 2), NumberStyles.HexNumber) / 255.0f,
                G = int.Parse(hex.Substring(2, 2), NumberStyles.HexNumber) / 255.0f,
                B = int.Parse(hex.Substring(4, 2), NumberStyles.HexNumber) / 255.0f,
                A = 1.0f
            };
        }

        public static Color4[] ColorTriad(Color4 baseColor)
		{
			double hue, saturation, value;

			var color = ColorFromColor4(baseColor);

			ColorToHSV(color, out hue, out saturation, out value);

			var resultColors = new[] { baseColor, new Color4(), new Color4() };

			// Rotates by 120 twice, each step starting from the previous result: hue 300 becomes
			// 60 and then 180.
			var tempHue = hue + 120;
            
            if (tempHue > 360)
				tempHue -= 360;

			hue = tempHue;
            color = ColorFromHSV(hue, saturation, value);
			resultColors[1] = Color4FromColor(color);

			tempHue = hue + 120;
            if (tempHue > 360)
				tempHue -= 360;

			hue = tempHue;
            color = ColorFromHSV(hue, saturation, value);
			resultColors[2] =  Color4FromColor(color);

            return resultColors;
		}

		public static Color4[] ColorAnalogous(Color4 baseColor, double hueOffset = 10)
		{
			double hue, saturation, value;

			var color = ColorFromColor4(baseColor);

			ColorToHSV(color, out hue, out saturation, out value);

			var resultColors = new Color4[3];
			resultColors[0] = baseColor;

            // The offset accumulates, so base hue 30 with offset 10 yields 40 and then 50.
            for (var i = 1; i < 3; i++)
			{
				var tempHue = hue + hueOffset;
                if (tempHue > 360)
					tempHue -= 360;

				hue = tempHue;
                color = ColorFromHSV(hue, saturation, value);
				resultColors[i] = Color4FromColor(color);

			}
			return resultColors;
		}

		public static Color4 ColorComplementary(Color4 baseColor)
		{
			double hue, saturation, value;

			var color = ColorFromColor4(baseColor);

			ColorToHSV(color, out hue, out saturation, out value);


			// Hue 30 gives 210, and 300 gives 120 after wrapping.
			var complementTempHue = hue + 180;

            if (complementTempHue > 360)
				complementTempHue -= 360;

			hue = complementTempHue;

			var complementaryColor = ColorFromHSV(hue, saturation, value);

			return Color4FromColor(complementaryColor);
		}

		public static Color4[] ColorSplitComplementary(Color4 baseColor, double hueOffset = 10)
		{
			double hue, saturation, value;

			var color = ColorFromColor4(baseColor);

			ColorToHSV(color, out hue, out saturation, out value);

			var resultColors = new[] { baseColor, new Color4(), new Color4() };

			// The first color sits hueOffset before the complement and the second hueOffset after
			// it: hue 30 with offset 10 gives 200 and 220.
			var tempHue = hue + 180;
            
            tempHue -= hueOffset;

            if (tempHue > 360)
				tempHue -= 360;
            if (tempHue < 0)
                tempHue += 360;

			hue = tempHue;
            color = ColorFromHSV(hue, saturation, value);
			resultColors[1] = Color4FromColor(color);

			tempHue = hue + hueOffset * 2;
            if (tempHue > 360)
				tempHue -= 360;

			hue = tempHue;
            color = ColorFromHSV(hue, saturation, value);
			resultColors[2] = Color4FromColor(color);

			return resultColors;
		}

		public static Color4[] ColorHueArray(Color4 baseColor, int amountOfColors, double hueOffset = 10)
		{
			double hue, saturation, value;

			var color = ColorFromColor4(baseColor);

			ColorToHSV(color, out hue, out saturation, out value);

			// amountOfColors must be at least 1, since index 0 is always written; each further
			// entry adds hueOffset to the previous hue, wrapping within 0–360 in both directions.
			var resultColors = new Color4[amountOfColors];
			resultColors[0] = baseColor;

            for (var i = 1; i < amountOfColors; i++)
			{
				var tempHue = hue + hueOffset;
                if (tempHue > 360)
					tempHue -= 360;
                if (tempHue < 0)
                    tempHue += 360;

				hue = tempHue;
                color = ColorFromHSV(hue, saturation, value);
				resultColors[i] = Color4FromColor(color);

			}
			return resultColors;
		}

		public static Color4 ShiftColor(Color4 baseColor, double hueOffset = 10)
		{
			double hue, saturation, value;

			var color = ColorFromColor4(baseColor);

			ColorToHSV(color, out hue, out saturation, out value);

			// Wraps below 0 as well, so an offset of -40 from hue 20 gives 340.
			var complementTempHue = hue + hueOffset;

            if (complementTempHue > 360)
				complementTempHue -= 360;

            if (complementTempHue < 0)
                complementTempHue += 360;

			hue = complementTempHue;

			var shiftedColor = ColorFromHSV(hue, saturation, value);

			return Color4FromColor(shiftedColor);
		}
	}
}
