/*
 * Shows a video's share sheet, or an options list reporting the chosen string.
 */
namespace Ditty.Common
{
	public interface IDisplayPopupView
	{
		void PresentShareBottomSheet(DittyVideo dittyVideo);
		void PresentOptionsList(PopupViewOptionsModel settings, System.Action<string> optionSelectedCallback);
	}
}
