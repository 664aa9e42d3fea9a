using System.Collections.Generic;

using Android.App;
using Android.Graphics;

namespace Ditty_Droid
{
    /// <summary>
    /// The app font (Montserrat) in its weights, loaded once from the assets.
    /// </summary>
    public static class DittyFonts
    {
        const string FontPathFormat = "fonts/Montserrat-{0}.ttf";

        static readonly Dictionary<string, Typeface> fonts = new Dictionary<string, Typeface>();
        static readonly object fontsLock = new object();

        public static Typeface Regular => GetFont(AndroidUtils.AppFontParamater.Regular);

        public static Typeface Medium => GetFont(AndroidUtils.AppFontParamater.Medium);

        public static Typeface Bold => GetFont(AndroidUtils.AppFontParamater.Bold);

        /// <summary>
        /// Gets the app font of the given weight ("Regular", "Medium", "Bold", "Black"); Regular when none is given.
        /// </summary>
        public static Typeface GetFont(string fontName)
        {
            if (string.IsNullOrEmpty(fontName))
            {
                fontName = AndroidUtils.AppFontParamater.Regular;
            }

            lock (fontsLock)
            {
                Typeface font;
                if (!fonts.TryGetValue(fontName, out font))
                {
                    font = Typeface.CreateFromAsset(Application.Context.Assets, string.Format(FontPathFormat, fontName));
                    fonts[fontName] = font;
                }
                return font;
            }
        }
    }
}
