/*
 * Keeps one shared background plane and its current color in static fields. Init must run first:
 * it builds the plane with the SolidLut shader, so OpenGLShaders.Init must already have run. It
 * then picks a random palette color and schedules the plane's position, scale and enabling on the
 * timeline. ChooseNewBackgroundColor stores a different color in the shared field,
 * UpdateBackgroundColor schedules that stored color at a given time, and Dispose resets both
 * fields.
 */
using OpenTK;

namespace Evvitec.Video
{
	public static class BackgroundAnimationFactory
	{
		public static OpenTK.Graphics.Color4 CurrentBackgroundColor = OpenTK.Graphics.Color4.Black;
		public static SceneGraphObject BackgroundPlane;
		public static void Init(BackgroundAnimationBundle bundle)
		{
			BackgroundPlane = ObjectShapes.Square(OpenGLShaders.SolidLut);

			int randomIdx = Toolbox.RandomNumber(0, bundle.DittyColorPalette.BackgroundColors.Length);
			CurrentBackgroundColor = bundle.DittyColorPalette.BackgroundColors[randomIdx];

			BackgroundPlane.color = CurrentBackgroundColor;
			bundle.Parent.Add(BackgroundPlane);

			Animator.SetPosition(bundle.Timeline, BackgroundPlane, new Vector3(0, 0, -100));
			Animator.SetScale(bundle.Timeline, BackgroundPlane, new Vector3(75, 75, 1));
			Animator.SetEnabled(bundle.Timeline, BackgroundPlane, 1);
		}

		public static void UpdateBackgroundColor(BackgroundAnimationBundle bundle, float atTime)
		{
			// The 0.0001 duration makes the color change a near-instant jump at atTime rather than
			// a fade.
			Animator.Color(bundle.Timeline, BackgroundPlane, new Vector3(CurrentBackgroundColor.R, CurrentBackgroundColor.G, CurrentBackgroundColor.B), .0001f, atTime, TweenEngine.TweenEquations.easeNone);
		}

		public static OpenTK.Graphics.Color4 ChooseNewBackgroundColor(BackgroundAnimationBundle bundle)
		{
			int randomIdx = Toolbox.RandomNumber(0, bundle.DittyColorPalette.BackgroundColors.Length);
			OpenTK.Graphics.Color4 newColor = bundle.DittyColorPalette.BackgroundColors[randomIdx];

			// Redraws until the pick differs from the current color, so two consecutive
			// backgrounds never share a color.
			while (newColor == CurrentBackgroundColor)
			{ 
				randomIdx = Toolbox.RandomNumber(0, bundle.DittyColorPalette.BackgroundColors.Length);
				newColor = bundle.DittyColorPalette.BackgroundColors[randomIdx];
			}

			CurrentBackgroundColor = newColor;
			return newColor;
		}

		public static void Dispose()
		{			
			CurrentBackgroundColor = OpenTK.Graphics.Color4.Black;
			BackgroundPlane = null;
		}
	}
}
