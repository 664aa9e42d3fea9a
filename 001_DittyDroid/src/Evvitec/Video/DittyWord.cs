/*
 * Wraps a lyric word with rendering data: the constructor copies position, flags, text and timing
 * from a source word, while the scene object, font, scale and phrase fields are left for callers
 * to fill.
 */
using Ditty.Interfaces;
using Ditty.ServiceAccessLayer.Mux.DataObjects;

namespace Evvitec.Video
{
    public class DittyWord : Word
    {
        public DittyWord(Word src)
        {
            this.Pos = string.Copy(src.Pos);
			
            this.BreathMark = src.BreathMark;
            this.IsEnd = src.IsEnd;
            this.WordText = src.WordText;
            this.StartTime = src.StartTime;
            this.EndTime = src.EndTime;
            this.NoteLength = src.NoteLength;
        }

        public SceneGraphObject obj;
        public Font font;
        public float correctScale;
		
        public string PartOfPhrase;		
    }
}
