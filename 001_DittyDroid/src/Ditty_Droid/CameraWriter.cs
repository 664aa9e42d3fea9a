namespace Ditty_Droid
{
    /// <summary>
    /// The former camera recorder; the camera service records through CameraCodecWriter and
    /// closes this one only when one was made.
    /// </summary>
    public class CameraWriter
    {
        private int fileSize;

        public int Close()
        {
            return fileSize;
        }

        public void Release()
        {
            fileSize = 0;
        }
    }
}
