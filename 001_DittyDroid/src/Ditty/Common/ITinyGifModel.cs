/*
 * Contract for a media item's URLs; only the two cached mp4 getters are asynchronous.
 */
using System.Threading.Tasks;
using Evvitec.Video;

namespace Ditty.Common
{
	public interface ITinyGifModel
	{
		Task<string> GetCachedMp4Url();
		Task<string> GetCachedMp4UrlString();
		string GetTinyGifUrl();
		string GetFullMp4Url();
		string GetStillUrl();
	}
}
