/*
 * Contract for sending app invites by Facebook, email or text message.
 */
namespace Ditty.Common
{
	public interface IAppInviteService
	{
		void InviteThroughFacebook();

		void InviteThroughEmail(string toAddress);

		void InviteThroughTextMessage(string toAddress);
	}
}
