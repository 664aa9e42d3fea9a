/*
 * Five text validation results, running from Empty at zero to Success at four.
 */
namespace Ditty.Common.Enums
{
    public enum TextEntryValidation
    {
        Empty,
        Short,
        Long,
        Fail,
        Success
    }
}
