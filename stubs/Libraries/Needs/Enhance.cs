// Stand-in for the outside-library members the enhance screen and the video engine call: MoonlightGames' exception log (also an extension of the exception).
using System;

namespace MoonlightGames.Net
{
	public static partial class Utils
	{
		public static void WriteEx (this Exception ex)
		{
			Console.WriteLine (ex?.ToString ());
		}
	}
}

namespace Android.Support.V7.GridLayout
{
	// The resource class of the GridLayout support library (the videos tab imports its namespace).
	public partial class Resource
	{
	}
}
