/*
 * A single Run method that starts the rating prompt.
 */
namespace Ditty.Common
{
	public interface IRatingPrompt
	{
		void Run();
	}
}
