/*
 * Builds a word reveal from nine horizontal bars in one random accent color, stacked down the
 * frame, which grow from near-zero width one after another. The middle bar (row 4) carries a copy
 * of the word in a contrasting text color. Two thirds into the note every bar snaps back and grows
 * again in the same order. Every object starts disabled, so only the Animator windows on
 * bundle.Timeline make it visible.
 */
using System;
using Evvitec;
using OpenTK.Graphics;
using System.Linq;
using TweenEngine;

namespace Evvitec.Video
{
	public class DataReveal : IWordAnimation
	{
		public bool Animate (WordAnimationBundle bundle) {
			if (!CanUseThisAnimation (bundle)) {
				return false;
			}

			var palette = bundle.DittyColorPalette;
			var colors = palette.AccentColors.ToList();
			int index = Toolbox.RandomNumber (0, colors.Count);
			Color4 rectangleColor = colors [index];

			float biggestPossibleWordSize = ServiceManager.Instance.DittySize * .30f;
			// Bar height unit: with DittySize 9, squareSize = 9 / 9 / 1.7 ≈ 0.588, and each bar is
			// drawn 0.6 of that tall.
			var squareSize = ServiceManager.Instance.DittySize / 9f / 1.7f;
			SceneGraphObject[] numberButtons = new SceneGraphObject[9];

			var orangeSquare = ObjectShapes.Square (OpenGLShaders.Solid);


			var sentenceWord = bundle.DittyWord.obj.Clone();
			sentenceWord.enabled = 0;
			sentenceWord.mesh.ComputeBoundingBox ();


			for (int i = 0; i < 9; i++) {
				numberButtons [i] = ObjectShapes.Square (OpenGLShaders.Solid);
				numberButtons [i].color = rectangleColor;
				numberButtons [i].enabled = 0;
				// Rows are one ninth of DittySize apart, starting just below the top edge; with
				// DittySize 9, bar 0 sits at y ≈ 4.03 and bar 8 eight units lower.
				numberButtons [i].Position = new OpenTK.Vector3 (0, ServiceManager.Instance.DittySize / 2 - (squareSize * .8f + ServiceManager.Instance.DittySize / 9 * i), 0);
				numberButtons [i].Scale = new OpenTK.Vector3 (0.0001f, squareSize * .6f, 1);
				bundle.Parent.Add (numberButtons [i]);
			}

			if (Toolbox.ColorIsDark (rectangleColor)) {
				sentenceWord.color = DittyColors.TextWhite;
			} else {
				sentenceWord.color = DittyColors.TextBlack;
			}
			float sentenceWordScale = squareSize / sentenceWord.mesh.height * .85f;
			sentenceWord.Scale = new OpenTK.Vector3 (sentenceWordScale, sentenceWordScale, 1);
			float sentenceWordWidth = sentenceWord.mesh.width * sentenceWordScale;
			float squareWidth = orangeSquare.mesh.width * biggestPossibleWordSize;

			sentenceWord.mesh.ComputeBoundingBox ();

			orangeSquare.enabled = 0;
			orangeSquare.Position = new OpenTK.Vector3 (0, ServiceManager.Instance.DittySize / 2 - (squareSize * .8f + ServiceManager.Instance.DittySize / 9 * 4), 0);

			// The backing bar keeps the default width unless the scaled word is wider than
			// orangeSquare.mesh.width * biggestPossibleWordSize; then it becomes 105% of the word
			// width as a fraction of DittySize.
			float orangeSquareScale = sentenceWordWidth > squareWidth ? (sentenceWordWidth / ServiceManager.Instance.DittySize) *1.05f : biggestPossibleWordSize;
			orangeSquare.Scale = new OpenTK.Vector3 (orangeSquareScale, squareSize * .6f , 1);
			orangeSquare.color = rectangleColor;

			bundle.Parent.Add (orangeSquare);
			bundle.Parent.Add (sentenceWord);


			// NoteLength 1.8 gives 1.8 / 3 / 9 ≈ 0.067 per bar, and bar i starts at StartTime +
			// 0.067 * i * 0.9, so bar 8 starts about 0.48 in; the word shows just after bar 4
			// starts.
			float lengthOfAnimation = bundle.DittyWord.NoteLength / 3 / 9;
			float sentenceWordPauseTime = bundle.DittyWord.NoteLength * 0.666f;

			Animator.Enabled (bundle.Timeline, sentenceWord, Math.Max(bundle.DittyWord.StartTime + lengthOfAnimation * 4,.01f), bundle.DittyWord.StartTime + sentenceWordPauseTime + lengthOfAnimation * 3);
			for (int i = 0; i < 9; i++) {
				float beginnningTime = bundle.DittyWord.StartTime + lengthOfAnimation * (i) * .9f;
				float endingTime = bundle.DittyWord.StartTime + lengthOfAnimation * (i + 1);

				Animator.Enabled (bundle.Timeline, numberButtons [i], Math.Max (beginnningTime, 0.01f), Math.Min (endingTime, bundle.FinalTime));
				Animator.ScaleX (bundle.Timeline, numberButtons[i], biggestPossibleWordSize, lengthOfAnimation, beginnningTime, TweenEquations.easeNone);

			}
			Animator.Enabled (bundle.Timeline, orangeSquare, Math.Max(bundle.DittyWord.StartTime + lengthOfAnimation * 4 * .9f,.01f), bundle.DittyWord.StartTime + lengthOfAnimation *4*.9f + bundle.DittyWord.NoteLength * .666f);

			for (int i = 0; i < 9; i++) {
				var sentenceAnimationTime = bundle.DittyWord.NoteLength * .666f;
				var beginnningTime = bundle.DittyWord.StartTime + lengthOfAnimation * (i) * .9f + sentenceAnimationTime;
				var endingTime = bundle.DittyWord.StartTime + lengthOfAnimation * (i + 1) + sentenceAnimationTime;
			
				// Second pass, shifted by two thirds of the note: each bar is snapped to 0.001
				// width at that moment, then re-enabled and regrown on the same staggered
				// schedule.
				Animator.ScaleX (bundle.Timeline, numberButtons [i], 0.001f, .001f, bundle.DittyWord.StartTime + sentenceAnimationTime, TweenEquations.easeNone);
				Animator.Enabled (bundle.Timeline, numberButtons [i], Math.Max(beginnningTime,.01f), endingTime);
				Animator.ScaleX (bundle.Timeline, numberButtons[i], biggestPossibleWordSize, lengthOfAnimation, beginnningTime, TweenEquations.easeNone);


			}

			
			return true;
		}

		public bool CanUseThisAnimation (WordAnimationBundle bundle) {
			// Notes shorter than one time unit make Animate return false before anything is added.
			if (bundle.DittyWord.NoteLength < 1) {
				return false;
			}
			return true;
		}

	}
}
