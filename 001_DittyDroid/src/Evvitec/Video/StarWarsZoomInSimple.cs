/*
 * Zooms a copy of the current word from almost nothing up to its normal size, then on past it to
 * five times that size while it fades out. This runs on top of the WarpLines effect applied to the
 * same bundle.
 */
using OpenTK;
using TweenEngine;

namespace Evvitec.Video
{
    public class StarWarsZoomInSimple : IWordAnimation
    {
        #region IWordAnimation implementation
        
        public bool Animate(WordAnimationBundle bundle)
        {
            // Runs before the word copy is added, and its return value is discarded.
            var warpLines = new WarpLines();
            warpLines.Animate(bundle);

            // The note splits into halves. With NoteLength 2 the word grows over 0–1, keeps
            // zooming over 1–2 and fades over 1.5–2, ending exactly when it is disabled.
            var finalTime = bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength;
            var animationStart = bundle.DittyWord.StartTime;
            var animationDuration = bundle.DittyWord.NoteLength/2f;
            
            var word = bundle.DittyWord.obj.Clone ();
            word.enabled = 0;
            word.Scale = new Vector3 (0.001f, 0.001f, 1);
            bundle.Parent.Add(word);
            
            Animator.Enabled (bundle.Timeline, word, animationStart, finalTime);
            
            Animator.ScaleXYZ (bundle.Timeline, word, new Vector3 (bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1), animationDuration, animationStart, TweenEquations.easeOutCirc);
            Animator.ScaleXYZ (bundle.Timeline, word, new Vector3 (5, 5, 1), animationDuration, animationStart + animationDuration, TweenEquations.easeInCubic);
            Animator.Opacity (bundle.Timeline, word, 0, animationDuration / 2f, animationStart + (animationDuration * 1.5f), TweenEquations.easeInCubic);

            return true;
        }
        
        public bool CanUseThisAnimation (WordAnimationBundle bundle)
        {
            if(bundle.AverageWordSpeed > 0.6f)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
