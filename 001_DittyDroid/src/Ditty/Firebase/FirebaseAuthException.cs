using System;
using Ditty.Common.Enums;

namespace Ditty.Firebase
{
    /// <summary>
    /// A request to the auth server that failed, with the reason the app tells the user.
    /// </summary>
    public class FirebaseAuthException : Exception
    {
        public FirebaseAuthException(string requestUrl, string responseData, AuthState reason, Exception innerException = null)
            : base("Auth request to " + requestUrl + " failed: " + reason + " " + responseData, innerException)
        {
            RequestUrl = requestUrl;
            ResponseData = responseData;
            Reason = reason;
        }

        public string RequestUrl { get; }

        public string ResponseData { get; }

        public AuthState Reason { get; }
    }
}
