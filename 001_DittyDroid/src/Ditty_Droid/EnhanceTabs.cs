/*
 * Three tab values, numbered 0 to 2 in declaration order.
 */
namespace Ditty_Droid
{
    public enum EnhanceTabs
    {
        GifTab,
        LibraryTab,
        CameraTab
    }
}
