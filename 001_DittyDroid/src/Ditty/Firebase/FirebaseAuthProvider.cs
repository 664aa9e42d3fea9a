/*
 * Each public call builds a small JSON body and hands it to PostAsync, which returns the raw
 * response text. The sign-in and link calls pass that text to SignInWithPostContentAsync, which
 * reads tokens and user from it and wraps them in a FirebaseAuthLink bound to this provider, so
 * LinkToAsync calls come back here. GetFailureReason turns error bodies into an AuthState, and
 * CheckEmailAvailabilityAsync depends on that mapping.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Ditty.Common.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ditty.Firebase
{
    /// <summary>
    /// The auth client: signs users up and in with the auth endpoints of Ditty's servers (Config.ApiUrl + "auth/").
    /// A failed request throws <see cref="FirebaseAuthException"/> with the reason.
    /// </summary>
    public class FirebaseAuthProvider : IFirebaseAuthProvider
    {
        private static readonly FirebaseAuthProvider mInstance = new FirebaseAuthProvider();

        public static FirebaseAuthProvider Instance
        {
            get { return mInstance; }
        }

        /// <summary>
        /// One static client serves every call. Its 30 second Timeout ends a slow request with
        /// TaskCanceledException, which PostAsync reports as TimeOutError.
        /// </summary>
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public Task<FirebaseAuthLink> CreateUserWithEmailAndPasswordAsync(string email, string password)
        {
            return SignInWithPostContentAsync("signUp", new JObject { ["email"] = email, ["password"] = password });
        }

        public async Task SendPasswordResetEmailAsync(string email)
        {
            // The body is discarded; awaiting still makes a failure throw FirebaseAuthException.
            await PostAsync("reset", new JObject { ["email"] = email });
        }

        public Task<FirebaseAuthLink> SignInAnonymouslyAsync()
        {
            return SignInWithPostContentAsync("anonymous", new JObject());
        }

        public Task<FirebaseAuthLink> SignInWithEmailAndPasswordAsync(string email, string password)
        {
            return SignInWithPostContentAsync("signIn", new JObject { ["email"] = email, ["password"] = password });
        }

        public Task<FirebaseAuthLink> SignInWithOAuthAsync(FirebaseAuthType authType, string oauthAccessToken)
        {
            // ToString() sends the enum member's name, so renaming a FirebaseAuthType member
            // changes what the server receives.
            return SignInWithPostContentAsync("oauth", new JObject { ["provider"] = authType.ToString(), ["accessToken"] = oauthAccessToken });
        }

        public Task<FirebaseAuthLink> LinkAccountsAsync(FirebaseAuth auth, string email, string password)
        {
            // Sends the current id token with the new credentials. The answer becomes a new
            // FirebaseAuthLink, and the auth passed in is left unchanged.
            return SignInWithPostContentAsync("link", new JObject { ["idToken"] = auth.FirebaseToken, ["email"] = email, ["password"] = password });
        }

        public Task<FirebaseAuthLink> LinkAccountsAsync(FirebaseAuth auth, FirebaseAuthType authType, string oauthAccessToken)
        {
            return SignInWithPostContentAsync("link", new JObject { ["idToken"] = auth.FirebaseToken, ["provider"] = authType.ToString(), ["accessToken"] = oauthAccessToken });
        }

        /// <summary>
        /// Whether an email is free: a sign in with a password nobody picks tells a taken email
        /// (wrong password) from a free one (no such email).
        /// </summary>
        public async Task<ClaimEmailStatus> CheckEmailAvailabilityAsync(string email, string password = "aeiou9876")
        {
            try
            {
                await SignInWithEmailAndPasswordAsync(email, password);
                return ClaimEmailStatus.Taken;
            }
            catch (FirebaseAuthException ex)
            {
                // A successful sign-in means the probe password matched, so the email counts as
                // Taken. On failure, EMAIL_NOT_FOUND gives Success, INVALID_PASSWORD gives Taken,
                // INVALID_EMAIL gives ValidationError, and timeouts or unknown errors give Error.
                switch (ex.Reason)
                {
                    case AuthState.EmailNotFound:
                        return ClaimEmailStatus.Success;
                    case AuthState.InvalidPassword:
                        return ClaimEmailStatus.Taken;
                    case AuthState.NonRequestError:
                        return ClaimEmailStatus.ValidationError;
                    default:
                        return ClaimEmailStatus.Error;
                }
            }
        }

        private async Task<FirebaseAuthLink> SignInWithPostContentAsync(string endPoint, JObject content)
        {
            var responseData = await PostAsync(endPoint, content);
            // Both objects are read from the same text, and missing fields keep their defaults.
            // Created is set now, so with expiresIn 3600, IsExpired turns true 3590 seconds later;
            // an expiresIn of 0 counts as expired at once.
            var auth = JsonConvert.DeserializeObject<FirebaseAuth>(responseData);
            auth.User = JsonConvert.DeserializeObject<User>(responseData);
            return new FirebaseAuthLink(this, auth);
        }

        private async Task<string> PostAsync(string endPoint, JObject content)
        {
            // Plain concatenation: without a trailing slash on ApiUrl, "auth" is glued onto its
            // last segment.
            var url = Config.Instance.ApiUrl + "auth/" + endPoint;
            // Starts empty, so a failure before any body arrives reports an empty ResponseData.
            string responseData = string.Empty;
            try
            {
                var response = await client.PostAsync(url, new StringContent(content.ToString(), Encoding.UTF8, "application/json"));
                responseData = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    throw new FirebaseAuthException(url, responseData, GetFailureReason(responseData));
                }
                return responseData;
            }
            catch (FirebaseAuthException)
            {
                // Rethrown as is, so the general catch below cannot rewrap its reason as
                // UnknownError.
                throw;
            }
            catch (TaskCanceledException ex)
            {
                throw new FirebaseAuthException(url, responseData, AuthState.TimeOutError, ex);
            }
            catch (Exception ex)
            {
                // Any other failure, including one raised inside GetFailureReason, becomes
                // UnknownError with the original exception kept as inner.
                throw new FirebaseAuthException(url, responseData, AuthState.UnknownError, ex);
            }
        }

        private static AuthState GetFailureReason(string responseData)
        {
            string reason = null;
            try
            {
                // Non-JSON bodies throw JsonException, which is swallowed, leaving reason null,
                // which the switch maps to UnknownError.
                reason = (string)JObject.Parse(responseData)["error"];
            }
            catch (JsonException)
            {
            }

            switch (reason)
            {
                case "EMAIL_NOT_FOUND":
                    return AuthState.EmailNotFound;
                case "INVALID_PASSWORD":
                    return AuthState.InvalidPassword;
                case "EMAIL_EXISTS":
                    return AuthState.EmailExists;
                case "WEAK_PASSWORD":
                    return AuthState.WeakPassword;
                case "INVALID_EMAIL":
                    return AuthState.NonRequestError;
                default:
                    return AuthState.UnknownError;
            }
        }
    }
}
