/*
 * Empty interface with no members, so any class can implement it.
 */
namespace Ditty
{
	public interface IAdMobService
	{
	}
}
