/*
 * Declares a four-value video state enum and a media contract that loads a list and registers or
 * unregisters an observer.
 */
using Android.Graphics;
using Ditty.Common;

namespace Ditty.ViewModel
{
    public enum DittyVideoState
    {
        Lyric,
        Giphy,
        Camera,
        Videos
    }

    public interface IAssetService
    {
        void LoadMediaList();
        void RegisterMediaObserver();
        void UnregisterMediaObserver();
    }
}
