/*
 * Builds an asterisk shape with the SolidLut shader and passes it, together with the bundle, to
 * ShapeAbruptLogic.Construct. It does this only when the bundle's Duration lies between 0.8 and 2
 * inclusive; otherwise it returns false without building anything.
 */
using TweenEngine;
using OpenTK;
using OpenTK.Graphics;

namespace Evvitec.Video
{
	public class AsteriskShapeAbrupt : IBackgroundAnimation
	{
	    public bool Animate(BackgroundAnimationBundle bundle)
	    {
	        if (!CanUseThisAnimation(bundle))
	            return false;

	        SceneGraphObject obj = ObjectShapes.Asterisk(OpenGLShaders.SolidLut);
	        ShapeAbruptLogic shapeAbruptLogic = new ShapeAbruptLogic();

	        return shapeAbruptLogic.Construct(bundle, obj);
	    }

	    public bool CanUseThisAnimation(BackgroundAnimationBundle bundle)
	    {
	        if (bundle.Duration < 0.8f || bundle.Duration > 2f)
	            return false;

	        return true;
	    }
	}
}
