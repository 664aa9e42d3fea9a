/*
 * Contract that exposes a tween timeline and a scene graph object.
 */
using Evvitec;
using TweenEngine;
using OpenTK;

namespace Evvitec.Video
{
    public interface IFXAnimation
    {
        Timeline GetTimeline();
        SceneGraphObject GetScene();
    }
}
