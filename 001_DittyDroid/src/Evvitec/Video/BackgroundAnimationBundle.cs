/*
 * Groups the inputs a background animation reads: color palette, parent scene node, tween timeline
 * and timing values.
 */
namespace Evvitec.Video
{
	public class BackgroundAnimationBundle
	{
		public float StartTime { get; set; }
		public float Duration { get; set; }
		public DittyColors DittyColorPalette { get; set; }
		public SceneGraphObject Parent { get; set; }
		public TweenEngine.Timeline Timeline { get; set; }
		public float FinalTime { get; set; }

		public BackgroundAnimationBundle ()
		{}
	}
}
