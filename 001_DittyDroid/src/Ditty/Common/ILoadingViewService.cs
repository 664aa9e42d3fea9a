/*
 * Shows or hides the loading view through a single boolean toggle.
 */
namespace Ditty.Common
{
	public interface ILoadingViewService
	{
		void ToggleLoadingView(bool show);
	}
}
