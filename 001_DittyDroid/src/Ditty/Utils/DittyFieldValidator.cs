using System.Text;

namespace Ditty.Utils
{
    public static class DittyFieldValidator
    {
        /// <summary>
        /// The text with every character that is not a letter, a digit or an underscore replaced by an underscore.
        /// </summary>
        public static string GetAlphaNumericStringWithUnderscores(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            var result = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                result.Append((c < 128 && char.IsLetterOrDigit(c)) || c == '_' ? c : '_');
            }
            return result.ToString();
        }
    }
}
