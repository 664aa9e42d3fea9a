/*
 * Four notification sources, numbered zero to three in declaration order.
 */
namespace Ditty.Common.Enums
{
    public enum NotificationOrigin
    {
        Activity,
        Helpshift,
        Facebook,
        Firebase
    }
}
