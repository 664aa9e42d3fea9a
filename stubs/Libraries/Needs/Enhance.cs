// Stand-in for the outside-library members the enhance screen and the video engine call: MoonlightGames' exception log.
using System;

namespace MoonlightGames.Net
{
	public static partial class Utils
	{
		public static void WriteEx (Exception ex)
		{
			Console.WriteLine (ex?.ToString ());
		}
	}
}
