/*
 * Two keyboard-related screen modes; KeyboardUp is zero and the default.
 */
namespace Ditty.Common.Enums
{
    public enum ScreenMode
    {
        KeyboardUp,
        KeyboardDown
    }
}
