using System;
using System.IO;
using Android.Device;
using Ditty.Server;

namespace DittyDroid.Example
{
	// The device's part: starts the stand-in server and points the app's settings at it, boots the app
	// on the stand-in device (its [Application] class, then its MainLauncher activity), prints the
	// screen, then takes commands from standard input, one a line. The app's data (preferences,
	// databases) stays in the user's temp folder from one run to the next; "--new-user" starts afresh.
	public static class Program
	{
		const string Help = "Commands: tap ID [N] | type ID TEXT | page ID N | back | link SCREEN [PARAMETER] | screen | quit";

		public static int Main (string [] args)
		{
			try {
				// the server keeps what it holds in the temp folder too, from one run to the next
				var data = Path.Combine (Path.GetTempPath (), "DittyDroid-device");
				var serverData = Path.Combine (Path.GetTempPath (), "DittyDroid-server");
				if (Array.IndexOf (args, "--new-user") >= 0)
					foreach (var folder in new [] { data, serverData })
						if (Directory.Exists (folder))
							Directory.Delete (folder, true);
				using var server = DittyServer.Start (0, serverData);
				var config = Ditty.Config.Instance;
				config.ApiUrl = server.BaseUrl + "api/";
				config.DatabaseUrl = server.BaseUrl + "content";
				config.DatabaseCDNUrl = server.BaseUrl + "cdn/";
				config.SocialDatabaseUrl = server.BaseUrl + "social";
				config.VideoUrl = server.BaseUrl + "videos/";
				config.FacebookAppLinkUrl = server.BaseUrl + "applink";

				StandInDevice.DataFolder = data;

				var device = StandInDevice.Boot (typeof (Ditty_Droid.Resource).Assembly);
				if (device.Problem != null)
					return 0;
				Console.Write (device.Screen ());
				Console.WriteLine (Help);
				string line;
				while ((line = Console.ReadLine ()) != null) {
					var words = line.Trim ().Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
					if (words.Length == 0)
						continue;
					string problem = null;
					// what the UI thread has to do meanwhile (work the app finished in the background) runs first
					device.Pump ();
					switch (words [0]) {
					case "tap" when words.Length == 2:
						problem = device.Tap (words [1]);
						break;
					case "tap" when words.Length == 3 && int.TryParse (words [2], out var nth):
						// the nth view of that id on the screen (a list's cells)
						problem = device.Tap (words [1], nth);
						break;
					case "type" when words.Length >= 2:
						problem = device.Type (words [1], words.Length == 3 ? words [2] : string.Empty);
						break;
					case "page" when words.Length == 3 && int.TryParse (words [2], out var page):
						// a tap on tab N (from 1), or a swipe of a pager to its page N
						problem = device.ShowPage (words [1], page);
						break;
					case "back" when words.Length == 1:
						device.Back ();
						break;
					case "link" when words.Length >= 2:
						// a tapped notification or link: the launcher opens with extras screen and parameter
						device.StartLauncher (("screen", words [1]), ("parameter", words.Length == 3 ? words [2] : null));
						break;
					case "screen" when words.Length == 1:
						Console.Write (device.Screen ());
						break;
					case "quit" when words.Length == 1:
						return 0;
					default:
						problem = Help;
						break;
					}
					if (problem != null)
						Console.WriteLine (problem);
				}
				return 0;
			} catch (Exception e) {
				Console.WriteLine ("The app stopped: " + e);
				return 1;
			}
		}
	}
}
