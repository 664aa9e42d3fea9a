/*
 * Ten lower-case screen-name constants. Most values are the constant name with the underscores
 * dropped, but a few are not.
 */
namespace Ditty.Common
{
    public static class NotificationScreenNames
    {
        public const string MAIN_FEED = "mainfeed";
        public const string SONG_HOME = "songhome";
        /// <summary>
        /// These values drop the SONG prefix, so matching has to use the string and not the name.
        /// </summary>
        public const string SONG_CATEGORY = "category";
        public const string SONG_BUNDLE = "bundle";
        public const string COMPOSITION = "composition";
        /// <summary>
        /// The value ends with "view", which the constant name does not have.
        /// </summary>
        public const string SINGLE_DITTY = "singledittyview";
        public const string USER_PROFILE = "userprofile";
        public const string HELPSHIFT = "helpshift";
        public const string ACTIVITY_FEED = "activityfeed";
        public const string IMESSAGE_TUTORIAL = "imessagetutorial";
    }
}
