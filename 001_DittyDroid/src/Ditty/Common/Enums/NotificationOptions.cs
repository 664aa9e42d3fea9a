/*
 * Three notification settings, with Off at zero as the default.
 */
namespace Ditty.Common.Enums
{
    public enum NotificationOptions
    {
        Off,
        FromPeopleIfollow,
        FromEveryone
    }
}
