/*
 * Steps six copies of the word, alternating black and a highlight colour, along a diagonal, then
 * adds the final word just past the last one. Copies appear one at a time every NoteLength / 12.
 * All copies stay until the note ends. The diagonal runs up-left or down-left, chosen at random
 * once per call.
 */
using System;
using OpenTK.Graphics;
using TweenEngine;
using System.Linq;

using OpenTK;

namespace Evvitec.Video
{
	public class Stack : IWordAnimation
	{
		public bool Animate(WordAnimationBundle bundle)
		{
			if (!CanUseThisAnimation(bundle))
			{
				return false;
			}

			// For NoteLength 1.2 the step is 0.1, so copies appear at +0.1 through +0.6 and the
			// final word at +0.7.
			float totalScaleTime = bundle.DittyWord.NoteLength / 2f / 6f;

			// The diagonal step scales with DittySize; at 90 it is 1.
			float factor = ServiceManager.Instance.DittySize / 90f;

			var randomIndex = Toolbox.RandomNumber(0, bundle.DittyColorPalette.AccentColors.Length);
			Color4 highlightColor = bundle.DittyColorPalette.AccentColors[randomIndex];

			// left is true unless RandomNumber returns 1.
			bool left = Toolbox.RandomNumber(0, 2) != 1;

			SceneGraphObject actWord = bundle.DittyWord.obj.Clone();
			actWord.enabled = 0;
            actWord.Scale = new Vector3(bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1.0f);

			SceneGraphObject[] rollingWords = new SceneGraphObject[6];
			for (int i = 0; i < 6; i++)
			{
				rollingWords[i] = bundle.DittyWord.obj.Clone();
				rollingWords[i].enabled = 0;
                rollingWords[i].Scale = new Vector3(bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1.0f);
				bundle.Parent.Add(rollingWords[i]);
				if (i % 2 == 0)
				{
					rollingWords[i].color = DittyColors.TextBlack;
				}
				else
				{
					rollingWords[i].color = highlightColor;
				}
			}

			bundle.Parent.Add(actWord);

			int cycle = 0;
			Vector3 curPos = new OpenTK.Vector3();
			for(int i = 0; i < 6; i++)
			{
				cycle++;
				Vector3 newPos;
				if(left)
				{
                    // Copy i sits (6 - i) steps left and the same distance up, or down when left
                    // is false, so copy 0 is farthest out and copy 5 is one step from the origin;
                    // each index sits 0.01 further back on Z.
                    newPos = new OpenTK.Vector3(-factor * (6 - i), factor * (6 - i), -i/100f);
				}
				else
				{
                    newPos = new OpenTK.Vector3(-factor * (6 - i), -factor * (6 - i), -i/100f);
				}
				rollingWords[i].Position = newPos;
				curPos = newPos;

				Animator.Enabled(bundle.Timeline, rollingWords[i], Math.Max(bundle.DittyWord.StartTime + totalScaleTime * cycle, 0.01f), Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime));
			}

			// One more step along the diagonal from copy 5 lands the final word at X and Y zero,
			// at Z -0.06, just behind copy 5 at -0.05.
			actWord.Position = new Vector3(curPos.X + factor, left? curPos.Y - factor : curPos.Y + factor, -0.06f);  // Don't stack on top of last tile.
			Animator.Enabled(bundle.Timeline, actWord, Math.Max(bundle.DittyWord.StartTime + totalScaleTime * (cycle + 1), 0.01f), Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime));

			return true;
		}

		public bool CanUseThisAnimation(WordAnimationBundle bundle)
		{
			// Notes shorter than 0.5 and words over 5 characters are rejected.
			if (bundle.DittyWord.NoteLength < 0.5f || bundle.DittyWord.WordText.Length > 5)
			{
				return false;
			}
			return true;
		}
	}
}
