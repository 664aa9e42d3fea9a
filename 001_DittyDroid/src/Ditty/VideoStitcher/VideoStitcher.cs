using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Ditty.VideoStitcher
{
    /// <summary>
    /// Stitches the clips the user puts on the song (recorded clips, library videos and images) one after the other:
    /// each clip takes the song from where the previous one ends (ms) and plays its source from a start point.
    /// </summary>
    public class VideoStitcher
    {
        /// <summary>
        /// The source of a clip: its file, where in the file it starts (ms) and whether it is an image.
        /// </summary>
        public class ClipSource
        {
            public string FilePath;
            public int SourceStart;
            public bool IsImage;
        }

        private readonly Dictionary<VideoClip, ClipSource> sources = new Dictionary<VideoClip, ClipSource>();

        public ObservableCollection<VideoClip> VideoClips { get; } = new ObservableCollection<VideoClip>();

        /// <summary>
        /// Length of the song (ms) that the clips may fill.
        /// </summary>
        public int TotalTime { get; set; }

        public bool HasImages
        {
            get { return sources.Values.Any(s => s.IsImage); }
        }

        /// <summary>
        /// Where the next clip starts on the song (ms).
        /// </summary>
        public int NextStartTime
        {
            get { return VideoClips.Count == 0 ? 0 : (int)VideoClips[VideoClips.Count - 1].endTime; }
        }

        /// <summary>
        /// Time left on the song (ms) for more clips.
        /// </summary>
        public int TimeLeft
        {
            get { return System.Math.Max(0, TotalTime - NextStartTime); }
        }

        public bool IsFull
        {
            get { return TotalTime > 0 && TimeLeft <= 0; }
        }

        public int GetClipCount()
        {
            return VideoClips.Count;
        }

        /// <summary>
        /// Puts a clip of the given length (ms, cut to the time left) after the last one; answers it, or null when the song is full.
        /// </summary>
        public VideoClip AddClip(string filePath, int sourceStart, int duration, bool isImage)
        {
            int length = TotalTime > 0 ? System.Math.Min(duration, TimeLeft) : duration;
            if (length <= 0)
                return null;

            int start = NextStartTime;
            var clip = new VideoClip { startTime = start, endTime = start + length };
            sources[clip] = new ClipSource { FilePath = filePath, SourceStart = sourceStart, IsImage = isImage };
            VideoClips.Add(clip);
            return clip;
        }

        public void RemoveLastClip()
        {
            if (VideoClips.Count == 0)
                return;

            var clip = VideoClips[VideoClips.Count - 1];
            sources.Remove(clip);
            VideoClips.RemoveAt(VideoClips.Count - 1);
        }

        public void Clear()
        {
            sources.Clear();
            VideoClips.Clear();
        }

        public ClipSource GetSource(VideoClip clip)
        {
            ClipSource source;
            return clip != null && sources.TryGetValue(clip, out source) ? source : null;
        }

        /// <summary>
        /// The clip that plays at a time of the song (ms), or null.
        /// </summary>
        public VideoClip ClipAt(double time)
        {
            return VideoClips.FirstOrDefault(c => time >= c.startTime && time < c.endTime);
        }
    }
}
