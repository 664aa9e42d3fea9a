/*
 * Newtonsoft.Json mapping of a GIF's images object. Only the original rendition is read, giving
 * its GIF URL and its MP4 URL.
 */
using Newtonsoft.Json;

namespace Evvitec.GiphyAPI.SAL.Objects
{
    /// <summary>
    /// The renditions of a GIF.
    /// </summary>
    public class Images
    {
        [JsonProperty("original")]
        public OriginalImage Original { get; set; }
    }

    public class OriginalImage
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("mp4")]
        public string Mp4 { get; set; }
    }
}
