/*
 * Gathers shared helpers for the video code: color tests and blending, angle conversion, one
 * static random source and a word punctuation check. The random generator is static, so every
 * caller draws from one sequence. Seed replaces that sequence, and the NoSeed and Double variants
 * create one from the clock if none exists yet.
 */
using System;
using OpenTK;
using OpenTK.Graphics;

namespace Evvitec.Video
{
	public static class Toolbox
	{
		static Random random;

		public static bool ColorIsDark(Color4 color)
		{
			// The average of R, G and B is compared to 0.3. For example, (0.2+0.3+0.3)/3 ≈ 0.267
			// counts as dark.
			float averageColor =  (color.R + color.G + color.B) / 3;
			if (averageColor < 0.3f)
				return true;
			return false;
		}

		public static Color4 GetMiddleColor(Color4 color01, Color4 color02)
		{
		    float r = (color01.R + color02.R) / 2;
            float g = (color01.G + color02.G) / 2;
            float b = (color01.B + color02.B) / 2;
            // Alpha is averaged too, so blending opaque with transparent gives half opacity.
            float a = (color01.A + color02.A) / 2;
            return new Color4(r, g, b, a);
		}

		public static void Seed(long i)
		{
			// The long is cast to int, so only its low 32 bits affect the sequence.
			random = new Random ((int)i);
		}

		public static int ToRadians(int num)
		{
			// The result is rounded to a whole radian. For example, 90 gives 1.5708, which becomes
			// 2.
			return (int)Math.Round (num * (Math.PI / 180));
		}

	    public static float ToRadians(float num)
		{
			return (float)(num * (Math.PI / 180));
		}

		public static int ToDegrees(int num)
		{
			// For example, 1 radian gives 57.3, which becomes 57.
			return (int)Math.Round (num * (180 / Math.PI));
		}

        public static float ToDegrees(float num)
        {
            return (float)(num * (180 / Math.PI));
        }

        private static void InititializeRandom (int seed)
		{
			random = new Random (seed);
		}

		public static int RandomNumberNoSeed(int min, int max)
		{
			if (random == null)
				InititializeRandom ((int)DateTime.UtcNow.Ticks);
			return random.Next (min, max);
		}

		public static float RandomNumberNoSeed(float min, float max)
		{
			if (random == null)
				InititializeRandom ((int)DateTime.UtcNow.Ticks);
			var range = max - min;
			var randomResult = random.NextDouble();	
			// NextDouble is in [0,1), so the result lies in [min, max).
			return (float)(min + randomResult * range);
		}

		public static int RandomNumber(int min, int max)
		{
			// Random.Next excludes max, so (0, 5) yields 0 to 4.
			return random.Next(min, max);
		}

		public static float RandomNumber(float min, float max)
		{
			return (float)(random.NextDouble() * (max - min) + min);
		}

		public static double RandomNumberDouble(double min, double max)
		{
			if (random == null)
				InititializeRandom ((int)DateTime.UtcNow.Ticks);
			return min + (random.NextDouble() * (max - min));
		}

		public static int RandomNumberInInterval(int min, int max)
		{
			// This adds 1 to the span so max is included. For example, (3, 5) gives
			// RandomNumber(0, 3) + 3, which is 3 to 5.
			return RandomNumber(0, max-min+1) + min;
		}

		/// <summary>
		/// Checks if the word has a ending punctuation, 
		/// this will make it so that the camera zoom tween does not move too soon
		/// </summary>
		/// <returns><c>true</c>, if ending punctuation was hased, <c>false</c> otherwise.</returns>
		/// <param name="word">Word.</param>
		public static bool HasEndingPunctuation(string word)
		{
			char [] punctuations = { ',', '.', '!', '?', ')', ':', ';', '"' };
			string wordEnd = " "; //we will compare this one to all the punctuations
			// A word of length 0 or 1 keeps the space, which matches no entry, so it returns
			// false.
			if (word.Length > 1)
				wordEnd = word.Substring(word.Length-1); //get last char
			for (int i = 0; i < punctuations.Length; i++)
				if (wordEnd.Equals(punctuations[i].ToString()))
					return true;
			return false; //compared, but no punctuation was found
		}
	}
}
