/*
 * Covers the screen with a lattice of thin diagonal bars in the outgoing background color, then
 * narrows them all to almost nothing over Duration. The new background color behind them shows
 * through as they narrow. Two squares per slit, rotated +45° and -45°, are created and placed
 * first. Their tweens are queued in a second loop, and a different palette color is then written
 * to the shared CurrentBackgroundColor and applied at StartTime.
 */
using TweenEngine;
using OpenTK;
using OpenTK.Graphics;

namespace Evvitec.Video
{
	public class CrossSlits : IBackgroundAnimation
	{
	    public bool Animate(BackgroundAnimationBundle bundle)
	    {
	        if (!CanUseThisAnimation(bundle))
	            return false;

	        const int amountOfSlits = 13;
	        SceneGraphObject[] squaresA = new SceneGraphObject[amountOfSlits];
	        SceneGraphObject[] squaresB = new SceneGraphObject[amountOfSlits];

	        for (int i = 0; i < amountOfSlits; i++)
	        {
	            SceneGraphObject square = ObjectShapes.Square(OpenGLShaders.SolidLut);
	            SceneGraphObject square02 = ObjectShapes.Square(OpenGLShaders.SolidLut);

	            //where should we place it?
	            var bounds = square.mesh.width * (1f / amountOfSlits);
	            var useDiagonal = -1 + (bounds * i);

	            square.color = BackgroundAnimationFactory.CurrentBackgroundColor;
				square.enabled = 0f;
	            square.Scale = new Vector3(0.10769231f, 1.5f, 1f);
	            square.Position = new Vector3(useDiagonal, useDiagonal, 0f);
	            square.Rotation = new Vector3(0f, 0f, 45f);

				square02.color = BackgroundAnimationFactory.CurrentBackgroundColor;
				square02.enabled = 0f;
	            square02.Scale = new Vector3(0.10769231f, 1.5f, 1f);
	            // Negating Y puts the second set on the opposite diagonal, so the two sets cross
	            // into an X lattice.
	            square02.Position = new Vector3(useDiagonal, -useDiagonal, 0f);
	            square02.Rotation = new Vector3(0f, 0f, -45f);

	            squaresA[i] = square;
	            squaresB[i] = square02;

	            bundle.Parent.Add(square);
	            bundle.Parent.Add(square02);
	        }

	        for (int i = 0; i < amountOfSlits; i++)
	        {
				Animator.Enabled (bundle.Timeline, squaresA [i], bundle.StartTime, bundle.StartTime + bundle.Duration);
				Animator.Enabled (bundle.Timeline, squaresB [i], bundle.StartTime, bundle.StartTime + bundle.Duration);
				// Only X shrinks, so each bar thins in place and keeps its length and rotation.
				Animator.ScaleX (bundle.Timeline, squaresA [i], 0.001f, bundle.Duration, bundle.StartTime, TweenEquations.easeOutSine);
				Animator.ScaleX (bundle.Timeline, squaresB [i], 0.001f, bundle.Duration, bundle.StartTime, TweenEquations.easeOutSine);
	        }

			var n = Toolbox.RandomNumber (0, bundle.DittyColorPalette.BackgroundColors.Length);
			var useColor = bundle.DittyColorPalette.BackgroundColors [n];

			// The loop re-rolls until the color differs from the current one. If every palette
			// entry equals the current color, Array.Exists is false, and the loop ends with that
			// color.
			while (useColor == BackgroundAnimationFactory.CurrentBackgroundColor
				&& System.Array.Exists (bundle.DittyColorPalette.BackgroundColors, c => !(c == BackgroundAnimationFactory.CurrentBackgroundColor))) {
				n = Toolbox.RandomNumber (0, bundle.DittyColorPalette.BackgroundColors.Length);
				useColor = bundle.DittyColorPalette.BackgroundColors [n];
			}

			BackgroundAnimationFactory.CurrentBackgroundColor = useColor;
			BackgroundAnimationFactory.UpdateBackgroundColor (bundle, bundle.StartTime);

	        return true;
	    }

		public bool CanUseThisAnimation(BackgroundAnimationBundle bundle){
			if (bundle.Duration < 0.4f)
				return false;

			return true;
		}

	}
}
