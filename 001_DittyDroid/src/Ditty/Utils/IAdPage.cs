/*
 * Lets a page carry a flag saying whether it shows an ad.
 */
namespace Ditty.Utils
{
	public interface IAdPage
	{
		bool IsShowingAdPage { get; set; }
	}
}
