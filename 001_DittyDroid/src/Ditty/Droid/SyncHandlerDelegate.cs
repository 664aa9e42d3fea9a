/*
 * Delegate type that takes one double percentage and returns nothing.
 */
namespace Ditty.Droid
{
	public delegate void SetPercentage(double percentage);

}
