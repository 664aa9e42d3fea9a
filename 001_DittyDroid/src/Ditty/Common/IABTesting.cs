/*
 * Exposes one boolean, GetShowSkipValue, as the A/B test value.
 */
namespace Ditty.Common
{
	public interface IABTesting
	{
		bool GetShowSkipValue();
	}
}
