using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ditty.Common
{
	/// <summary>
	/// A comment on a ditty as its document holds it (type "comment" in the social database).
	/// </summary>
	public class CommentDoc
	{
		[JsonProperty("_id")]
		public string id;

		[JsonProperty("account")]
		public string acccount;

		public string commentText;

		/// <summary>
		/// Time in ms since 1970 (or a date string).
		/// </summary>
		public object createTime;

		public object modifyTime;

		public string creator;

		public string dittyId;

		public bool profane;

		public string type;

		/// <summary>
		/// The public profile of the author when the comment was made.
		/// </summary>
		public JObject userProfile;
	}
}
