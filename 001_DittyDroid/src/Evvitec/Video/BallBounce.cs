/*
 * Plays a ball that drops, squashes on impact, bounces back up and falls again, while switching
 * the background to a new palette color, for beats lasting 1 to 1.8 seconds. The ball starts in
 * the outgoing background color, gets its starting state and a full sequence of tweens on the
 * bundle's timeline, and the replacement color is written to BackgroundAnimationFactory's shared
 * CurrentBackgroundColor before UpdateBackgroundColor is called.
 */
using TweenEngine;
using OpenTK;

namespace Evvitec.Video
{
	public class BallBounce : IBackgroundAnimation
	{
	    public bool Animate(BackgroundAnimationBundle bundle)
	    {
	        if (!CanUseThisAnimation(bundle))
	            return false;

	        // The ball takes the outgoing background color, so it stays in that color while the
	        // new one is applied at StartTime.
	        SceneGraphObject obj = ObjectShapes.Circle(OpenGLShaders.SolidLut);
	        obj.color = BackgroundAnimationFactory.CurrentBackgroundColor;
			obj.enabled = 0f;
	        bundle.Parent.Add(obj);

			Animator.SetEnabled (bundle.Timeline, obj, 0f);
			Animator.SetScale (bundle.Timeline, obj, new Vector3 (1.65f, 1.65f, 1f));
			Animator.SetPosition (bundle.Timeline, obj, new Vector3(0f, 0.48f, 0f));

	        // The three phases add up to Duration. For example, 1.5 s gives a 0.6 s fall, a 0.45 s
	        // rise and a 0.45 s second fall.
	        float stepOne = bundle.Duration * 0.4f;
	        float stepTwo = bundle.Duration * 0.3f;
	        float stepThree = bundle.Duration * 0.3f;

			Animator.Enabled (bundle.Timeline, obj, bundle.StartTime, bundle.StartTime + stepOne + stepTwo + stepThree);

	        // The ball shrinks from 1.65 to 0.13 over the first 75% of the fall. The eased drop to
	        // -0.24 runs over the whole fall.
	        Animator.ScaleXYZ(bundle.Timeline, obj, new Vector3(0.13f, 0.13f, 1f), (stepOne * 0.75f), bundle.StartTime, TweenEquations.easeInOutQuint);
	        Animator.PositionY(bundle.Timeline, obj, -0.24f, stepOne, bundle.StartTime, TweenEquations.easeInCubic);

			// Just before landing, at 90% of stepOne, the ball squashes wider than tall. With 1.5
			// s this starts at 0.54 s and lasts 0.1125 s.
			Animator.ScaleXYZ(bundle.Timeline, obj, new Vector3(0.14299999f, 0.1039999977f, 1f), (stepTwo * 0.25f), bundle.StartTime + (stepOne * 0.9f), TweenEquations.easeOutQuad);
			Animator.PositionY(bundle.Timeline, obj, 0.48f, stepTwo, bundle.StartTime + stepOne, TweenEquations.easeOutQuint);

			// This starts right where the squash ends and restores the round 0.13 scale.
			Animator.ScaleXYZ(bundle.Timeline, obj, new Vector3(0.13f, 0.13f, 1f), (stepThree * 0.25f), bundle.StartTime + (stepOne * 0.9f) + (stepTwo * 0.25f), TweenEquations.easeOutQuad);
			Animator.PositionY(bundle.Timeline, obj, 0f, stepThree, bundle.StartTime + stepOne + stepTwo, TweenEquations.easeInQuint);

			// These two tweens overlap near the end and stretch the ball taller than wide as it
			// falls to the center.
			Animator.ScaleXYZ(bundle.Timeline, obj, new Vector3(0.1105f, 0.13649999f, 1f), (stepThree * 0.85f), bundle.StartTime + (stepOne) + (stepTwo * 0.85f), TweenEquations.easeInQuint);
			Animator.ScaleXYZ(bundle.Timeline, obj, new Vector3(0.0828749985f, 0.102374986f, 1f), (stepThree * 0.85f), bundle.StartTime + stepOne + stepTwo, TweenEquations.easeInQuint);

	        var colorNum = Toolbox.RandomNumber(0, bundle.DittyColorPalette.BackgroundColors.Length);
	        var useColor = bundle.DittyColorPalette.BackgroundColors[colorNum];

	        // The loop re-rolls until the color differs from the current one. If every palette
	        // entry equals the current color, Array.Exists is false, and the loop stops at once
	        // with the same color.
	        while (useColor == BackgroundAnimationFactory.CurrentBackgroundColor
	            && System.Array.Exists(bundle.DittyColorPalette.BackgroundColors, c => !(c == BackgroundAnimationFactory.CurrentBackgroundColor)))
	        {
	            colorNum = Toolbox.RandomNumber(0, bundle.DittyColorPalette.BackgroundColors.Length);
	            useColor = bundle.DittyColorPalette.BackgroundColors[colorNum];
	        }

			BackgroundAnimationFactory.CurrentBackgroundColor = useColor;
			BackgroundAnimationFactory.UpdateBackgroundColor(bundle, bundle.StartTime);
		
	        return true;
	    }

		/// <summary>
		/// The range is inclusive, so durations of exactly 1 and 1.8 are accepted.
		/// </summary>
		public bool CanUseThisAnimation(BackgroundAnimationBundle bundle){
	        if (bundle.Duration < 1f || bundle.Duration > 1.8f)
	            return false;

	        return true;
		}
	}
}
