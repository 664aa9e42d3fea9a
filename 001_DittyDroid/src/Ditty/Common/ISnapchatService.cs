/*
 * Contract with a single method that takes the path of a video file to share.
 */
namespace Ditty.Common
{
	public interface ISnapchatService
	{
		void ShareVideo(string videoPath);
	}
}
