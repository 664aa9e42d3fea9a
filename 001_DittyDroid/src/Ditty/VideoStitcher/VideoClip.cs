namespace Ditty.VideoStitcher
{
	/// <summary>
	/// A clip of the video being recorded, by where it starts and ends on the timeline (ms).
	/// </summary>
	public class VideoClip
	{
		public double startTime;

		public double endTime;
	}
}
