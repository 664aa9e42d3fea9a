/*
 * Pops one word clone in with an elastic scale-up from 75% to full scale at the note's start and
 * keeps it shown until the note ends. CanUseThisAnimation accepts every bundle.
 */
using System;
using TweenEngine;

namespace Evvitec.Video
{
	public class PopIn : IWordAnimation
	{
		public bool Animate(WordAnimationBundle bundle)
		{
			float scaleFactor = bundle.DittyWord.correctScale * 0.75f;
			float goalScale = bundle.DittyWord.correctScale;

            OpenTK.Vector3 Origx = new OpenTK.Vector3(scaleFactor, scaleFactor, 1.0f);
            OpenTK.Vector3 Finalx = new OpenTK.Vector3(goalScale, goalScale, 1.0f);

			// Half the note, held to at most 0.35 below: a NoteLength of 0.5 gives 0.25, and
			// anything over 0.7 gives 0.35.
			float totalScaleTime = bundle.DittyWord.NoteLength / 2f;

			SceneGraphObject wordClone = bundle.DittyWord.obj.Clone();
			wordClone.enabled = 0f;
			wordClone.Position = new OpenTK.Vector3(0, 0, 0);
			bundle.Parent.Add(wordClone);

            //Don't Overscale if the Note is very Long.
            if (totalScaleTime > .35f){ totalScaleTime = .35f;}

			// Initial scale values
			wordClone.Scale = Origx;

			// The window starts no earlier than 0.01 and ends no later than FinalTime, but the
			// scale tween uses the raw StartTime.
			Animator.Enabled(bundle.Timeline, wordClone, Math.Max(bundle.DittyWord.StartTime, 0.01f), Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime));
			Animator.ScaleXYZ(bundle.Timeline, wordClone, Finalx, totalScaleTime * 1, bundle.DittyWord.StartTime, TweenEngine.TweenEquations.easeOutElastic);



			return true;
		}




		public bool CanUseThisAnimation(WordAnimationBundle bundle)
		{
			return true;
		}
	}
}
