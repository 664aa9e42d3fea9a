/*
 * Maps a translate JSON reply: one data object, not an array, plus meta.
 */
using Newtonsoft.Json;

namespace Evvitec.GiphyAPI.SAL.Objects
{
    public class TranslateResponse
    {
        [JsonProperty("data")]
        public Data Data { get; set; }

        [JsonProperty("meta")]
        public Ditty.SAL.Giphy.Objects.Meta Meta { get; set; }
    }
}
