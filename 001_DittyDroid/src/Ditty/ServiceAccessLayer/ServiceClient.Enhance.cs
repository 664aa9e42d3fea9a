using System.Collections.Generic;
using System.Threading.Tasks;
using Ditty.ServiceAccessLayer.Mux.DataObjects;

namespace Ditty.ServiceAccessLayer
{
    public partial class ServiceClient
    {
        /// <summary>
        /// Renders the song for a text (Config.VideoUrl): answers the sung words with their timing.
        /// </summary>
        public Task<Timing> RenderSong(string text, string songId)
        {
            var body = new Dictionary<string, string>
            {
                { "text", text },
                { "songId", songId }
            };
            return http.Post<Timing>(Config.Instance.VideoUrl, "?card=true&wait=true", body, body.GetType(), Headers(), Timeout);
        }
    }
}
