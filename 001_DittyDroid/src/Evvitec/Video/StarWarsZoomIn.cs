/*
 * Schedules a zoom-in word animation on a shared timeline. Each call to Animate tweens a block of
 * 150 thin streaks out from the origin at random angles and later snaps them back, and it scales a
 * clone of the word past its normal size before fading it out. The streak pool is static: the
 * first call builds it with that bundle's palette and parent, and every instance then shares it. A
 * static cursor steps through the pool in blocks of 150 and wraps after four words. Dispose clears
 * the pool and the cursor, so the next Animate call rebuilds them.
 */
using System;
using OpenTK;
using TweenEngine;

namespace Evvitec.Video
{
    public class StarWarsZoomIn : IWordAnimation
    {
        static SceneGraphObject[] warpLines;
        /// <summary>
        /// Start of the next block. It is always a multiple of 150 and below 600, so i + 150 never
        /// runs past the array.
        /// </summary>
        static int currentWarpLineIndex = 0;

        private const int amountOfStreaks = 600;
        private const int amountOfStreaksPerWord = 150;
        private const float movementAmount = 3;

        private WordAnimationBundle _bundle;

        #region IWordAnimation implementation
        
        public bool Animate(WordAnimationBundle bundle)
        {
            _bundle = bundle;

            DittyWord previousWord = null;
            int currentWordIndex = bundle.DittyWords.IndexOf(bundle.DittyWord);
            if(currentWordIndex > 0)
            {
                previousWord = bundle.DittyWords[currentWordIndex - 1];
            }

            
            // Window for the first word: it starts half a second early but not before 0.01, and it
            // lasts the note length capped at 1.5. For a word at 0.3 with length 2, start is 0.01
            // and duration is 1.5.
            float starTime = Math.Max(bundle.DittyWord.StartTime - 0.5f, 0.01f);
            float duration = Math.Min(bundle.DittyWord.NoteLength, 1.5f);
            if(previousWord != null)
            {
                var middleOfCurrentWord = bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength * 0.5f;
                var middleOfPreviousWord = previousWord.StartTime + previousWord.NoteLength * 0.5f;
                
                // The start is the later of two times, so it falls at most 0.5 before the word,
                // and the window runs midpoint to midpoint. For a previous word at 1.0 with length
                // 0.4 and this word at 1.4 with length 0.6, start = max(1.2, 0.9) = 1.2 and
                // duration = 1.7 - 1.2 = 0.5.
                starTime = Math.Max(bundle.DittyWord.StartTime - previousWord.NoteLength * 0.5f, bundle.DittyWord.StartTime - 0.5f);
                duration = Math.Min(middleOfCurrentWord - middleOfPreviousWord, 1.5f);
            }
            
            // Colors and parent come from whichever bundle arrives first, and later words reuse
            // those streaks.
            if (warpLines == null)
            {
                warpLines = new SceneGraphObject[amountOfStreaks];
                for (int i = 0; i <   amountOfStreaks; i++)
                {
                    warpLines[i] = ObjectShapes.Square (OpenGLShaders.Solid);
                    var randomColor = Toolbox.RandomNumber(0, bundle.DittyColorPalette.BackgroundColors.Length);
                    warpLines[i].color = bundle.DittyColorPalette.BackgroundColors[randomColor];
                    warpLines[i].enabled = 0;
                    warpLines[i].mesh.SetPivot(Mesh.PivotPosition.CENTER_BOTTOM);
                    warpLines [i].Scale = new Vector3 (0.005f, 0.005f, 1);
                    warpLines [i].Rotation = new Vector3 (0f, 0f, 0f);
                    warpLines [i].Position = new OpenTK.Vector3 (0, 0, 0);
                    bundle.Parent.Add(warpLines[i]);
                }
            }

            var index = 0f;
            for(int i = currentWarpLineIndex; i < currentWarpLineIndex + amountOfStreaksPerWord; i++)
            {
                var rotation = Toolbox.RandomNumber (0f, 360f);
                // Staggers the streaks: index runs 0..149, so the last one starts 1.49 * duration
                // / 2 after starTime.
                var animStartTime = starTime + ((index/100f) * (duration * 0.5f));
                AnimateWarpLine (warpLines [i], rotation, animStartTime, duration);
                // Scheduled right after the streak's window, so this block is back at the origin
                // before the cursor returns to it.
                ResetWarpLine (warpLines [i], rotation, animStartTime + duration);
                index++;
            }

            // The word is shown from max(start, 0.01) until the note ends, clipped to
            // bundle.FinalTime.
            var finalTime = Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime);
            var animationStart = Math.Max(bundle.DittyWord.StartTime, 0.01f);
            var animationDuration = bundle.DittyWord.NoteLength/2f;

