using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ditty.DAL;
using Ditty.SAL;

namespace Ditty.SAL.Social
{
    // The client of Ditty's REST API (Config.ApiUrl). Each area of the app adds its calls to
    // this partial class in a file of its own; every call carries the signed-in user's session.
    public partial class SocialService
    {
        private static readonly SocialService mInstance = new SocialService();

        public static SocialService Instance
        {
            get { return mInstance; }
        }

        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        private readonly IHttpClientWrapper http = new HttpClientWrapper();

        private Dictionary<string, string> Headers()
        {
            var headers = new Dictionary<string, string>();
            var session = SessionManager.Instance.UserSession;
            if (session?.SessionId != null)
            {
                headers["X-Ditty-Session"] = session.SessionId;
            }
            return headers;
        }

        public Task<T> Get<T>(string endPoint, Dictionary<string, string> query = null)
        {
            return http.Get<T>(Config.Instance.ApiUrl, endPoint, query, Headers(), Timeout);
        }

        public Task<T> Post<T>(string endPoint, object body)
        {
            return http.Post<T>(Config.Instance.ApiUrl, endPoint, body, body?.GetType() ?? typeof(object), Headers(), Timeout);
        }
    }
}
