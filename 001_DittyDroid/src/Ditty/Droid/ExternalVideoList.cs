using System.Collections.Generic;

namespace Ditty.Droid
{
	/// <summary>
	/// The videos of the device's media store that Ditty did not make, as ShareVideo finds them.
	/// A new scan starts the list afresh once the previous one finished.
	/// </summary>
	public static class ExternalVideoList
	{
		static readonly List<ExternalVideo> videos = new List<ExternalVideo>();
		static bool finished;

		public static void AddVideo(ExternalVideo video)
		{
			lock (videos)
			{
				if (finished)
				{
					videos.Clear();
					finished = false;
				}
				videos.Add(video);
			}
		}

		public static void Finish()
		{
			lock (videos)
			{
				finished = true;
			}
		}
	}
}