            var word = bundle.DittyWord.obj.Clone ();
            word.enabled = 0;
            word.Scale = new Vector3 (0.001f, 0.001f, 1);
            bundle.Parent.Add(word);

            Animator.Enabled (bundle.Timeline, word, animationStart, finalTime);

            // Grows to correctScale over the first half of the note and then to 5 over the second
            // half. The fade starts three quarters in and ends with the note.
            Animator.ScaleXYZ (bundle.Timeline, word, new Vector3 (bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1), animationDuration, animationStart, TweenEquations.easeOutCirc);
            Animator.ScaleXYZ (bundle.Timeline, word, new Vector3 (5, 5, 1), animationDuration, animationStart + animationDuration, TweenEquations.easeInCubic);
            Animator.Opacity (bundle.Timeline, word, 0, animationDuration / 2f, animationStart + (animationDuration * 1.5f), TweenEquations.easeInCubic);


            currentWarpLineIndex += amountOfStreaksPerWord;
            if(currentWarpLineIndex >= amountOfStreaks)
            {
                currentWarpLineIndex = 0;
            }
            return true;
        }

        private void AnimateWarpLine(SceneGraphObject warpLine, float rotation, float animStartTime, float enabledDuration)
        {
            var randomMovementAmount = Toolbox.RandomNumber(0, 1f);
            // A unit direction from the negated angle (rotation 0 gives +Y). The streak jumps a
            // random 0..1 along it, then eases out to distance 3 over half the window.
            var movementX = (float)(Math.Sin(Toolbox.ToRadians(-rotation)) * randomMovementAmount);
            var movementY = (float)(Math.Cos(Toolbox.ToRadians(-rotation)) * randomMovementAmount);

            var finalMovementX = (float)(Math.Sin(Toolbox.ToRadians(-rotation)) * movementAmount);
            var finalMovementY = (float)(Math.Cos(Toolbox.ToRadians(-rotation)) * movementAmount);
            Animator.PositionXYZ (_bundle.Timeline, warpLine, new Vector3 (movementX, movementY, 0), 0.001f, animStartTime, TweenEquations.easeNone);
            Animator.PositionXYZ (_bundle.Timeline, warpLine, new Vector3 (finalMovementX, finalMovementY, 0), enabledDuration * 0.5f, animStartTime + 0.001f, TweenEquations.easeInExpo);
            Animator.RotateZ (_bundle.Timeline, warpLine, rotation, 0.001f, animStartTime, TweenEquations.easeNone);

            // Turned on no earlier than 0.1 and turned off at the window end or FinalTime,
            // whichever is sooner.
            Animator.Enabled (_bundle.Timeline, warpLine, Math.Max(animStartTime,0.1f), Math.Min(animStartTime + enabledDuration, _bundle.FinalTime));
            // Stretches the height from 0.005 to 1 over 30% of the window.
            Animator.ScaleY (_bundle.Timeline, warpLine, 1, enabledDuration * 0.3f, animStartTime, TweenEquations.easeInExpo);
        }

        private void ResetWarpLine(SceneGraphObject warpLine, float rotation, float startTime)
        {
            // These tiny 0.001 tweens restore the origin, the angle and the 0.005 height all at
            // once.
            Animator.PositionXYZ (_bundle.Timeline, warpLine, new Vector3 (0, 0, 0), 0.001f, startTime, TweenEquations.easeInExpo);
            Animator.RotateZ (_bundle.Timeline, warpLine, -rotation, 0.001f, startTime, TweenEquations.easeInExpo);
            Animator.ScaleY (_bundle.Timeline, warpLine, 0.005f, 0.001f, startTime, TweenEquations.easeNone);
        }

        public bool CanUseThisAnimation (WordAnimationBundle bundle)
        {
            // Only words that average faster than 0.6 qualify; exactly 0.6 returns false.
            if(bundle.AverageWordSpeed > 0.6f)
            {
                return true;
            }
            return false;
        }
        
        #endregion

        public void Dispose()
        {
            warpLines = null;
            currentWarpLineIndex = 0;
            _bundle = null;
        }
    }
}
