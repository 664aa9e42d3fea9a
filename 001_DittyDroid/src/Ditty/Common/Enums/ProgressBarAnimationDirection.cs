/*
 * Two progress bar directions; LeftToRight is zero and the default.
 */
namespace Ditty.Common.Enums
{
    public enum ProgressBarAnimationDirection
    {
        LeftToRight,
        RightToLeft
    }
}
