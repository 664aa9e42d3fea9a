/*
 * Glitches a word into place. The copy jumps through three random spots to the centre in
 * near-instant moves, while four waves of randomly sized white fragments flash on and off.
 * CanUseThisAnimation is checked first and rejects a Duration under 1. Fragments are only toggled
 * on and off; their positions never change after placement.
 */
using System;
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;
using TweenEngine;

namespace Evvitec.Video
{
    public class WarpIn : IWordAnimation
    {
        #region IWordAnimation implementation
        public bool Animate(WordAnimationBundle bundle)
        {
            if(!CanUseThisAnimation(bundle))
            {
                return false;
            }

            // The random fragment count drives both the list built here and the group split
            // further down.
            var amountOfFallingFragments = Toolbox.RandomNumber (20, 30);
            List<SceneGraphObject> fallingFragments = new List<SceneGraphObject>();
            for (int i = 0; i < amountOfFallingFragments; i++) 
            {
                var fragment = ObjectShapes.Square (OpenGLShaders.Solid);
                fragment.color = new Color4(1.0f, 1.0f, 1.0f, 1.0f);
                fragment.enabled = 0;
                var width = Toolbox.RandomNumber (0.01f, 0.5f);
                var height = Toolbox.RandomNumber (0.01f, 0.25f);
                // Halving until the height is no more than the width keeps every fragment at least
                // as wide as it is tall. For example, width 0.1 with height 0.24 becomes 0.06.
                while (height > width) 
                {
                    height /= 2f;
                }
                fragment.Scale = new Vector3 (width, height, 1f);
                var x = Toolbox.RandomNumber (-1f, 1f);
                var y = Toolbox.RandomNumber (-1f, 1f);
                fragment.Position = new Vector3 (x, y, 0);
                fallingFragments.Add (fragment);
                bundle.Parent.Add (fragment);  
            }


            SceneGraphObject warpingWord = bundle.DittyWord.obj.Clone ();
            warpingWord.enabled = 0;
            warpingWord.Scale = new Vector3 (bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1);
            bundle.Parent.Add (warpingWord);

            // The word is shown from 0.1 of the note, clamped to at least 0.01, until the note end
            // or FinalTime.
            Animator.Enabled (bundle.Timeline, warpingWord, Math.Max (bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.1f), 0.01f), Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime));
            
            var x1 = Toolbox.RandomNumber (-0.8f, 0.8f);
            var y1 = Toolbox.RandomNumber (0.7f, 0.9f);
            // Each jump lasts 0.001, so the word snaps between spots. It goes to a random spot
            // near the top at 0.1 of the note, lower down at 0.2, near the centre at 0.35, and to
            // the origin at 0.45.
            Animator.PositionXYZ (bundle.Timeline, warpingWord, new Vector3 (x1, y1, 0), 0.001f, bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.1f), TweenEquations.easeInOutQuint);
            
            x1 = Toolbox.RandomNumber (-0.5f, 0.5f);
            y1 = Toolbox.RandomNumber (-0.5f, -0.7f);
            Animator.PositionXYZ (bundle.Timeline, warpingWord, new Vector3 (x1, y1, 0), 0.001f, bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.2f), TweenEquations.easeInOutQuint);

            x1 = Toolbox.RandomNumber (-0.2f, 0.2f);
            y1 = Toolbox.RandomNumber (-0.05f, -0.1f);
            Animator.PositionXYZ (bundle.Timeline, warpingWord, new Vector3 (x1, y1, 0), 0.001f, bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.35f), TweenEquations.easeInOutQuint);

            Animator.PositionXYZ (bundle.Timeline, warpingWord, new Vector3 (0, 0, 0), 0.001f, bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.45f), TweenEquations.easeInOutQuint);

            // Three equal groups of floor(n/3), with the remainder of 0–2 going to the fourth; n =
            // 26 gives 8, 8, 8 and 2.
            var firstGroupCount = (int)Math.Floor ((float)amountOfFallingFragments / 3f);
            var secondGroupCount = (int)Math.Floor ((float)amountOfFallingFragments / 3f);
            var thirdGroupCount = (int)Math.Floor ((float)amountOfFallingFragments / 3f);

            var fourthGroupCount = (int)Math.Floor (((float)amountOfFallingFragments - (firstGroupCount + secondGroupCount + thirdGroupCount)));

            // Each group shows for 0.125 of the note and overlaps the next by 0.025. The windows
            // are 0.05–0.175, 0.15–0.275, 0.25–0.375 and 0.35–0.475.
            for (int k = 0; k < firstGroupCount; k++) {
                Animator.Enabled (bundle.Timeline, fallingFragments [k], Math.Max (bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.05f), 0.01f), Math.Min (bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.175f), bundle.FinalTime));
            }
			for (int l = firstGroupCount; l < firstGroupCount + secondGroupCount; l++)
			{
				Animator.Enabled(bundle.Timeline, fallingFragments[l], Math.Max(bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.15f), 0.01f), Math.Min(bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.275f), bundle.FinalTime));
			}
			for (int m = firstGroupCount + secondGroupCount; m < firstGroupCount + secondGroupCount + thirdGroupCount; m++)
			{
				Animator.Enabled(bundle.Timeline, fallingFragments[m], Math.Max(bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.25f), 0.01f), Math.Min(bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.375f), bundle.FinalTime));
			}
			for (int o = firstGroupCount + secondGroupCount + thirdGroupCount; o < firstGroupCount + secondGroupCount + thirdGroupCount + fourthGroupCount; o++)
			{
				Animator.Enabled(bundle.Timeline, fallingFragments[o], Math.Max(bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.35f), 0.01f), Math.Min(bundle.DittyWord.StartTime + (bundle.DittyWord.NoteLength * 0.475f), bundle.FinalTime));
			}
            return true;
        }

        public bool CanUseThisAnimation(WordAnimationBundle bundle)
        {
            // Tests Duration rather than the NoteLength that the timings above are based on.
            if(bundle.DittyWord.Duration < 1)
            {
                return false;
            }
            return true;
        }

        #endregion

    }
}
