using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Ditty.Common.Enums;
using Ditty.DAL;

namespace Ditty.Utils
{
    /// <summary>
    /// Checks what the user types as email, username and display name, and claims usernames.
    /// A username is claimed by a document in the social database, named after the username,
    /// that holds the account owning it.
    /// </summary>
    public static class TextEntryChecker
    {
        public const int MinUsernameLength = 3;
        public const int MaxUsernameLength = 15;
        public const int MinDisplayNameLength = 2;
        public const int MaxDisplayNameLength = 20;

        const string UsernameDocumentPrefix = "username_";
        const string AccountIdKey = "accountId";
        const string UserNameKey = "userName";

        static readonly Regex EmailRegex = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$", RegexOptions.Compiled);
        static readonly Regex UsernameRegex = new Regex(@"^[A-Za-z0-9_.]+$", RegexOptions.Compiled);

        public static bool IsEmail(string text)
        {
            return !string.IsNullOrWhiteSpace(text) && EmailRegex.IsMatch(text.Trim());
        }

        public static TextEntryValidation ValidateUsername(string username)
        {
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
        /// Whether the username is free, or already the signed in user's.
        /// </summary>
        public static Task<ClaimUserNameStatus> CheckUsernameAvailability(string username)
        {
            return Task.Run(() => GetUsernameStatus(username));
        }

        /// <summary>
        /// Claims the username for the signed in user if it is free.
        /// </summary>
        public static Task<ClaimUserNameStatus> ClaimUsername(string username)
        {
            return Task.Run(() =>
            {
                var status = GetUsernameStatus(username);
                if (status != ClaimUserNameStatus.Success)
                {
                    return status;
                }

                try
                {
                    var claim = new Dictionary<string, object>
                    {
                        { AccountIdKey, SessionManager.Instance.UserSession.AccountId },
                        { UserNameKey, username }
                    };
                    DataAccess.Instance.CbManager.UpdateDocument(UsernameDocumentId(username), claim, DatabaseType.Social);
                }
                catch (Exception)
                {
                    return ClaimUserNameStatus.Error;
                }
                return ClaimUserNameStatus.Success;
            });
        }

        static ClaimUserNameStatus GetUsernameStatus(string username)
        {
            if (ValidateUsername(username) != TextEntryValidation.Success)
            {
                return ClaimUserNameStatus.Error;
            }

            if (!DataAccess.Instance.SocialDbReady || SessionManager.Instance.UserSession == null)
            {
                return ClaimUserNameStatus.Unknown;
            }

            try
            {
                var doc = DataAccess.Instance.CbManager.GetExistingDocument(UsernameDocumentId(username), DatabaseType.Social);
                if (doc == null || doc.Properties == null || !doc.Properties.ContainsKey(AccountIdKey))
                {
                    return ClaimUserNameStatus.Success;
                }

                var owner = doc.Properties[AccountIdKey]?.ToString();
                return owner == SessionManager.Instance.UserSession.AccountId ? ClaimUserNameStatus.Success : ClaimUserNameStatus.Taken;
            }
            catch (Exception)
            {
                return ClaimUserNameStatus.Error;
            }
        }

        // Usernames are unique whatever their case.
        static string UsernameDocumentId(string username)
        {
            return UsernameDocumentPrefix + username.ToLowerInvariant();
        }
    }
}
