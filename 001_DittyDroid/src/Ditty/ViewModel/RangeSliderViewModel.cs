using System;
using Ditty.Common;
using GalaSoft.MvvmLight;

namespace Ditty.ViewModel
{
    /// <summary>
    /// The trim slider of a library video (lengths in seconds). The slider shows a window of at most
    /// clipMaxLength seconds of the video; the handles give the head and the end of the selection as a
    /// part of that window, and the range scrolls the window over the video.
    /// </summary>
    public class RangeSliderViewModel : ViewModelBase
    {
        public double clipMaxLength = 15;
        public double videoLength;
        public double maxSelectedLength;
        public double startingLength;
        public double frameLength;
        public bool isImage;

        // The window of the video the slider shows (s), scrolled by windowOffset (a part of the window).
        private double windowOffset;
        private double headPercentage;
        private double endPercentage = 1;

        private bool needRefresh;
        public bool NeedRefresh
        {
            get { return needRefresh; }
            set { Set(ref needRefresh, value); }
        }

        /// <summary>
        /// Start (s) of the selection in the video.
        /// </summary>
        public double SelectedStart
        {
            get { return (windowOffset + headPercentage) * WindowLength; }
        }

        /// <summary>
        /// Length (s) of the selection, at most maxSelectedLength.
        /// </summary>
        public double SelectedLength
        {
            get
            {
                var length = (endPercentage - headPercentage) * WindowLength;
                return Math.Max(0, Math.Min(length, maxSelectedLength));
            }
        }

        private double WindowLength
        {
            get { return videoLength < clipMaxLength ? videoLength : clipMaxLength; }
        }

        /// <summary>
        /// Shows a new video in the slider: its length and how much of the song it may fill.
        /// </summary>
        public void SetVideo(double length, double maxSelected, bool image)
        {
            videoLength = length;
            isImage = image;
            maxSelectedLength = Math.Min(maxSelected, length);
            startingLength = maxSelectedLength;
            windowOffset = 0;
            headPercentage = 0;
            endPercentage = WindowLength > 0 ? maxSelectedLength / WindowLength : 1;
            NeedRefresh = true;
        }

        public void SetFrameLength(int width)
        {
            frameLength = width;
        }

        public void SetVideoHead(double percentage, bool ended)
        {
            headPercentage = Math.Max(0, Math.Min(percentage, endPercentage));
            if (ended)
                ApplyTrim();
        }

        public void SetVideoEnd(double percentage, bool ended)
        {
            endPercentage = Math.Max(headPercentage, Math.Min(percentage, 1));
            if (ended)
                ApplyTrim();
        }

        /// <summary>
        /// Scrolls the window by a part of its length; answers the whole offset of the window.
        /// </summary>
        public float SetRange(double percentage, bool ended)
        {
            var maxOffset = WindowLength > 0 ? Math.Max(0, (videoLength - WindowLength) / WindowLength) : 0;
            windowOffset = Math.Max(0, Math.Min(windowOffset + percentage, maxOffset));
            if (ended)
                ApplyTrim();
            return (float)windowOffset;
        }

        private void ApplyTrim()
        {
            Locator.EnhanceViewModel.TrimSelectedVideo(SelectedStart, SelectedLength);
        }
    }
}
