/*
 * Four sides ordered Left, Top, Right, Bottom, numbered zero to three.
 */
namespace Ditty.Common.Enums
{
    public enum RelativePosition
    {
        Left,
        Top,
        Right,
        Bottom
    }
}
