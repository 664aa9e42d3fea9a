/*
 * Registers the device for push, with a separate FCM registration call.
 */
namespace Ditty.Common
{
	public interface IPushRegistrationService
	{
		void RegisterDevice();

		void RegisterFCM();
	}
}
