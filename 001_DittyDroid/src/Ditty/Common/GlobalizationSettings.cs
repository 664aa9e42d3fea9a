/*
 * Holds the UnsupportedCountryCodes list and the fixed title and message text that tell the user a
 * language is not supported.
 */
using System.Collections.Generic;

namespace Ditty.Common
{
    public class GlobalizationSettings
    {
        public static List<string> UnsupportedCountryCodes = new List<string>() { "th", "ar" };

        public const string UnsupportedTitle = "Language Not Supported";
        public const string UnsupportedMessage = "Sorry, this language is not yet supported. Please switch to an english keyboard to make a ditty.";
    }
}
