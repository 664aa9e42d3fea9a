/*
 * Picks a primary and a secondary font at random from the mood's font lists, adjusts each name for
 * the given language before building the font, and releases both font textures on disposal.
 */
using System;

namespace Evvitec.Video
{
	public class Fonts : IDisposable
	{
		public Font     	    primaryFont;
		public Font      	    secondaryFont;
        public string Language;

		public Fonts(Mood mood, string language)
		{
            Language = language;
            string primaryFontString = mood.primaryFonts[Toolbox.RandomNumber(0, mood.primaryFonts.Length)];
            primaryFontString = Font.FixForLanguage(primaryFontString, language);
			primaryFont = new Font(primaryFontString);

            // The primary-name variable is reused here to hold the secondary font name.
            primaryFontString = mood.secondaryFonts[Toolbox.RandomNumber(0, mood.secondaryFonts.Length)];
            primaryFontString = Font.FixForLanguage(primaryFontString, language);
            secondaryFont = new Font(primaryFontString);
		}

		public void Dispose()
		{
			// A font whose texture is null is neither released nor cleared.
			if (primaryFont != null && primaryFont.mTexture != null)
			{
				primaryFont.mTexture.Release();
			    primaryFont = null;
			}

			if (secondaryFont != null && secondaryFont.mTexture != null)
			{
				secondaryFont.mTexture.Release();
			    secondaryFont = null;
			}
		}
	}
}
