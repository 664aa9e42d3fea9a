/*
 * Holds a clip's word-index span in a song's word list and turns word times, given in seconds,
 * into a start time and a duration in milliseconds.
 */
using System.Collections.Generic;

namespace Evvitec.Video
{
    public class ClipInstance
    {
        public List<DittyWord> SongWords;

        public Clip Clip;
        public int EndIndex;
        public int MainIndex;
        public DittyWord Word;
        public int StartIndex;

        public ClipInstance(List<DittyWord> songWordsArg)
        {
            SongWords = songWordsArg;
        }

        public int GetStartTime()
        {
            // A span that begins at the first word starts at 0 ms, whatever that word's own
            // StartTime is.
            if (StartIndex == 0)
            {
                return 0;
            }

            return ((int) (SongWords[StartIndex].StartTime * 1000));
        }

        public int GetDuration(bool fake = false)
        {
            if (EndIndex == SongWords.Count - 1)
            {
                int duration = (int) (SongWords[SongWords.Count - 1].EndTime*1000) - GetStartTime();
                if (fake)
                {
                    duration *= 2;
                }
                return duration;
            }

            // Before the last word, a clip runs until the next word starts: with the next word at
            // 2.5 s and a start of 1000 ms, this returns 1500.
            return ((int) (SongWords[EndIndex + 1].StartTime * 1000)) - GetStartTime();
        }
    }
}
