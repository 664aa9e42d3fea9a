/*
 * Three video playback states; here Stopped is zero, while in DittyPlaybackState Stopped is two.
 */
namespace Ditty.Common.Enums
{
    public enum VideoPlaybackState
    {
        Stopped,
        Playing,
        Paused
    }
}
