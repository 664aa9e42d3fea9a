/*
 * Contract that returns VideoInfo for the path of an image file.
 */
namespace Evvitec.Video
{
    public interface IDittyImageService
    {
        VideoInfo GetImageInfo(string imageFilePath);
    }
}
