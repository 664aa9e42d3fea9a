/*
 * Two status bar styles; Light is zero and the default.
 */
namespace Ditty.Common.Enums
{
    public enum StatusBarState
    {
        Light,
        Dark,
    }
}
