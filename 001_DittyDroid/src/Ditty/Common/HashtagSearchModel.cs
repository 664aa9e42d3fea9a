/*
 * Maps a JSON key/value pair to a hashtag and its count, giving IDs with and without '#'.
 */
using System;
using Newtonsoft.Json;

namespace Ditty.Common
{
	public class HashtagSearchModel : ISearchItem
	{
		[JsonProperty("key")]
		public string Id { get; set; }

		[JsonProperty("value")]
		public int Count { get; set; }

		public string GetUniqueId()
		{
			return Id;
		}
		public string GetComparisonId()
		{
			// Removes every '#', so "#rock" and "rock" give the same comparison ID.
			return Id.Replace("#", string.Empty);
		}
	}
}
