/*
 * Groups a word animation's inputs: the word, palette, parent node, timeline, final time cap, all
 * words and average word speed.
 */
using System.Collections.Generic;
using Ditty;

namespace Evvitec.Video
{
	public class WordAnimationBundle
	{
		public DittyWord DittyWord { get; set; }
		public DittyColors DittyColorPalette { get; set; }
		public SceneGraphObject Parent { get; set; }
		public TweenEngine.Timeline Timeline { get; set; }
		public float FinalTime { get; set; }
		public List<DittyWord> DittyWords { get; set; }
		public float AverageWordSpeed { get; set; }
	}
}
