/*
 * Collects VideoItems from any thread through AddMedia, under a lock. Finish then publishes them,
 * newest first, to the video library view model. AddMedia calls for a batch must come before its
 * Finish.
 */
using System.Collections.Generic;
using System.Linq;
using Ditty;
using Ditty.ViewModel;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
    /// <summary>
    /// Collects the videos and images the asset service finds on the device, then lists them,
    /// newest first, in the videos tab.
    /// </summary>
    public class VideoManager
    {
        public static VideoManager Instance { get; } = new VideoManager();

        private readonly List<VideoItem> media = new List<VideoItem>();
        private readonly object mediaLock = new object();

        public void AddMedia(VideoItem item)
        {
            lock (mediaLock)
            {
                media.Add(item);
            }
        }

        public void Finish()
        {
            List<VideoItem> found;
            // The snapshot and the clear share one lock, so an item added during Finish waits for
            // the next batch and is never lost between them.
            lock (mediaLock)
            {
                found = media.OrderByDescending(m => m.Date).ToList();
                media.Clear();
            }

            // The library's collection and spinner flag are changed on the UI thread. The sorted
            // copy is already taken, so the buffer can refill meanwhile.
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                var library = App.Locator.VideoLibrary;
                // Replaces the whole list, so an empty batch leaves the tab empty.
                library.VideoModels.Clear();
                foreach (var item in found)
                {
                    library.VideoModels.Add(new VideoCellViewModel { VideoItem = item });
                }
                library.LoadingSpinnerVisible = false;
            });
        }
    }
}
