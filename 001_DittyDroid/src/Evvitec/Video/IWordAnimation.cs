/*
 * Contract that checks whether a word animation fits a bundle and runs it, both returning a bool.
 */
namespace Evvitec.Video
{
    public interface IWordAnimation
    {
        bool Animate(WordAnimationBundle bundle);
        bool CanUseThisAnimation( WordAnimationBundle bundle );
    }
}
