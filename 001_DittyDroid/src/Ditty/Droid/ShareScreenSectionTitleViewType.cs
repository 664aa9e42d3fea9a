/*
 * Names the two section-title kinds of the share screen: DittyShare and SocialShare.
 */
namespace Ditty.Droid
{
    public enum ShareScreenSectionTitleViewType
    {
        DittyShare,
        SocialShare
    }
}
