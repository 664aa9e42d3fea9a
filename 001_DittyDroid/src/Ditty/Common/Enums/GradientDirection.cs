/*
 * Three gradient directions; TopToBottom is zero, so it is the default value.
 */
namespace Ditty.Common.Enums
{
    public enum GradientDirection
    {
        TopToBottom,
        LeftToRight,
        BottomLeftToTopRight
    }
}
