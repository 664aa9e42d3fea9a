/*
 * Asynchronous contract for account creation, email, anonymous and OAuth sign-in, password reset,
 * linking an existing auth to further credentials, and an email availability check. Six of the
 * eight calls yield a FirebaseAuthLink; password reset returns a bare Task, and the availability
 * check returns a ClaimEmailStatus.
 */
using System.Threading.Tasks;
using Ditty.Common.Enums;

namespace Ditty.Firebase
{
    public interface IFirebaseAuthProvider
    {
        Task<FirebaseAuthLink> CreateUserWithEmailAndPasswordAsync(string email, string password);

        Task SendPasswordResetEmailAsync(string email);

        Task<FirebaseAuthLink> SignInAnonymouslyAsync();

        Task<FirebaseAuthLink> SignInWithEmailAndPasswordAsync(string email, string password);

        Task<FirebaseAuthLink> SignInWithOAuthAsync(FirebaseAuthType authType, string oauthAccessToken);

        /// <summary>
        /// The two overloads link either an email and password or a provider with its OAuth token.
        /// </summary>
        Task<FirebaseAuthLink> LinkAccountsAsync(FirebaseAuth auth, string email, string password);

        Task<FirebaseAuthLink> LinkAccountsAsync(FirebaseAuth auth, FirebaseAuthType authType, string oauthAccessToken);

        /// <summary>
        /// The password parameter has a default, so callers may pass only the email.
        /// </summary>
        Task<ClaimEmailStatus> CheckEmailAvailabilityAsync(string email, string password = "aeiou9876");
    }
}
