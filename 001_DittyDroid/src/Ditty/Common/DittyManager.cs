using System.Threading.Tasks;

namespace Ditty.Common
{
    /// <summary>
    /// Keeps the Ditty's video in step with its song: pauses and resumes it with the audio, and rewinds it.
    /// </summary>
    public class DittyManager
    {
        public static DittyManager Instance { get; } = new DittyManager();

        public async Task ResetVideo()
        {
            Locator.OpenGLViewModel.Stop();
            await Locator.VideoService.Rewind();
        }

        public void OnPause(bool paused)
        {
            if (paused)
            {
                Locator.OpenGLViewModel.Pause();
            }
            else
            {
                Locator.OpenGLViewModel.Play();
            }
        }
    }
}
