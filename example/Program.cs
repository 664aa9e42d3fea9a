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
		const string Help = "Commands: tap ID [N] | tap TEXT | hold ID MS | type ID TEXT | page ID N | pull ID | scroll ID | back | link SCREEN [PARAMETER]"
			+ " | push KEY=VALUE ... | notification N | deny contacts|camera|storage|phone | contact NAME PHONE-OR-EMAIL | photo NAME | video NAME"
			+ " | social facebook|twitter ID | friend facebook|twitter ID NAME | screen | quit";

		// The permissions a user can deny, by the word the commands use.
		static readonly System.Collections.Generic.Dictionary<string, string []> Permissions = new System.Collections.Generic.Dictionary<string, string []> {
			["contacts"] = new [] { Android.Manifest.Permission.ReadContacts },
			["camera"] = new [] { Android.Manifest.Permission.Camera },
			["storage"] = new [] { Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage },
			["phone"] = new [] { Android.Manifest.Permission.ReadPhoneState },
		};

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
					return 1;
				Console.Write (device.Screen ());
				Console.WriteLine (Help);
				string line;
				var contacts = new System.Collections.Generic.List<(string, string, string)> ();
				while ((line = Console.ReadLine ()) != null) {
					var words = line.Trim ().Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
					if (words.Length == 0)
						continue;
					// what follows the command word (a text, or key=value pairs)
					var rest = words.Length > 1 ? line.Trim ().Substring (words [0].Length).Trim () : string.Empty;
					string problem = null;
					// what the UI thread has to do meanwhile (work the app finished in the background) runs first
					device.Pump ();
					switch (words [0]) {
					case "tap" when words.Length == 3 && int.TryParse (words [2], out var nth):
						// the nth view of that id on the screen (a list's cells)
						problem = device.Tap (words [1], nth);
						break;
					case "tap" when words.Length >= 2:
						// an id, else a text on the screen
						problem = device.Tap (rest);
						break;
					case "hold" when words.Length == 3 && int.TryParse (words [2], out var ms):
						problem = device.Hold (words [1], ms);
						break;
					case "type" when words.Length >= 2:
						problem = device.Type (words [1], words.Length == 3 ? words [2] : string.Empty);
						break;
					case "page" when words.Length == 3 && int.TryParse (words [2], out var page):
						// a tap on tab N (from 1), or a swipe of a pager to its page N
						problem = device.ShowPage (words [1], page);
						break;
					case "pull" when words.Length == 2:
						problem = device.Pull (words [1]);
						break;
					case "scroll" when words.Length == 2:
						problem = device.Scroll (words [1]);
						break;
					case "back" when words.Length == 1:
						device.Back ();
						break;
					case "link" when words.Length >= 2:
						// a tapped notification or link: the launcher opens with extras screen and parameter
						device.StartLauncher (("screen", words [1]), ("parameter", words.Length == 3 ? words [2] : null));
						break;
					case "push" when words.Length >= 2:
						// a push message as GCM hands it to the app's receiver: its extras, a value running to the next key=
						var message = new Android.Content.Intent (Gcm.Client.Constants.INTENT_FROM_GCM_MESSAGE);
						foreach (System.Text.RegularExpressions.Match pair in System.Text.RegularExpressions.Regex.Matches (rest, @"(\w+)=(.*?)(?=\s+\w+=|$)"))
							message.PutExtra (pair.Groups [1].Value, pair.Groups [2].Value);
						StandInDevice.Broadcast (message);
						device.Pump ();
						break;
					case "notification" when words.Length == 2 && int.TryParse (words [1], out var n) && n >= 1 && n <= device.Notifications.Count:
						device.TapNotification (device.Notifications [n - 1]);
						device.Pump ();
						break;
					case "deny" when words.Length == 2 && Permissions.TryGetValue (words [1], out var denied):
						// the next time the app asks, the user answers Deny
						StandInDevice.RefusedPermissions.UnionWith (denied);
						break;
					case "contact" when words.Length == 3:
						contacts.Add ((words [1], words [2].Contains ('@') ? null : words [2], words [2].Contains ('@') ? words [2] : null));
						StandInDevice.GiveContacts (contacts.ToArray ());
						break;
					case "photo" when words.Length == 2:
						device.GalleryChoice = device.AddToGallery (words [1], 64, 64);
						break;
					case "video" when words.Length == 2:
						device.AddVideoToGallery (words [1], 3000);
						break;
					case "social" when words.Length == 3 && words [1] == "facebook":
						Xamarin.Facebook.FacebookActivity.StandInToken = words [2];
						break;
					case "social" when words.Length == 3 && words [1] == "twitter":
						Xamarin.Auth.OAuth1Authenticator.StandInToken = words [2];
						break;
					case "friend" when words.Length == 3 && words [1] == "facebook" && words [2].Split (' ', 2) is { Length: 2 } friend:
						Xamarin.Facebook.FacebookActivity.StandInFriends [friend [0]] = friend [1];
						break;
					case "friend" when words.Length == 3 && words [1] == "twitter" && words [2].Split (' ', 2) is { Length: 2 } friend:
						Xamarin.Auth.OAuth1Authenticator.StandInFriends [friend [0]] = friend [1];
						break;
					case "screen" when words.Length == 1:
						Console.Write (device.Screen ());
						// the status bar's notifications
						for (var i = 0; i < device.Notifications.Count; i++) {
							var extras = device.Notifications [i].Notification.Extras;
							Console.WriteLine ("Notification " + (i + 1) + ": " + extras.GetString (Android.App.Notification.ExtraTitle) + " - " + extras.GetString (Android.App.Notification.ExtraText));
						}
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
