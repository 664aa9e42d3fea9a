/*
 * Three feed kinds: Posts is zero, Private one, Likes two.
 */
namespace Ditty.Common.Enums
{
    public enum NewFeedType
    {
        Posts,
        Private,
        Likes
    }
}
