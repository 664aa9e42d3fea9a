/*
 * Plays four thin bars and six faded word copies around a single centred word during one note.
 * Animate checks CanUseThisAnimation, creates every object disabled and adds it to the parent,
 * then schedules all changes on the bundle timeline relative to StartTime and NoteLength. The bars
 * stretch and fade early. The copies slide out in left and right pairs from 15% of the note and
 * again from 65%. The centre copy shows from 25% to 66% of the note. Copies are handled in pairs
 * (0,1), (2,3), (4,5), so the copy array length must stay even.
 */
using OpenTK.Graphics;
using TweenEngine;

using OpenTK;

namespace Evvitec.Video
{
	public class InOut : IWordAnimation
	{
		public bool Animate(WordAnimationBundle bundle)
		{
			if (!CanUseThisAnimation(bundle))
			{
				return false;
			}

			float wordScale = bundle.DittyWord.correctScale;
			var solidRings = new SceneGraphObject[4];
			var wordCopy = new SceneGraphObject[6];

			var newWord = bundle.DittyWord.obj.Clone();

			// One accent colour is picked at random and shared by the odd-indexed bars.
			var randomIndex = Toolbox.RandomNumber(0, bundle.DittyColorPalette.AccentColors.Length);
			Color4 highlightColor = bundle.DittyColorPalette.AccentColors[randomIndex];

			//create our solid objects
			for (int i = 0; i < solidRings.Length; i++)
			{
				var solidColor = ObjectShapes.Square(OpenGLShaders.Solid);

				// Bars 0 and 2 are white, bars 1 and 3 take the highlight colour.
				if (i % 2 == 0)
				{
					solidColor.color = DittyColors.TextWhite;
				}
				else
				{
					solidColor.color = highlightColor;
				}

				solidColor.enabled = 0;
				// Bars start almost zero wide and are later scaled to 0.65 on X; their height is
				// 5% of DittySize times the word's scale.
				solidColor.Scale = new Vector3(0.0001f, ServiceManager.Instance.DittySize * 0.05f * bundle.DittyWord.correctScale, 1.0f);

				solidRings[i] = solidColor;

				bundle.Parent.Add(solidColor);
			}

			newWord.enabled = 0;
            newWord.Scale = new Vector3(wordScale, wordScale, 1.0f);
			bundle.Parent.Add(newWord);

			//create our words with a different opacity
			for (int i = 0; i < wordCopy.Length; i++)
			{
				var word1 = bundle.DittyWord.obj.Clone();
                word1.enabled = 0;
                word1.Scale = new Vector3(wordScale, wordScale, 1.0f);

				// Opacity cycles by index mod 3, so copies 0 and 3 get 0.9, copies 1 and 4 get
				// 0.5, and copies 2 and 5 get 0.2.
				switch (i % 3)
				{
					case 0: word1.opacity = 0.9f; break;
					case 1: word1.opacity = 0.5f; break;
					case 2: word1.opacity = 0.2f; break;
				}

				wordCopy[i] = word1;

				bundle.Parent.Add(word1);
			}

			float time;

			float ringTranslateDuration = bundle.DittyWord.NoteLength * 0.4f;
			for (int i = 0; i < solidRings.Length; i++)
			{
				// Bar 3-i starts at StartTime + (4 - i) / 4 of 10% of the note: for NoteLength 2,
				// bar 3 starts at +0.2 and bar 0 at +0.05, so lower-index bars appear first.
				time = bundle.DittyWord.StartTime + (4.0f - i) / 4.0f * (bundle.DittyWord.NoteLength * 0.1f);

				Animator.Enabled(bundle.Timeline, solidRings[3-i], time, time + ringTranslateDuration);
				Animator.ScaleX(bundle.Timeline, solidRings[3-i], 0.65f, ringTranslateDuration, time, TweenEngine.TweenEquations.easeOutQuint);
				// The fade to zero begins halfway through the bar's window and fills its second
				// half, so it ends as the Enabled window closes.
				Animator.Opacity(bundle.Timeline, solidRings[3-i], 0.0f, ringTranslateDuration * 0.5f, time + ringTranslateDuration * 0.5f, TweenEngine.TweenEquations.easeNone);
			}

			//translate out the ribbon words
			float wordTranslateDuration = bundle.DittyWord.NoteLength * 0.35f;
			for (int i = 0; i < wordCopy.Length; i += 2)
			{
				// Pairs start 15% into the note, staggered by 1% of the note per index step: for
				// NoteLength 2, the pairs at i = 0, 2, 4 start at +0.30, +0.34 and +0.38.
				time = bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength * 0.15f + i * (bundle.DittyWord.NoteLength * 0.01f);

				float distOffset = ServiceManager.Instance.DittySize * 0.2f;

				Animator.Enabled(bundle.Timeline, wordCopy[i], time, time + wordTranslateDuration);
				Animator.Enabled(bundle.Timeline, wordCopy[i + 1], time, time + wordTranslateDuration);

				// The even copy of each pair slides left and the odd copy right, each by 20% of
				// DittySize.
				Animator.PositionX(bundle.Timeline, wordCopy[i], -distOffset,  wordTranslateDuration, time, TweenEngine.TweenEquations.easeOutQuad);
				Animator.PositionX(bundle.Timeline, wordCopy[i + 1], distOffset, wordTranslateDuration, time, TweenEngine.TweenEquations.easeOutQuad);

				// Opacity rises to 0.6 over the first quarter of the slide and drops to zero over
				// the last quarter.
				Animator.Opacity(bundle.Timeline, wordCopy[i], 0.6f, wordTranslateDuration * 0.25f, time, TweenEngine.TweenEquations.easeOutQuint);
				Animator.Opacity(bundle.Timeline, wordCopy[i + 1], 0.6f, wordTranslateDuration * 0.25f, time, TweenEngine.TweenEquations.easeOutQuint);

				Animator.Opacity(bundle.Timeline, wordCopy[i], 0f, wordTranslateDuration * 0.25f, time + wordTranslateDuration * 0.75f, TweenEngine.TweenEquations.easeOutQuint);
				Animator.Opacity(bundle.Timeline, wordCopy[i + 1], 0f, wordTranslateDuration * 0.25f, time + wordTranslateDuration * 0.75f, TweenEngine.TweenEquations.easeOutQuint);

				// Just after the slide, position snaps back to zero and opacity is restored, so
				// the second pass starts from the centre.
				Animator.PositionX(bundle.Timeline, wordCopy[i], 0, 0.001f, time + wordTranslateDuration + 0.01f, TweenEngine.TweenEquations.easeNone);
				Animator.PositionX(bundle.Timeline, wordCopy[i + 1], 0, 0.001f, time + wordTranslateDuration + 0.01f, TweenEngine.TweenEquations.easeNone);

				// The switch keys on the pair's even index, so pair 0 restores 0.9, pair 2
				// restores 0.2 and pair 4 restores 0.5 to both of its copies.
				switch (i % 3)
				{
					case 0:
						Animator.Opacity(bundle.Timeline, wordCopy[i], 0.9f, 0.001f, time + wordTranslateDuration + 0.01f, TweenEngine.TweenEquations.easeNone);
						Animator.Opacity(bundle.Timeline, wordCopy[i + 1], 0.9f, 0.001f, time + wordTranslateDuration + 0.01f, TweenEngine.TweenEquations.easeNone);
					break;

					case 1:
						Animator.Opacity(bundle.Timeline, wordCopy[i], 0.5f, 0.001f, time + wordTranslateDuration + 0.01f, TweenEngine.TweenEquations.easeNone);
						Animator.Opacity(bundle.Timeline, wordCopy[i + 1], 0.5f, 0.001f, time + wordTranslateDuration + 0.01f, TweenEngine.TweenEquations.easeNone);
						break;

					case 2:
						Animator.Opacity(bundle.Timeline, wordCopy[i], 0.2f, 0.001f, time + wordTranslateDuration + 0.01f, TweenEngine.TweenEquations.easeNone);
						Animator.Opacity(bundle.Timeline, wordCopy[i + 1], 0.2f, 0.001f, time + wordTranslateDuration + 0.01f, TweenEngine.TweenEquations.easeNone);
						break;
				}


			}

			//translate a subset back onto the screen
			for (int i = 0; i < wordCopy.Length; i += 2)
			{
				// The second pass starts at 65% of the note with the same stagger and repeats the
				// slide and fade-out, without the fade-in or reset.
				time = bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength * 0.65f + i * (bundle.DittyWord.NoteLength * 0.01f);

				float distOffset = ServiceManager.Instance.DittySize * 0.2f;

				Animator.Enabled(bundle.Timeline, wordCopy[i], time, time + wordTranslateDuration);
				Animator.Enabled(bundle.Timeline, wordCopy[i + 1], time, time + wordTranslateDuration);

				Animator.PositionX(bundle.Timeline, wordCopy[i], -distOffset,  wordTranslateDuration, time, TweenEngine.TweenEquations.easeOutQuad);
				Animator.PositionX(bundle.Timeline, wordCopy[i + 1], distOffset, wordTranslateDuration, time, TweenEngine.TweenEquations.easeOutQuad);

				Animator.Opacity(bundle.Timeline, wordCopy[i], 0f, wordTranslateDuration * 0.25f, time + wordTranslateDuration * 0.75f, TweenEngine.TweenEquations.easeOutQuint);
				Animator.Opacity(bundle.Timeline, wordCopy[i + 1], 0f, wordTranslateDuration * 0.25f, time + wordTranslateDuration * 0.75f, TweenEngine.TweenEquations.easeOutQuint);
			}

			// The centre copy is shown only from 25% to 66% of the note.
			Animator.Enabled(bundle.Timeline, newWord, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength * 0.25f, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength * 0.66f);

			return true;
		}

		public bool CanUseThisAnimation(WordAnimationBundle bundle)
		{
			// Notes shorter than 1.2 and words longer than 7 characters are rejected.
			if (bundle.DittyWord.NoteLength < 1.2f || bundle.DittyWord.WordText.Length > 7)
			{
				return false;
			}
			return true;
		}
	}

}
