using System;
using System.Threading.Tasks;
using Ditty.Common;

namespace Ditty
{
    /// <summary>
    /// Renders the Ditty to the video file that the share screen hands on, with the look the user
    /// picked; while it renders (videoRendering) the share screen keeps the user on it.
    /// </summary>
    public class ShareController
    {
        private static readonly ShareController mInstance = new ShareController();

        public static ShareController Instance => mInstance;

        public volatile bool videoRendering;

        /// <summary>
        /// Writes the Ditty to a video file; progress goes from 0 to 1. Returns the file, or an empty string.
        /// </summary>
        public async Task<string> RenderVideo(Action<float> progress)
        {
            if (videoRendering)
            {
                return string.Empty;
            }

            videoRendering = true;
            try
            {
                return await Locator.OpenGLViewModel.ExportVideo(value => progress?.Invoke((float)value)) ?? string.Empty;
            }
            catch (Exception exception)
            {
                Locator.CrashLogService.Report(exception);
                return string.Empty;
            }
            finally
            {
                videoRendering = false;
            }
        }
    }
}
