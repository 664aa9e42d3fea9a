/*
 * Contract with a single method that returns a root location as a string.
 */
namespace Ditty.Common
{
    public interface IVideoResourceLocatorService
    {
        string GetRoot();
    }
}
