/*
 * A single argumentless check, IsProfane, that returns a boolean.
 */
namespace Ditty.Common
{
	public interface IProfane
	{
		bool IsProfane();
	}
}
