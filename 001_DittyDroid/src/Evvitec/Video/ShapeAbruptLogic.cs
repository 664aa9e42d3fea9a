using OpenTK;
using TweenEngine;

namespace Evvitec.Video
{
	/// <summary>
	/// Background animation of one shape that jumps, without easing, through a few bigger and turned poses
	/// while the background changes to a new color.
	/// </summary>
	public class ShapeAbruptLogic
	{
		const int amountOfCuts = 4;
		const float cutLength = 0.0001f;

		public bool Construct(BackgroundAnimationBundle bundle, SceneGraphObject shape)
		{
			shape.color = BackgroundAnimationFactory.CurrentBackgroundColor;
			shape.enabled = 0f;
			bundle.Parent.Add(shape);

			Animator.SetEnabled(bundle.Timeline, shape, 0f);
			Animator.Enabled(bundle.Timeline, shape, bundle.StartTime, bundle.StartTime + bundle.Duration);

			float timeBetweenCuts = bundle.Duration / amountOfCuts;
			for (int i = 0; i < amountOfCuts; i++)
			{
				float cutTime = bundle.StartTime + timeBetweenCuts * i;
				float scale = 0.5f + 0.4f * i;

				Animator.ScaleXYZ(bundle.Timeline, shape, new Vector3(scale, scale, 1f), cutLength, cutTime, TweenEquations.easeNone);
				Animator.RotateZ(bundle.Timeline, shape, Toolbox.RandomNumber(0f, 90f), cutLength, cutTime, TweenEquations.easeNone);
			}

			BackgroundAnimationFactory.ChooseNewBackgroundColor(bundle);
			BackgroundAnimationFactory.UpdateBackgroundColor(bundle, bundle.StartTime);

			return true;
		}
	}
}
