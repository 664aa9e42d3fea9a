using System.Collections.ObjectModel;
using Ditty.Common;
using GalaSoft.MvvmLight;
using VideoClip = Ditty.VideoStitcher.VideoClip;

namespace Ditty.ViewModel
{
    /// <summary>
    /// The timeline bar under the Ditty: the clips placed on the song (ms), the part a clip being
    /// recorded or previewed would take (FakeClipLength), the looping clip and the progress.
    /// </summary>
    public class VisualTimeLineBarViewModel : ViewModelBase
    {
        /// <summary>
        /// The clips of the timeline: those of the video stitcher.
        /// </summary>
        public ObservableCollection<VideoClip> VideoModels
        {
            get { return Locator.OpenGLViewModel.VideoStitcher.VideoClips; }
        }

        private int totalTime;
        public int TotalTime
        {
            get { return totalTime; }
            set { Set(ref totalTime, value); }
        }

        private int fakeClipLength;
        public int FakeClipLength
        {
            get { return fakeClipLength; }
            set { Set(ref fakeClipLength, value); }
        }

        private int loopingClipIndex = -1;
        public int LoopingClipIndex
        {
            get { return loopingClipIndex; }
            set { Set(ref loopingClipIndex, value); }
        }

        private bool progressBarOn;
        public bool ProgressBarOn
        {
            get { return progressBarOn; }
            set { Set(ref progressBarOn, value); }
        }

        private bool asProcessBar;
        public bool AsProcessBar
        {
            get { return asProcessBar; }
            set { Set(ref asProcessBar, value); }
        }

        private float progress;
        public float Progress
        {
            get { return progress; }
            set { Set(ref progress, value); }
        }
    }
}
