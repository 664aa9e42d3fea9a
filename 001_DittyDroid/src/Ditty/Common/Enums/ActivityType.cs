/*
 * Nine activity kinds, numbered zero to eight in declaration order, with Default at zero.
 */
namespace Ditty.Common.Enums
{
    public enum ActivityType
    {
        Default,
        Like,
        Follow,
        Share,
        FeaturedDitty,
        SuggestedProfile,
        Comment,
        CommentMention,
        DittyMention
    }
}
