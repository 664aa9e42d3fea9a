namespace Ditty.Utils
{
    public static class FirebaseUtility
    {
        /// <summary>
        /// The longest parameter value Firebase Analytics logs.
        /// </summary>
        const int MaxLength = 100;

        /// <summary>
        /// The text trimmed and cut to what Firebase Analytics accepts; empty for none.
        /// </summary>
        public static string GetFirebaseLogsCompatibleString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            text = text.Trim();
            return text.Length > MaxLength ? text.Substring(0, MaxLength) : text;
        }
    }
}
