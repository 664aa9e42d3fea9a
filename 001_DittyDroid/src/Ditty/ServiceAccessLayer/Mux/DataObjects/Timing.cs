using System.Collections.Generic;
using Ditty.Interfaces;

namespace Ditty.ServiceAccessLayer.Mux.DataObjects
{
    /// <summary>
    /// The timing data of a song render that the FX animations are made for: the sung words with
    /// when each is sung, the length of the song (ms) and the id of the render.
    /// </summary>
    public class Timing
    {
        public string Guid { get; set; }
        public List<Word> Words { get; set; }
        public int Duration { get; set; }
    }
}
