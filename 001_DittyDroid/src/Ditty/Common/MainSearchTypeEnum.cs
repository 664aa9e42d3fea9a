/*
 * Search kinds with explicit numbers, from None at zero to All at three.
 */
namespace Ditty.Common
{
    public enum MainSearchTypeEnum
    {
        None = 0,
        People = 1,
        Hashtag = 2,
        All = 3
    }
}
