/*
 * Reports "Video" as the fixed root name for video resources.
 */
using Ditty.Common;
using PCLStorage;

namespace Ditty_Droid
{
	public class VideoResourceLocatorService : IVideoResourceLocatorService
	{		
		public VideoResourceLocatorService ()
		{
		}

		public string GetRoot()
		{
			return "Video";
		}
	}
}
