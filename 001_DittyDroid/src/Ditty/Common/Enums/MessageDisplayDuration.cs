/*
 * Three display durations; Long, not Short, takes the default value zero.
 */
namespace Ditty.Common.Enums
{
    public enum MessageDisplayDuration
    {
        Long,
        Short,
        Indefinite,
    }
}
