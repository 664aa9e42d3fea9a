/*
 * Helpshift calls to install, register a device token and show a conversation.
 */
namespace Ditty.Common
{
	public interface IHelpshiftService
	{
		void Install(object context);

		void RegisterDevicetoken(object context);

		void ShowConversation(object activity);
	}
}
