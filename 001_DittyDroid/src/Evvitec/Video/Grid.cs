/*
 * Places nine clones of the word in a three-by-three layout and recolours them during the note.
 * Animate stops if CanUseThisAnimation rejects the bundle. It then builds a colour pool from two
 * ten-step analogous ranges around the first two accent colours. Next it places each clone and
 * adds it to the parent with one shared Enabled window. Last, it schedules three rounds of
 * near-instant colour changes. The fields are overwritten on every call.
 */
using System;
using TweenEngine;
using OpenTK.Graphics;
using System.Collections.Generic;

using OpenTK;

namespace Evvitec.Video
{
	public class Grid : IWordAnimation
	{
		private float wordScale;
		private float positionOffset;

		private SceneGraphObject[] wordClones;

		private List<Color4> colors;

		public bool Animate(WordAnimationBundle bundle)
		{
			if (!CanUseThisAnimation(bundle))
			{
				return false;
			}

			wordScale = bundle.DittyWord.correctScale / ServiceManager.Instance.DittySize;

			wordClones = new SceneGraphObject[9];
            // Spacing between cells: with a DittySize of 90 it is 90 / 2 * 0.666 = 29.97.
            positionOffset = (float)ServiceManager.Instance.DittySize / 2.0f * 0.666f;

			colors = new List<Color4>();

			Color4[] colorAnalog1 = ColorEquations.ColorAnalogous(bundle.DittyColorPalette.AccentColors[0], 10);
			Color4[] colorAnalog2 = ColorEquations.ColorAnalogous(bundle.DittyColorPalette.AccentColors[1], 10);
			for (int i = 0; i < colorAnalog1.Length; i++)
			{
				colors.Add(colorAnalog1[i]);
			}
			for (int i = 0; i < colorAnalog2.Length; i++)
			{
				colors.Add(colorAnalog2[i]);
			}

			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					int index = 3 * i + j;
					wordClones[index] = bundle.DittyWord.obj.Clone();
					wordClones[index].Scale = new Vector3(wordScale, wordScale, 1.0f);
					wordClones[index].color = colors[Toolbox.RandomNumber(0, colors.Count)];
					wordClones[index].enabled = 0;
                    // Column j runs from -offset to +offset and row i from +offset down to
                    // -offset, so index 0 is top left and index 8 is bottom right.
                    wordClones[index].Position = new Vector3(-positionOffset + positionOffset * j, positionOffset - i*positionOffset, 0.0f);
					bundle.Parent.Add(wordClones[index]);

					// The window starts no earlier than 0.01 and ends no later than FinalTime.
					Animator.Enabled(bundle.Timeline, wordClones[index], Math.Max(bundle.DittyWord.StartTime, 0.01f), Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime));
				}
			}

			for (int j = 0; j < 3; j++)
			{
				for (int i = 0; i < 9; i++)
				{
					Color4 newColor = colors[Toolbox.RandomNumber(0, colors.Count)];
					// The three rounds fall at the start of each third of the note: for NoteLength
					// 1.2 they fall at StartTime, +0.4 and +0.8.
					float time = bundle.DittyWord.StartTime + j * (bundle.DittyWord.NoteLength / 3.0f);
					Animator.Color(bundle.Timeline, wordClones[i], new Vector3(newColor.R, newColor.G, newColor.B), 0.001f, time, TweenEngine.TweenEquations.easeNone);
				}
			}

			return true;
		}

		public bool CanUseThisAnimation(WordAnimationBundle bundle)
		{

			// Both must hold: the word has at most 10 characters and the note is longer than 0.8.
			bool wordTextFits = bundle.DittyWord.WordText.Length <= 10;
			bool noteLengthFits = bundle.DittyWord.NoteLength > 0.8f;
			return wordTextFits && noteLengthFits;
		}

	}
}
