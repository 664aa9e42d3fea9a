/*
 * Data record for one hashtag feed entry, with the post's account, caption, song id, media URLs
 * and flags, and its create, modify and featured times as long values.
 */
namespace Ditty.Common
{
	public class HashtagFeedModel
	{
		public string id { get; set; }
		public string account { get; set; }
		public string caption { get; set; }
		public long createTime { get; set; }
		public string dittyType { get; set; }
		public bool featured { get; set; }
		public long featuredTime { get; set; }
		public long modifyTime { get; set; }
		public string songId { get; set; }
		public string text { get; set; }
		public string thumbnailUrl { get; set; }
		public string type { get; set; }
		public string videoUrl { get; set; }
	}
}
