using Ditty.Network;

namespace Ditty.Common
{
	public interface ILoginSignUpView
	{
		event GuestShareEventHandler GuestShareClicked;

		void ShowForGuestShare(int resourceId);

		void Hide();

		// LoginSignUpViewService (Ditty_Droid) shows the full-screen sign-up upsell in the one dialog that Hide closes.
		void HideFullScreenSignUpUpsell()
		{
			Hide();
		}

		string GetNavigationKey();

		void SetNavigationKey(string pageKey);
	}
}
