using System;
using System.Threading.Tasks;
using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.Firebase;
using Ditty.SAL.Social;

namespace Ditty.Common
{
    /// <summary>
    /// The last step of every way in (sign up, sign in, Facebook, Twitter): opens Ditty's session for the
    /// signed-in auth user, starts the user's session and social database, and writes the new user's profiles.
    /// </summary>
    public static class AccountSignIn
    {
        /// <summary>
        /// Answers whether the account is new (no user name yet), or null when the user name is taken.
        /// </summary>
        public static async Task<bool?> StartSession(FirebaseAuthLink auth, LoginType loginType, string userName = null)
        {
            var session = await SocialService.Instance.CreateSession(auth.FirebaseToken, loginType, userName);
            if (session == null)
            {
                return null;
            }

            var accountId = (string)session["account"];
            SessionManager.Instance.CreateUserSession(accountId, (string)session["sessionId"], loginType);

            var publicProfile = AccountManager.Instance.PublicProfile;
            var privateProfile = AccountManager.Instance.PrivateProfile;
            if (string.IsNullOrEmpty(publicProfile.AccountId))
            {
                publicProfile.AccountId = accountId;
                publicProfile.UserName = (string)session["userName"] ?? string.Empty;
                publicProfile.DisplayName = publicProfile.UserName;
                publicProfile.ProfileType = ProfileType.Public.ToString();
            }
            if (string.IsNullOrEmpty(privateProfile.AccountId))
            {
                privateProfile.AccountId = accountId;
                privateProfile.EMail = (string)session["email"] ?? string.Empty;
                privateProfile.ProfileType = ProfileType.Private.ToString();
            }
            AccountManager.Instance.UpdateProfiles();

            return (bool?)session["isNew"] ?? false;
        }

        /// <summary>
        /// The message (strings title and message) that tells the user why the auth server refused.
        /// </summary>
        public static Task ShowFailure(AuthState reason)
        {
            string key;
            switch (reason)
            {
                case AuthState.EmailNotFound:
                    key = "alert_email_not_found";
                    break;
                case AuthState.InvalidPassword:
                    key = "alert_wrong_password";
                    break;
                case AuthState.EmailExists:
                    key = "alert_email_taken";
                    break;
                case AuthState.WeakPassword:
                    key = "alert_weak_password";
                    break;
                case AuthState.TimeOutError:
                    key = "alert_server_error";
                    break;
                default:
                    key = "alert_sth_wrong";
                    break;
            }
            return Locator.DialogService.ShowMessage(Locator.StringService.GetString(key + "_message"), Locator.StringService.GetString(key + "_title"));
        }
    }
}
