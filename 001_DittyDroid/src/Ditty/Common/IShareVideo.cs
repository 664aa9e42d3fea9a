/*
 * Finishes a public upload of a local video and reports upload failure.
 */
using System.Threading.Tasks;

namespace Ditty.Common
{
	public interface IShareVideo
	{
		Task FinishUploadPublic(DittyVideo localVideo);

		bool UploadFailed();
	}
}
