/*
 * Four friend sources, numbered zero to three in declaration order.
 */
namespace Ditty.Common.Enums
{
    public enum FriendsType
    {
        Ditty,
        Twitter,
        Facebook,
        Contacts
    }
}
