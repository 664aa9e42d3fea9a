using System;
using Android.Device;

namespace DittyDroid.Example
{
	// The device's part: boots the app on the stand-in device (its [Application] class, then its
	// MainLauncher activity), prints the screen, then takes commands from standard input, one a line.
	public static class Program
	{
		const string Help = "Commands: tap ID | type ID TEXT | back | screen | quit";

		public static int Main (string [] args)
		{
			try {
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
					switch (words [0]) {
					case "tap" when words.Length == 2:
						problem = device.Tap (words [1]);
						break;
					case "type" when words.Length >= 2:
						problem = device.Type (words [1], words.Length == 3 ? words [2] : string.Empty);
						break;
					case "back" when words.Length == 1:
						device.Back ();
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
