/*
 * Lists the share targets, from CameraRoll to a catch-all Other, in seven values.
 */
namespace Ditty.Droid
{
    public enum ShareScreenShareOptionViewType
    {
        CameraRoll,
        Snapchat,
        Instagram,
        Twitter,
        Facebook,
        Messenger,
        Other
    }
}
