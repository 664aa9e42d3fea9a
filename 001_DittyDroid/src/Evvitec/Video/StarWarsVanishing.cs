/*
 * Adds a tilted, half-scale copy of the current word that drifts up and back for the rest of the
 * song and then fades out. The size of the drift depends on the shortest gap between word starts.
 */
using OpenTK;
using TweenEngine;

namespace Evvitec.Video
{
    public class StarWarsVanishing : IWordAnimation
    {
        #region IWordAnimation implementation
        public bool Animate(WordAnimationBundle bundle)
        {
            // End time of the final word; DittyWords must hold at least one entry because the code
            // indexes Count - 1.
            float lastWordTime = bundle.DittyWords[bundle.DittyWords.Count - 1].StartTime + bundle.DittyWords[bundle.DittyWords.Count - 1].NoteLength;

            // 500 is only a starting ceiling: with a single word the loop never runs and the value
            // stays 500.
            float minTimeBetweenWords = 500;
            for(int i = 0; i < bundle.DittyWords.Count - 1; i++)
            {
                DittyWord word = bundle.DittyWords[i];
                float timeBetweenWords = bundle.DittyWords[i+1].StartTime - word.StartTime;
                if(timeBetweenWords < minTimeBetweenWords)
                {
                    minTimeBetweenWords = timeBetweenWords;
                }
            }
            SceneGraphObject vanishingPoint = bundle.DittyWord.obj.Clone();
            vanishingPoint.enabled = 0;
            vanishingPoint.Scale = new Vector3(0.5f, 0.5f, 1);
            vanishingPoint.Rotation = new Vector3(-66, 0, 0);
            vanishingPoint.Position = new Vector3(0, -1, -0.6f);
            bundle.Parent.Add(vanishingPoint);
            
            // The offsets shrink as the gap grows, e.g. a gap of 0.5 gives y = 9 / 1.5 = 6 and z =
            // -25 / 1.5 ≈ -16.7.
            float y = 9 / (minTimeBetweenWords * 3);
            float z = (-25) / (minTimeBetweenWords * 3);
            
            // With a last-word end of 60 and a gap of 0.5, the fade starts at StartTime + 15.
            float scrollWordsStartTime = bundle.DittyWord.StartTime + (lastWordTime * minTimeBetweenWords/2);

            Animator.Enabled(bundle.Timeline, vanishingPoint, bundle.DittyWord.StartTime, lastWordTime);
            Animator.PositionXYZ(bundle.Timeline, vanishingPoint, new Vector3(0,y,z), lastWordTime, bundle.DittyWord.StartTime, TweenEquations.easeNone);
            Animator.Opacity(bundle.Timeline, vanishingPoint, 0, 2, scrollWordsStartTime, TweenEquations.easeNone);
            return true;
        }

        public bool CanUseThisAnimation(WordAnimationBundle bundle)
        {
            return true;
        }

        #endregion

    }
}
