using System.Threading.Tasks;

namespace Ditty.Firebase
{
    /// <summary>
    /// A <see cref="FirebaseAuth"/> that keeps the provider which signed it in, to link other logins to its user.
    /// </summary>
    public class FirebaseAuthLink : FirebaseAuth
    {
        internal FirebaseAuthLink(IFirebaseAuthProvider authProvider, FirebaseAuth auth)
        {
            AuthProvider = authProvider;
            FirebaseToken = auth.FirebaseToken;
            RefreshToken = auth.RefreshToken;
            ExpiresIn = auth.ExpiresIn;
            Created = auth.Created;
            User = auth.User;
        }

        internal IFirebaseAuthProvider AuthProvider { get; set; }

        public Task<FirebaseAuthLink> LinkToAsync(string email, string password)
        {
            return AuthProvider.LinkAccountsAsync(this, email, password);
        }

        public Task<FirebaseAuthLink> LinkToAsync(FirebaseAuthType authType, string oauthAccessToken)
        {
            return AuthProvider.LinkAccountsAsync(this, authType, oauthAccessToken);
        }
    }
}
