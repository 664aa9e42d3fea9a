using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Ditty.Common.Enums;
using Newtonsoft.Json.Linq;

namespace Ditty.SAL.Social
{
    // The account calls: Ditty's session for a signed-in user, user name claims, the profile picture.
    public partial class SocialService
    {
        /// <summary>
        /// Opens Ditty's session for the user of an auth id token, claiming the user name when one is given.
        /// Answers { account, sessionId, userName, email, isNew }, or null when the user name is taken.
        /// </summary>
        public async Task<JObject> CreateSession(string idToken, LoginType loginType, string userName = null)
        {
            try
            {
                return await Post<JObject>("sessions", new Dictionary<string, string>
                {
                    { "idToken", idToken },
                    { "loginType", loginType.ToString() },
                    { "userName", userName }
                });
            }
            catch (HttpRequestException ex) when (ex.StatusCode == HttpStatusCode.Conflict)
            {
                return null;
            }
        }

        /// <summary>
        /// Whether the user name is free (or already the signed-in user's).
        /// </summary>
        public async Task<ClaimUserNameStatus> CheckUserName(string userName)
        {
            try
            {
                var answer = await Get<JObject>("accounts/username", new Dictionary<string, string> { { "userName", userName } });
                return ToClaimUserNameStatus(answer);
            }
            catch (Exception)
            {
                return ClaimUserNameStatus.Error;
            }
        }

        /// <summary>
        /// Claims the user name for the signed-in user if it is free.
        /// </summary>
        public async Task<ClaimUserNameStatus> ClaimUserName(string userName)
        {
            try
            {
                var answer = await Post<JObject>("accounts/username", new Dictionary<string, string> { { "userName", userName } });
                return ToClaimUserNameStatus(answer);
            }
            catch (Exception)
            {
                return ClaimUserNameStatus.Error;
            }
        }

        /// <summary>
        /// Uploads the signed-in user's profile picture (JPEG); answers the JSON { url }, or empty on failure.
        /// </summary>
        public async Task<string> PostPhoto(byte[] imageData)
        {
            try
            {
                var answer = await Post<JObject>("photo", new Dictionary<string, string> { { "data", Convert.ToBase64String(imageData) } });
                return answer?.ToString() ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static ClaimUserNameStatus ToClaimUserNameStatus(JObject answer)
        {
            ClaimUserNameStatus status;
            return Enum.TryParse((string)answer?["status"], out status) ? status : ClaimUserNameStatus.Error;
        }
    }
}
