/*
 * Builds a valentine reveal: eight arrows fly diagonally across from the top corners, a white
 * heart beats, and a white copy of the word springs from quarter size to full size between two
 * heart appearances. CanUseThisAnimation is checked first, so a note shorter than 1 returns false
 * with nothing added. All timings are fractions of the note length.
 */
using System;
using OpenTK;
using TweenEngine;

namespace Evvitec.Video
{
    public class ValentinesArrows : IWordAnimation
    {
        #region IWordAnimation implementation
        public bool Animate(WordAnimationBundle bundle)
        {
            if(!CanUseThisAnimation(bundle))
            {
                return false;
            }
            // The word starts at a quarter of its correct scale and elastic-tweens up to it.
            var smallScale = bundle.DittyWord.correctScale * 0.25f;
            var bigScale = bundle.DittyWord.correctScale;
            var smallVector = new Vector3 (smallScale, smallScale, 1);
            var bigVector = new Vector3 (bigScale, bigScale, 1);
            var animationDuration = bundle.DittyWord.NoteLength / 2f;
            var word = bundle.DittyWord.obj.Clone ();
            var arrows = new SceneGraphObject[8];
            var bigHeart = ObjectShapes.Heart(OpenGLShaders.Solid);

            word.enabled = 0;
            word.Scale = smallVector;
            word.color = DittyColors.TextWhite;

            bigHeart.enabled = 0;
            bigHeart.color = DittyColors.TextWhite;
            bigHeart.Scale = new Vector3(0.01f, 0.01f, 1);
            bigHeart.Position = new Vector3(0,-0.15f,0);
            bundle.Parent.Add(bigHeart);
            for (int i = 0; i < arrows.Length; i++) 
            {
                arrows[i] = ObjectShapes.ValentineArrow(OpenGLShaders.Solid);
                arrows[i].enabled = 0;
                arrows[i].color = DittyColors.TextWhite;

                // Even arrows start beyond the top-left at 1.2 DittySize, tilted 45 degrees; odd
                // ones start at the top-right, tilted -45. Each is aimed at the opposite bottom
                // corner.
                if(i % 2 == 0 ) {
                    arrows [i].Position = new Vector3 (- ServiceManager.Instance.DittySize * 1.2f, ServiceManager.Instance.DittySize * 1.2f, 0);
                    arrows [i].Rotation = new Vector3 (0, 0, 45);
                }
                else 
                {
                    arrows [i].Position = new Vector3 (ServiceManager.Instance.DittySize * 1.2f, ServiceManager.Instance.DittySize * 1.2f, 0);
                    arrows [i].Rotation = new Vector3 (0, 0, -45);
                }
                arrows[i].Scale = new Vector3(0.3f, 0.3f, 1);
                bundle.Parent.Add(arrows[i]);

            }

            // time marks the heart's second appearance at 0.75 of the note. timeBuffer is 0.05 of
            // the note for the first beat sequence and is reassigned to 0.1 before the second.
            var time = bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength * 0.75f;
            var timeBuffer = bundle.DittyWord.NoteLength * 0.05f;
            var finalHeartBeatTime = bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength * 0.1f;
            // With NoteLength 2 the heart shows over S+0.2 to S+1.0 and grows toward full size
            // over 0.4 from S+0.2. It is then retargeted every 0.1 from S+0.3: 0.6, 1, 0.6, 1,
            // then back to 0.01.
            Animator.Enabled(bundle.Timeline, bigHeart, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength * 0.1f, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength * 0.1f + (timeBuffer * 8f));
            Animator.ScaleXYZ(bundle.Timeline, bigHeart, new Vector3(1,1,1), timeBuffer * 4,finalHeartBeatTime, TweenEquations.easeNone);
            Animator.ScaleXYZ(bundle.Timeline, bigHeart, new Vector3(0.6f,0.6f,1), timeBuffer, finalHeartBeatTime + (timeBuffer*1), TweenEquations.easeNone);
            Animator.ScaleXYZ(bundle.Timeline, bigHeart, new Vector3(1,1,1), timeBuffer, finalHeartBeatTime + (timeBuffer*2), TweenEquations.easeNone);
            Animator.ScaleXYZ(bundle.Timeline, bigHeart, new Vector3(0.6f,0.6f,1), timeBuffer,finalHeartBeatTime + (timeBuffer*3), TweenEquations.easeNone);
            Animator.ScaleXYZ(bundle.Timeline, bigHeart, new Vector3(1,1,1), timeBuffer, finalHeartBeatTime + (timeBuffer*4), TweenEquations.easeNone);
            Animator.ScaleXYZ(bundle.Timeline, bigHeart, new Vector3(0.01f,0.01f,1), timeBuffer, finalHeartBeatTime + (timeBuffer*5), TweenEquations.easeNone);


            bundle.Parent.Add(word);
            
            // The word is visible from 0.3 to 0.9 of the note, cut at FinalTime. Its elastic grow
            // starts at the note start, so it appears partway through that tween.
            Animator.Enabled(bundle.Timeline, word, Math.Max(finalHeartBeatTime + (timeBuffer*4), 0.01f), Math.Min(time + (timeBuffer * 3), bundle.FinalTime));
            Animator.ScaleXYZ(bundle.Timeline, word, bigVector, animationDuration, bundle.DittyWord.StartTime, TweenEquations.easeOutElastic);

            // Second appearance: from 0.75 of the note until the note end or FinalTime. The heart
            // regrows from the 0.01 left by the first sequence over 0.85–0.95 of the note, then
            // shrinks from 0.95.
            timeBuffer = bundle.DittyWord.NoteLength * 0.1f;
            Animator.Enabled(bundle.Timeline, bigHeart, time, Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime));
            Animator.ScaleXYZ(bundle.Timeline, bigHeart, new Vector3(1,1,1), timeBuffer, time + (timeBuffer*1), TweenEquations.easeNone);
            Animator.ScaleXYZ(bundle.Timeline, bigHeart, new Vector3(0.01f,0.01f,1), timeBuffer, time + (timeBuffer*2), TweenEquations.easeNone);

