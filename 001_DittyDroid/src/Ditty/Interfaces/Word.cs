namespace Ditty.Interfaces
{
    /// <summary>
    /// The timing of one sung word of a song render: its text, part of speech, and when it is sung (seconds).
    /// </summary>
    public class Word
    {
        public string WordText { get; set; }
        public string Pos { get; set; }
        public bool BreathMark { get; set; }
        public bool IsEnd { get; set; }
        public float StartTime { get; set; }
        public float EndTime { get; set; }
        public float NoteLength { get; set; }

        public float Duration
        {
            get { return EndTime - StartTime; }
        }
    }
}
