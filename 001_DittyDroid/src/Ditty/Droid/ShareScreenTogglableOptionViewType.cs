/*
 * Names the two share-screen switches, PostToPublic and SaveToPrivate, as enum values.
 */
namespace Ditty.Droid
{
    public enum ShareScreenTogglableOptionViewType
    {
        PostToPublic,
        SaveToPrivate
    }
}
