/*
 * Builds a wheel of 18 circle segments that fans open from StartTime and then sweeps shut, with
 * one extra segment sweeping through at the end. Segments cycle through six colors taken from the
 * palette, and the background switches to the third of them halfway through. It needs a Duration
 * of at least 1.2 s.
 */
using System;
using TweenEngine;
using OpenTK;
using OpenTK.Graphics;

namespace Evvitec.Video
{
	public class ColorWheel : IBackgroundAnimation
	{
        private const int amountOfSegements = 18;

	    public bool Animate(BackgroundAnimationBundle bundle)
	    {
	        if (!CanUseThisAnimation(bundle))
	            return false;

	        SceneGraphObject[] segments = new SceneGraphObject[amountOfSegements];
	        Color4[] colors = new Color4[6];

	        // Palettes with fewer than six colors are padded by wrapping around and shifting the
	        // color by 10. With four colors, slots 4 and 5 become shifted copies of colors 0 and
	        // 1.
	        for (int i = 0; i < 6; i++)
	        {
	            if (i < bundle.DittyColorPalette.BackgroundColors.Length)
	                colors[i] = bundle.DittyColorPalette.BackgroundColors[i];
	            else
	                colors[i] = ColorEquations.ShiftColor(bundle.DittyColorPalette.BackgroundColors[i % bundle.DittyColorPalette.BackgroundColors.Length], 10);
	        }

	        for (int i = 0; i < amountOfSegements; i++)
	        {
	            SceneGraphObject segment = ObjectShapes.CircleSegment(OpenGLShaders.SolidLut);
				segment.enabled = 0f;
				segment.color = colors[i % 6];
	            segments[i] = segment;
				bundle.Parent.Add(segment);
	        }

	        SceneGraphObject otherSegment = ObjectShapes.CircleSegment(OpenGLShaders.SolidLut);
			otherSegment.enabled = 0f;
	        otherSegment.color = colors[0];
	        bundle.Parent.Add(otherSegment);

	        float invertTime = bundle.Duration * 0.35f;

	        for (int i = 0; i < amountOfSegements; i++)
	        {
	            // Segment 0 is removed at 65% of Duration, and segment 17 at 100%. For example,
	            // with Duration 2, invertTime is 0.7 and segment 9 goes at about StartTime + 1.67.
	            float segmentTimeToRemove = bundle.StartTime + (bundle.Duration * 0.65f) + (invertTime * (i/17f));

				// The enable window starts no earlier than 0.1 and ends no later than FinalTime.
				Animator.Enabled (bundle.Timeline, segments [i], Math.Max (bundle.StartTime, 0.1f),
					Math.Min (segmentTimeToRemove, bundle.FinalTime));

	            // Each segment opens to -20° per index over a time proportional to its index, so
	            // segment 17 reaches -340° last. Segment 0 is already at 0°.
	            Animator.RotateZ(bundle.Timeline, segments[i], -20 * i, invertTime / 18f * i, bundle.StartTime, TweenEquations.easeNone);
	            Animator.RotateZ(bundle.Timeline, segments[i], -340f, invertTime / 18f * (amountOfSegements - i), segmentTimeToRemove, TweenEquations.easeNone);
	        }

	        // This segment appears when the first wheel segment is removed and covers the closing
	        // sweep.
	        var otherTimeToRemove = bundle.StartTime + (bundle.Duration * 0.65f);

			Animator.Enabled (bundle.Timeline, otherSegment, Math.Max (otherTimeToRemove, 0.1f),
				Math.Min (bundle.StartTime + bundle.Duration, bundle.FinalTime));

	        Animator.RotateZ(bundle.Timeline, otherSegment, -340f, invertTime, otherTimeToRemove, TweenEquations.easeNone);
	        BackgroundAnimationFactory.CurrentBackgroundColor = colors[2];
	        BackgroundAnimationFactory.UpdateBackgroundColor(bundle, bundle.StartTime + (bundle.Duration * 0.5f));

	        return true;
	    }

		public bool CanUseThisAnimation(BackgroundAnimationBundle bundle){
	        if (bundle.Duration < 1.2f)
	            return false;

	        return true;
		}
	}
}
