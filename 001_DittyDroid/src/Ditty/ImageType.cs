/*
 * Two-value enum in which None, the default value zero, comes first.
 */
namespace Ditty
{
    public enum ImageType
    {
        None,
        Image
    }
}
