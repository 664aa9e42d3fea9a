/*
 * Reveals a white panel across one word through the mask modes: the word clone is marked
 * Mask.Write and a solid square Mask.UseInvert. The square is sized to the word's scaled bounds
 * and anchored at its left centre. It then widens from nearly zero to full width over the whole
 * note while the word is shown.
 */
using System;
using OpenTK.Graphics;

namespace Evvitec.Video
{
	public class MaskingTestAnimtion : IWordAnimation
	{
		public bool Animate(WordAnimationBundle bundle)
		{
			CanUseThisAnimation(bundle);

			SceneGraphObject word = bundle.DittyWord.obj.Clone();
            word.Scale = new OpenTK.Vector3(bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1.0f);
			word.mesh.ComputeBoundingBox();
			word.enabled = 0f;

			SceneGraphObject overlay = ObjectShapes.Square(OpenGLShaders.Solid);
			overlay.enabled = 0f;
			overlay.mesh.ComputeBoundingBox();

			OpenTK.Vector3 targetOverlayWidth;

			// Size ratio times the word's scale, padded by 5%: a word mesh twice the square's
			// width at scale 0.5 gives 2 * 0.5 * 1.05 = 1.05 on X.
			targetOverlayWidth = new OpenTK.Vector3(
					(word.mesh.width / overlay.mesh.width) * word.Scale.X * 1.05f,
					(word.mesh.height / overlay.mesh.height) * word.Scale.Y * 1.05f,
					1.0f);
			overlay.Scale = targetOverlayWidth;
			overlay.mesh.ComputeBoundingBox();

			overlay.color = DittyColors.TextWhite;

			// The pivot moves to the left centre and the square shifts left by half its scaled
			// width, so the X scaling below is taken about that edge.
			overlay.mesh.SetPivot(Mesh.PivotPosition.LEFT_CENTER);

			overlay.Move(new OpenTK.Vector3(-(overlay.mesh.width * overlay.Scale.X)/2, 0f, 0f));

			word.mMask = Mask.Write;
			overlay.mMask = Mask.UseInvert;

			bundle.Parent.Add(word);
			bundle.Parent.Add(overlay);

			float duration = bundle.DittyWord.NoteLength;
			// Only the overlay's start is held at 0.01 or later; the word's window uses the raw
			// StartTime.
			float startTime = Math.Max(bundle.DittyWord.StartTime, 0.01f);

			overlay.Scale = new OpenTK.Vector3(0.0001f, targetOverlayWidth.Y, 1.0f);
			Animator.Enabled(bundle.Timeline, overlay, startTime, bundle.DittyWord.StartTime + duration);
			Animator.ScaleX(bundle.Timeline, overlay, targetOverlayWidth.X, duration, startTime, TweenEngine.TweenEquations.easeInOutQuad);
			Animator.Enabled(bundle.Timeline, word, bundle.DittyWord.StartTime, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength);

			return true;
		}

		public bool CanUseThisAnimation(WordAnimationBundle bundle)
		{
			if (bundle.DittyWord.NoteLength < 0.75f)
			{
				return false;
			}
			return true;
		}
	}
}
