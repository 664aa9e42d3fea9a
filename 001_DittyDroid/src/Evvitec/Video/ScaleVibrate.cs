/*
 * Plays a word as a white clone that shrinks from ten times its correct scale to 1.5 times,
 * jitters around that size at 30 steps per second, then grows back and half-fades near the note's
 * end. Animate returns false and queues nothing unless CanUseThisAnimation accepts the note
 * length.
 */
using System;
using OpenTK.Graphics;
using System.Linq;
using TweenEngine;

using OpenTK;

namespace Evvitec.Video
{
	public class ScaleVibrate : IWordAnimation
	{
		public bool Animate(WordAnimationBundle bundle)
		{
			if (!CanUseThisAnimation(bundle))
			{
				return false;
			}

			float startScale = bundle.DittyWord.correctScale * 10f;
			float goalScale = bundle.DittyWord.correctScale * 1.5f;

			SceneGraphObject wordClone = bundle.DittyWord.obj.Clone();
			// Hidden at first; the Enabled call shows it from startTime until the note's end or
			// FinalTime, whichever is earlier.
			wordClone.enabled = 0;
			wordClone.color = DittyColors.TextWhite;
			wordClone.Scale = new OpenTK.Vector3(startScale, startScale, 1.0f);
			bundle.Parent.Add(wordClone);

			// Start times below 0.1 are raised to 0.1, and later steps repeat this clamp.
			float startTime = Math.Max(bundle.DittyWord.StartTime, 0.1f);
			// Jitter fills 70% of the note: NoteLength 1.0 gives 21 steps, running from 0.2 to 0.9
			// of the note.
			int cycles = (int) System.Math.Floor(bundle.DittyWord.NoteLength * 0.7 * 30.0);

			Animator.Enabled(bundle.Timeline, wordClone, startTime, Math.Min(startTime + bundle.DittyWord.NoteLength, bundle.FinalTime));
			Animator.ScaleXYZ(bundle.Timeline, wordClone, new OpenTK.Vector3(goalScale, goalScale, 1.0f), bundle.DittyWord.NoteLength * 0.2f, startTime, TweenEngine.TweenEquations.easeInQuart);

			for (int i = 0; i < cycles; i++)
			{
				// Steps alternate between 95% and 105% of goalScale.
				float newScale = i % 2 == 0 ? 0.95f : 1.05f;

				startTime = Math.Max(bundle.DittyWord.StartTime, 0.1f) + bundle.DittyWord.NoteLength * 0.2f + (1f / 30f) * i;
                Animator.ScaleXYZ(bundle.Timeline, wordClone, new OpenTK.Vector3(goalScale * newScale, goalScale * newScale, 1.0f), 1f / 30f, startTime, TweenEngine.TweenEquations.easeNone);
			}

			// Begins where the last jitter step ends.
			startTime = Math.Max(bundle.DittyWord.StartTime, 0.1f) + bundle.DittyWord.NoteLength * 0.9f;
            Animator.ScaleXYZ(bundle.Timeline, wordClone, new OpenTK.Vector3(startScale, startScale, 1.0f), bundle.DittyWord.NoteLength * 0.1f, startTime, TweenEngine.TweenEquations.easeOutQuart);
			Animator.Opacity(bundle.Timeline, wordClone, 0.5f, bundle.DittyWord.NoteLength * 0.1f, startTime, TweenEngine.TweenEquations.easeNone);

			return true;
		}

		public bool CanUseThisAnimation(WordAnimationBundle bundle)
		{
			if (bundle.DittyWord.NoteLength < 0.2f || bundle.DittyWord.NoteLength > 1.25f)
			{
				return false;
			}
			return true;
		}
	}
}
