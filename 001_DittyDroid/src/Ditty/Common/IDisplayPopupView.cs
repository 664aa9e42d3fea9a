namespace Ditty.Common
{
	public interface IDisplayPopupView
	{
		void PresentShareBottomSheet(DittyVideo dittyVideo);
	}
}
