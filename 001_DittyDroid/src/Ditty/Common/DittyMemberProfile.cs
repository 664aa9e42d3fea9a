using Newtonsoft.Json.Linq;

namespace Ditty.Common
{
	/// <summary>
	/// The author of a comment as the comment shows it.
	/// </summary>
	public class DittyMemberProfile
	{
		public string DisplayName { get; set; } = string.Empty;

		public DittyMemberProfile()
		{
		}

		/// <summary>
		/// From the public profile held by a comment's document.
		/// </summary>
		public DittyMemberProfile(JObject userProfile)
		{
			if (userProfile == null)
			{
				return;
			}
			DisplayName = ParserHelpers.GetStringFromObject(userProfile.SelectToken("displayName"), string.Empty);
		}
	}
}
