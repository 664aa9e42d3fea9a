/*
 * Eight animation directions; Default is zero and None comes last at seven.
 */
namespace Ditty.Common.Enums
{
    public enum PageAnimationDirection
    {
        Default,
        MoveLeft,
        MoveRight,
        MoveUp,
        MoveDown,
        MoveBackwards,
        MoveForwards,
        None
    }
}
