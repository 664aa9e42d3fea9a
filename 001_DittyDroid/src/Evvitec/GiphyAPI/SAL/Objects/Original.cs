/*
 * Newtonsoft JSON models for Giphy image renditions, each class mapping one rendition's snake_case
 * keys to properties. Dimensions and byte sizes are held as strings, so callers must parse them
 * before doing any arithmetic.
 */
using Newtonsoft.Json;

namespace Evvitec.GiphyAPI.SAL.Objects
{
    /// <summary>
    /// A rendition with its URL, width, height and file size only.
    /// </summary>
    public class Downsized
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("width")]
        public string Width { get; set; }

        [JsonProperty("height")]
        public string Height { get; set; }

        [JsonProperty("size")]
        public string Size { get; set; }
    }

    /// <summary>
    /// Adds MP4 and WebP alternatives, each with its own size, to the URL and dimensions.
    /// </summary>
    public class FixedHeight
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("width")]
        public string Width { get; set; }

        [JsonProperty("height")]
        public string Height { get; set; }

        [JsonProperty("size")]
        public string Size { get; set; }

        [JsonProperty("mp4")]
        public string Mp4 { get; set; }

        [JsonProperty("mp4_size")]
        public string Mp4Size { get; set; }

        [JsonProperty("webp")]
        public string Webp { get; set; }

        [JsonProperty("webp_size")]
        public string WebpSize { get; set; }
    }

    /// <summary>
    /// Carries a WebP alternative but no MP4 fields.
    /// </summary>
    public class FixedHeightDownsampled
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("width")]
        public string Width { get; set; }

        [JsonProperty("height")]
        public string Height { get; set; }

        [JsonProperty("size")]
        public string Size { get; set; }

        [JsonProperty("webp")]
        public string Webp { get; set; }

        [JsonProperty("webp_size")]
        public string WebpSize { get; set; }
    }

    /// <summary>
    /// A still frame: URL and dimensions, with no size field.
    /// </summary>
    public class FixedHeightStill
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("width")]
        public string Width { get; set; }

        [JsonProperty("height")]
        public string Height { get; set; }
    }

    /// <summary>
    /// Same fields as FixedHeight, including the MP4 and WebP alternatives.
    /// </summary>
    public class FixedWidth
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("width")]
        public string Width { get; set; }

        [JsonProperty("height")]
        public string Height { get; set; }

        [JsonProperty("size")]
        public string Size { get; set; }

        [JsonProperty("mp4")]
        public string Mp4 { get; set; }

        [JsonProperty("mp4_size")]
        public string Mp4Size { get; set; }

        [JsonProperty("webp")]
        public string Webp { get; set; }

        [JsonProperty("webp_size")]
        public string WebpSize { get; set; }
    }

    /// <summary>
    /// Same fields as FixedHeightStill.
    /// </summary>
    public class FixedWidthStill
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("width")]
        public string Width { get; set; }

        [JsonProperty("height")]
        public string Height { get; set; }
    }

}
