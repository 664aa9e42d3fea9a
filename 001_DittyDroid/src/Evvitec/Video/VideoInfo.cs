/*
 * Plain holder for a video's duration, width, height and rotation, all starting at zero.
 */
using Ditty;

namespace Evvitec.Video
{
    public class VideoInfo
    {
        public int duration;
        public int width;
        public int height;
        public int rotation;

        public VideoInfo()
        {
            duration = 0;
            width = 0;
            height = 0;
            rotation = 0;
        }
    }
}
