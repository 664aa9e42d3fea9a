/*
 * Validates typed text on the device before anything reaches the server: the shape of an email,
 * the length and characters of a username, and the length of a display name. Both async methods
 * run ValidateUsername first and turn any local failure into ClaimUserNameStatus.Error, so a
 * malformed username never causes a network call. Only claiming also requires a signed-in session.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.SAL.Social;

namespace Ditty.Utils
{
    /// <summary>
    /// Checks what the user types as email, username and display name, and claims usernames
    /// through the server, which keeps usernames unique.
    /// </summary>
    public static class TextEntryChecker
    {
        public const int MinUsernameLength = 3;
        public const int MaxUsernameLength = 15;
        public const int MinDisplayNameLength = 2;
        public const int MaxDisplayNameLength = 20;

        static readonly Regex EmailRegex = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$", RegexOptions.Compiled);
        /// <summary>
        /// Allows only ASCII letters, digits, underscore and dot; length is checked separately in
        /// ValidateUsername.
        /// </summary>
        static readonly Regex UsernameRegex = new Regex(@"^[A-Za-z0-9_.]+$", RegexOptions.Compiled);

        public static bool IsEmail(string text)
        {
            // The text is trimmed before matching, so leading and trailing spaces are accepted.
            return !string.IsNullOrWhiteSpace(text) && EmailRegex.IsMatch(text.Trim());
        }

        public static TextEntryValidation ValidateUsername(string username)
        {
            // The first failing check wins. Length is measured on the untrimmed text, and any
            // space fails the regex, so " bob" (length 4) returns Fail, not Short.
            if (string.IsNullOrWhiteSpace(username))
            {
                return TextEntryValidation.Empty;
            }
            if (username.Length < MinUsernameLength)
            {
                return TextEntryValidation.Short;
            }
            if (username.Length > MaxUsernameLength)
            {
                return TextEntryValidation.Long;
            }
            if (!UsernameRegex.IsMatch(username))
            {
                return TextEntryValidation.Fail;
            }
            return TextEntryValidation.Success;
        }

        public static TextEntryValidation ValidateDisplayName(string displayName)
        {
            if (string.IsNullOrWhiteSpace(displayName))
            {
                return TextEntryValidation.Empty;
            }

            // Unlike usernames, display names are trimmed before measuring and may hold any
            // characters; "  A  " trims to "A" and returns Short.
            var name = displayName.Trim();
            if (name.Length < MinDisplayNameLength)
            {
                return TextEntryValidation.Short;
            }
            if (name.Length > MaxDisplayNameLength)
            {
                return TextEntryValidation.Long;
            }
            return TextEntryValidation.Success;
        }

        /// <summary>
        /// Whether the username is free, or already the signed in user's: the server holds every claimed username.
        /// </summary>
        public static async Task<ClaimUserNameStatus> CheckUsernameAvailability(string username)
        {
            // A local failure answers Error without asking the server.
            if (ValidateUsername(username) != TextEntryValidation.Success)
            {
                return ClaimUserNameStatus.Error;
            }
            return await SocialService.Instance.CheckUserName(username);
        }

        /// <summary>
        /// Claims the username for the signed in user if it is free.
        /// </summary>
        public static async Task<ClaimUserNameStatus> ClaimUsername(string username)
        {
            if (ValidateUsername(username) != TextEntryValidation.Success)
            {
                return ClaimUserNameStatus.Error;
            }
            // Signed out answers Unknown, which is kept apart from Error, and is checked only
            // after the username has passed locally.
            if (!SessionManager.Instance.IsLoggedIn)
            {
                return ClaimUserNameStatus.Unknown;
            }
            return await SocialService.Instance.ClaimUserName(username);
        }
    }
}
