/*
 * Covers a word with three growing panels, then wipes a fourth white panel away to reveal the
 * word. Every panel is sized to 105% of the word's scaled bounds. Two panels take the first two
 * accent colours and one is white; these three are anchored on the left and widen one after
 * another with a short stagger. When they finish, the fourth, anchored on the right, shrinks from
 * full width to zero while the word is shown.
 */
using System;
using System.Linq;

using TweenEngine;

namespace Evvitec.Video
{
	public class Unwipe : IWordAnimation
	{
		public bool Animate(WordAnimationBundle bundle)
		{
			if (!CanUseThisAnimation(bundle))
			{
				return false;
			}

			SceneGraphObject word = bundle.DittyWord.obj.Clone();
            word.Scale = new OpenTK.Vector3(bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1.0f);
			word.mesh.ComputeBoundingBox();
			word.enabled = 0f;

			bundle.Parent.Add(word);

            OpenTK.Vector3 targetOverlayWidth = new OpenTK.Vector3(1, 1, 1);

			SceneGraphObject[] overlays = new SceneGraphObject[4];
			for (int i = 0; i < overlays.Length; i++)
			{
                overlays[i] = ObjectShapes.Square(OpenGLShaders.Solid);
				overlays[i].enabled = 0f;
				overlays[i].mesh.ComputeBoundingBox();

                // All four squares get the same target, so the value left after the loop serves
                // for every panel below.
                targetOverlayWidth = new OpenTK.Vector3(
					(word.mesh.width / overlays[i].mesh.width) * word.Scale.X * 1.05f,
					(word.mesh.height / overlays[i].mesh.height) * word.Scale.Y * 1.05f,
					1.0f);
				overlays[i].Scale = targetOverlayWidth;
				overlays[i].mesh.ComputeBoundingBox();

				// Panels 0 to 2 pivot on their left centre and shift left by half their scaled
				// width; panel 3 pivots on its right centre and shifts right, so its X scale is
				// taken about the opposite side.
				switch(i)
				{
					case 0:
						overlays[i].color = bundle.DittyColorPalette.AccentColors[0];
						overlays[i].mesh.SetPivot(Mesh.PivotPosition.LEFT_CENTER);
						overlays[i].Move(new OpenTK.Vector3(-(overlays[i].mesh.width * overlays[i].Scale.X)/2, 0f, 0f));
					break;

					case 1:
						overlays[i].color = bundle.DittyColorPalette.AccentColors[1];
						overlays[i].mesh.SetPivot(Mesh.PivotPosition.LEFT_CENTER);
						overlays[i].Move(new OpenTK.Vector3(-(overlays[i].mesh.width * overlays[i].Scale.X)/2, 0f, 0f));
					break;

					case 2:
						overlays[i].color = DittyColors.TextWhite;
						overlays[i].mesh.SetPivot(Mesh.PivotPosition.LEFT_CENTER);
						overlays[i].Move(new OpenTK.Vector3(-(overlays[i].mesh.width * overlays[i].Scale.X)/2, 0f, 0f));
					break;

					case 3:
						overlays[i].color = DittyColors.TextWhite;
						overlays[i].mesh.SetPivot(Mesh.PivotPosition.RIGHT_CENTER);
						overlays[i].Move(new OpenTK.Vector3((overlays[i].mesh.width * overlays[i].Scale.X)/2, 0f, 0f));
					break;
				}

				bundle.Parent.Add(overlays[i]);
			}

			// Each wipe lasts a quarter of the note, capped at 0.5: for NoteLength 1.2 the
			// duration is 0.3 and delayTime is 0.15, so panels 0, 1 and 2 start at +0, +0.075 and
			// +0.15.
			float duration = Math.Min(bundle.DittyWord.NoteLength / 4f, 0.5f);
			float delayTime = duration / 2f;
			for (int i = 0; i < overlays.Length - 1; i++)
			{
				float startTime = Math.Max(bundle.DittyWord.StartTime + delayTime * (i / 2f), 0.01f);

				// Only the first three panels start nearly zero wide; panel 3 keeps its full size
				// to shrink from.
				overlays[i].Scale = new OpenTK.Vector3(0.0001f, targetOverlayWidth.Y, 1.0f);
				// All three stay enabled until StartTime + 1.5 * delayTime + duration, which is
				// +0.525 in the same example.
				Animator.Enabled(bundle.Timeline, overlays[i], startTime, bundle.DittyWord.StartTime + delayTime * ((overlays.Length - 1) / 2f) + duration);
				Animator.ScaleX(bundle.Timeline, overlays[i], targetOverlayWidth.X, duration, startTime, TweenEngine.TweenEquations.easeInOutQuad);
			}

			// The last panel and the word start just as the first three windows close, at +0.525
			// in the example, and the panel shrinks to zero over one duration.
			float startTime2 = Math.Max(bundle.DittyWord.StartTime + duration + delayTime * ((overlays.Length - 1) / 2f), 0.01f);

			Animator.Enabled(bundle.Timeline, overlays[overlays.Length - 1], startTime2, startTime2 + duration);
			Animator.ScaleX(bundle.Timeline, overlays[overlays.Length - 1], 0f, duration, startTime2, TweenEngine.TweenEquations.easeInOutQuad);

			Animator.Enabled(bundle.Timeline, word, startTime2, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength);

			return true;
		}

		public bool CanUseThisAnimation(WordAnimationBundle bundle)
		{
			// Notes shorter than 0.75 are rejected.
			if (bundle.DittyWord.NoteLength < 0.75f)
			{
				return false;
			}
			return true;
		}
	}
}
