using Ditty.Common.Enums;
using GalaSoft.MvvmLight;

namespace Ditty.ViewModel
{
    /// <summary>
    /// One video (or image) of the device's library in the videos tab.
    /// </summary>
    public class VideoCellViewModel : ViewModelBase
    {
        private VideoItem videoItem;
        public VideoItem VideoItem
        {
            get { return videoItem; }
            set { Set(ref videoItem, value); }
        }

        private VideoCellState videoState = VideoCellState.Default;
        public VideoCellState VideoState
        {
            get { return videoState; }
            set { Set(ref videoState, value); }
        }
    }
}
