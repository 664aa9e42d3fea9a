/*
 * Contract that checks whether an animation fits a bundle and animates it, both returning a bool.
 */
namespace Evvitec.Video
{
    public interface IBackgroundAnimation
    {
        bool Animate( BackgroundAnimationBundle bundle );
        bool CanUseThisAnimation( BackgroundAnimationBundle bundle );
    }
}
