using Newtonsoft.Json;

namespace Evvitec.GiphyAPI.SAL.Objects
{
    /// <summary>
    /// One GIF of a Giphy answer.
    /// </summary>
    public class Datum
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("images")]
        public Images Images { get; set; }
    }
}
