/*
 * Groups what effect animations read: scene root, song mood, main timeline, the word list and song
 * timing data.
 */
using System.Collections.Generic;
using Ditty;
using Ditty.ServiceAccessLayer.Mux.DataObjects;

namespace Evvitec.Video
{
	public class FXAnimationBundle
	{
		public SceneGraphObject DittyScene { get; set; }
		public Mood DittyMood { get; set; }
		public TweenEngine.Timeline TimelineMain { get; set; }
		public List<DittyWord> DittyWords { get; set; }
		public Timing SongData { get; set; }
	}
}
