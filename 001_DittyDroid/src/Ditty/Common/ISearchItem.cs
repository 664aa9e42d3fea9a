/*
 * Contract for items that expose two string ids: a unique one and a comparison one.
 */
namespace Ditty.Common
{
    public interface ISearchItem
    {
        string GetUniqueId();
        string GetComparisonId();
    }
}