            float arrowsAnimationTime = bundle.DittyWord.NoteLength * 0.2f;
            float arrowsTimeBuffer = bundle.DittyWord.NoteLength * 0.05f;
            for (int j = 0; j < arrows.Length; j++) 
            {
                // Every arrow stays enabled for 8 × 0.2 = 1.6 note lengths from the note start,
                // which is longer than the note itself.
                Animator.Enabled(bundle.Timeline, arrows[j], bundle.DittyWord.StartTime, bundle.DittyWord.StartTime + (arrowsAnimationTime * arrows.Length));
                Vector3 moveTowards = new Vector3();
                if(j % 2 == 0) 
                {
                    moveTowards = new Vector3(ServiceManager.Instance.DittySize * 1.2f, -ServiceManager.Instance.DittySize * 1.2f , 0);
                }
                else 
                {
                    moveTowards = new Vector3(-ServiceManager.Instance.DittySize  * 1.2f, -ServiceManager.Instance.DittySize * 1.2f , 0);
                }

                // Arrows 0–5 leave 0.05 of the note apart; the last two use double that step. With
                // NoteLength 1, arrows 0–5 start at 0, 0.05 … 0.25, arrow 6 at 0.6 and arrow 7 at
                // 0.7, each flying for 0.2.
                if (j < arrows.Length - 2) 
                {
                    Animator.PositionXYZ(bundle.Timeline, arrows[j], moveTowards, arrowsAnimationTime, bundle.DittyWord.StartTime + (j * arrowsTimeBuffer), TweenEquations.easeNone);
                }
               	else 
                {
                    Animator.PositionXYZ(bundle.Timeline, arrows[j], moveTowards, arrowsAnimationTime, bundle.DittyWord.StartTime + (j * (arrowsTimeBuffer * 2)), TweenEquations.easeNone);
                }
            }


            return true;
        }

        public bool CanUseThisAnimation(WordAnimationBundle bundle)
        {
            if(bundle.DittyWord.NoteLength < 1)
            {
                return false;
            }
            return true;
        }
        #endregion

    }
}
