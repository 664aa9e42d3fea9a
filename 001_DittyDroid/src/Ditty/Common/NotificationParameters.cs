/*
 * Three string keys, each the lower-case form of its constant's name.
 */
namespace Ditty.Common
{
    public static class NotificationParameters
    {
        public const string EXPLORE = "explore";
        public const string SCREEN = "screen";
        public const string PARAMETER = "parameter";
    }
}
