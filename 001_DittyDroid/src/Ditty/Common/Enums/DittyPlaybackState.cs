/*
 * Four playback states whose numbers are fixed explicitly, so they hold even if reordered.
 */
namespace Ditty.Common.Enums
{
    public enum DittyPlaybackState
    {
        Loading = 0,
        Playing = 1,
        Stopped = 2,
        Rendering = 3
    }
}
