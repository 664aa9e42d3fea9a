/*
 * Slides five copies of the word in from the left, holds them briefly, and slides them out to the
 * right, each copy a little behind the previous one. Up to four accent colours are drawn at random
 * without repeats. The white copy leads the list and the coloured copies follow. All copies are
 * added to the parent in reverse list order and share one Enabled window that runs one second past
 * the note.
 */
using System;
using OpenTK.Graphics;
using System.Collections.Generic;
using System.Linq;
using TweenEngine;

using OpenTK;

namespace Evvitec.Video
{
	public class OffsetSlide : IWordAnimation
	{
		public bool Animate(WordAnimationBundle bundle)
		{
			if (!CanUseThisAnimation(bundle))
			{
				return false;
			}

			// Each slide, in and out, lasts half the note.
			float quarterTime = bundle.DittyWord.NoteLength / 2f;
			// The stagger between copies is NoteLength / 32: for NoteLength 1.6 it is 0.05, so the
			// last copy trails the first by 0.2.
			float wordDelay = bundle.DittyWord.NoteLength / 8f / 4f;

			List<Color4> tempColors = bundle.DittyColorPalette.AccentColors.ToList();

			Color4[] usedColors = new Color4[4];

			SceneGraphObject actWord = bundle.DittyWord.obj.Clone();
			actWord.enabled = 0;
			actWord.color = DittyColors.TextWhite;
			actWord.Scale = new Vector3(bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1.0f);

			List<SceneGraphObject> slidingWords = new List<SceneGraphObject>();

			int colorCount = 0;
			for (int ndx = 0; ndx < bundle.DittyColorPalette.AccentColors.Length; ndx++)
			{
				if (colorCount >= 4)
				{
					break;
				}

				// Removing each pick from tempColors keeps the chosen colours distinct.
				int randomIndex = Toolbox.RandomNumber(0, tempColors.Count);
				usedColors[ndx] = tempColors[randomIndex];
				tempColors.RemoveAt(randomIndex);
				colorCount++;
			}

			slidingWords.Add(actWord);

			for (int i = 0; i < 4; i++)
			{
				SceneGraphObject wordClone = bundle.DittyWord.obj.Clone();
				wordClone.color = usedColors[i];
				wordClone.enabled = 0;
				slidingWords.Add(wordClone);
			}

			// Adding in reverse puts the coloured copies into the parent before the white one.
			for(int i = slidingWords.Count - 1; i >= 0; i--)
			{
				bundle.Parent.Add(slidingWords[i]);
				slidingWords[i].enabled = 0;
				slidingWords[i].Scale = new Vector3(bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1.0f);
			}

			for (int i = 0; i < slidingWords.Count; i++)
			{
				// Every copy starts one DittySize to the left, and each later index sits 0.01
				// further back on Z.
				slidingWords[i].Position = new OpenTK.Vector3(-ServiceManager.Instance.DittySize, 0, -i/100f);

				float startTime = Math.Max(bundle.DittyWord.StartTime, 0.01f);
				float endTime = Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength + 1f, bundle.FinalTime);

				Animator.Enabled(bundle.Timeline, slidingWords[i], startTime, endTime);

				// Copy i slides to the centre from StartTime + i * wordDelay and starts leaving as
				// soon as it arrives: for NoteLength 1.6, copy 0 arrives at +0.8 and reaches
				// +DittySize at +1.6.
				Animator.PositionX(bundle.Timeline, slidingWords[i], 0, quarterTime, bundle.DittyWord.StartTime + wordDelay * i, TweenEngine.TweenEquations.easeOutCubic);
				Animator.PositionX(bundle.Timeline, slidingWords[i], ServiceManager.Instance.DittySize, quarterTime, bundle.DittyWord.StartTime + wordDelay * i + quarterTime, TweenEngine.TweenEquations.easeInCubic);
			}


			return true;
		}

		public bool CanUseThisAnimation(WordAnimationBundle bundle)
		{
			// Notes shorter than 0.7 are rejected.
			if (bundle.DittyWord.NoteLength < 0.7f)
			{
				return false;
			}
			return true;
		}
	}
}
