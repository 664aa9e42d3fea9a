/*
 * Maps a Giphy search JSON reply through Newtonsoft.Json into its data array, meta block and
 * pagination block.
 */
using Ditty.SAL.Giphy.Objects;
using Newtonsoft.Json;

namespace Evvitec.GiphyAPI.SAL.Objects
{
    public class SearchResponse
    {
        [JsonProperty("data")]
        public Datum[] Data { get; set; }

        [JsonProperty("meta")]
        public Meta Meta { get; set; }

        [JsonProperty("pagination")]
        public Pagination Pagination { get; set; }
    }
}
