/*
 * Contract to share one video, given as a metadata string plus raw bytes.
 */
namespace Ditty
{
	public interface IMessengerService
	{
		void ShareVideo(string metadata, byte[] data);
	}
}
