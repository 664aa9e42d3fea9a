using Newtonsoft.Json;

namespace Ditty.SAL.Giphy.Objects
{
    /// <summary>
    /// The GIF categories of Giphy with their sub categories.
    /// </summary>
    public class CategoriesResponse
    {
        [JsonProperty("data")]
        public GiphyCategory[] Data { get; set; }
    }

    public class GiphyCategory
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("name_encoded")]
        public string NameEncoded { get; set; }

        [JsonProperty("subcategories")]
        public GiphyCategory[] Subcategories { get; set; }
    }
}
