/*
 * Declares a delegate that passes one double, named percentage, to its target.
 */
namespace Ditty_Droid
{
    public delegate void SetPercentage(double percentage);
}
