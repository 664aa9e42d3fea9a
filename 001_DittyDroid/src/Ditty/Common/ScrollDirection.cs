/*
 * Six scroll states; Stopped is zero, and Top comes after Right.
 */
namespace Ditty.Common
{
    public enum ScrollDirection
    {
        Stopped,
        Up,
        Down,
        Left,
        Right,
        Top
    }
}
