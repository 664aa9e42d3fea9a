/*
 * Shrinks three stacked copies of the word from five times the target scale down to it, one after
 * another. Two ribbon copies in the first two accent colours lead and a white copy follows. Each
 * copy starts its shrink a fixed delay after the one before it. The ribbons show only while they
 * shrink, but the white copy stays until the note ends.
 */
using System;
using OpenTK.Graphics;
using TweenEngine;

namespace Evvitec.Video
{
	public class OffsetScale : IWordAnimation
	{
		public bool Animate(WordAnimationBundle bundle)
		{
			if (!CanUseThisAnimation(bundle))
			{
				return false;
			}

			float wordScale = bundle.DittyWord.correctScale;
			float originalWordScale = bundle.DittyWord.correctScale * 5f;

			// For NoteLength 1.8, each shrink lasts 1.8 / 6 = 0.3 and each copy starts 0.1 after
			// the previous one.
			float totalScaleTime = bundle.DittyWord.NoteLength / 2f / 3f;
			float wordDelay = bundle.DittyWord.NoteLength / 2f / 3f / 3f;

			Color4 color1 = bundle.DittyColorPalette.AccentColors[0];
			Color4 color2 = bundle.DittyColorPalette.AccentColors[1];

			SceneGraphObject actWord = bundle.DittyWord.obj.Clone();
			actWord.enabled = 0;
			actWord.color = DittyColors.TextWhite;

			SceneGraphObject[] wordRibbon = new SceneGraphObject[2];
			wordRibbon[0] = bundle.DittyWord.obj.Clone();
			wordRibbon[1] = bundle.DittyWord.obj.Clone();

			bundle.Parent.Add(wordRibbon[0]);
			bundle.Parent.Add(wordRibbon[1]);
			bundle.Parent.Add(actWord);

			wordRibbon[0].enabled = 0;
			wordRibbon[1].enabled = 0;

			wordRibbon[0].color = color1;
			wordRibbon[1].color = color2;

			SceneGraphObject[] rollingWords = new SceneGraphObject[3];

			rollingWords[0] = wordRibbon[0];
			rollingWords[1] = wordRibbon[1];
			rollingWords[2] = actWord;

			for (int i = 0; i < rollingWords.Length; i++)
			{
				float startTime = Math.Max(bundle.DittyWord.StartTime + wordDelay * i, 0.01f);
				// The white copy, the last in the array, stays until the note ends; earlier copies
				// end when their shrink ends, capped at FinalTime.
				float endTime = i != rollingWords.Length - 1 ? Math.Min(bundle.DittyWord.StartTime + wordDelay * i + totalScaleTime, bundle.FinalTime) : Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime);

				Animator.Enabled(bundle.Timeline, rollingWords[i], startTime, endTime);

				//act for the depth sorting as this has yet to be added
				rollingWords[i].Position = new OpenTK.Vector3(0, 0, -i/100f);

                // Each copy is reset to 5x before its tween to the normal scale; the tween start
                // uses the unclamped start time.
                rollingWords[i].Scale = new OpenTK.Vector3(originalWordScale, originalWordScale, 1.0f);
                Animator.ScaleXYZ(bundle.Timeline, rollingWords[i], new OpenTK.Vector3(wordScale, wordScale, 1.0f), totalScaleTime, bundle.DittyWord.StartTime + wordDelay * i, TweenEngine.TweenEquations.easeInCubic);
			}

			return true;
		}

		public bool CanUseThisAnimation(WordAnimationBundle bundle)
		{
			// Notes shorter than 0.7 are rejected; word length is not checked.
			if (bundle.DittyWord.NoteLength < 0.7f)
			{
				return false;
			}
			return true;
		}
	}
}
