using System;
using Newtonsoft.Json;

namespace Ditty.Firebase
{
    /// <summary>
    /// A signed-in user as the auth server answers it: the id token the app shows Ditty's servers,
    /// and the user it stands for.
    /// </summary>
    public class FirebaseAuth
    {
        public FirebaseAuth()
        {
            Created = DateTime.Now;
        }

        [JsonProperty("idToken")]
        public string FirebaseToken { get; set; }

        [JsonProperty("refreshToken")]
        public string RefreshToken { get; set; }

        [JsonProperty("expiresIn")]
        public int ExpiresIn { get; set; }

        [JsonIgnore]
        public DateTime Created { get; set; }

        [JsonIgnore]
        public User User { get; set; }

        public bool IsExpired()
        {
            return DateTime.Now > Created.AddSeconds(ExpiresIn - 10);
        }
    }

    /// <summary>
    /// The user of a <see cref="FirebaseAuth"/>.
    /// </summary>
    public class User
    {
        [JsonProperty("localId")]
        public string LocalId { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("photoUrl")]
        public string PhotoUrl { get; set; }
    }
}
