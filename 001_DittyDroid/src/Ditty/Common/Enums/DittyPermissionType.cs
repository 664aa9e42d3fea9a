/*
 * Three permission kinds, numbered zero to two in declaration order.
 */
namespace Ditty.Common.Enums
{
	public enum DittyPermissionType
	{
		Photo,
		PushNotification,
		Contacts
	}
}
