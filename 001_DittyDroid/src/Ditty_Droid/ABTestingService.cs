/*
 * Reads A/B test values from LeanplumService variables and converts them for callers: plain text,
 * a boolean parsed from its string form, and an EnhanceTabs choice mapped from a tab name.
 */
using System;

using Android.Content;
using Android.Preferences;

using Ditty.Common;

namespace Ditty_Droid
{
    public class ABTestingService : IABTesting
    {
        public ABTestingService()
        {

        }

        public string GetSuggestedText()
        {
            return LeanplumService.suggestedText.StringValue();
        }

        public bool GetShowSkipValue()
        {
            // Convert.ToBoolean accepts "true" or "false" in any letter case, returns false for
            // null, and throws FormatException for any other text.
            return Convert.ToBoolean(LeanplumService.ShowSkipText.StringValue());
        }

        public EnhanceTabs GetEnhanceTabAB()
        {
            // The value is lowercased so "Library" or "CAMERA" still match; any unknown name falls
            // back to GifTab, the same as "gifs".
            var enhanceTabAB = LeanplumService.EnhanceTabAB.StringValue().ToLower();

            switch (enhanceTabAB)
            {
                case "gifs":
                    return EnhanceTabs.GifTab;

                case "library":
                    return EnhanceTabs.LibraryTab;

                case "camera":
                    return EnhanceTabs.CameraTab;

                default:
                    return EnhanceTabs.GifTab;
            }
        }

        public void SetVariableChangedHandler(EventHandler handler)
        {

        }
    }
}
