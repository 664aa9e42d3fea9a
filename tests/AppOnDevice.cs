using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Device;
using Ditty.Server;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace DittyDroid.Tests
{
	// The app as a user meets it: the stand-in server, the app's settings pointed at it, and the
	// app booted on the stand-in device (DittyApplication, then SplashActivity), as example/ does.
	public sealed class AppOnDevice : IDisposable
	{
		public DittyServer Server { get; }
		public StandInDevice Device { get; private set; }
		/// <summary>
		/// A new folder for each instance, so tests never share device data. Boot reuses it, so a
		/// restart keeps the device's data.
		/// </summary>
		public string DataFolder { get; } = Path.Combine (Path.GetTempPath (), "DittyDroid-tests", Guid.NewGuid ().ToString ("N"));

		public AppOnDevice ()
		{
			Server = DittyServer.Start ();
			// each test's feeds hold only the Dittys it posts, not the featured users' Dittys a new user sees
			lock (Server.Store.Lock)
				Server.Store ["dittys"].Clear ();
			var config = Ditty.Config.Instance;
			// Set before Boot, so the app's start uses this server. Config.Instance is one shared
			// object, and each new AppOnDevice points it at its own server.
			config.ApiUrl = Server.BaseUrl + "api/";
			config.DatabaseUrl = Server.BaseUrl + "content";
			config.DatabaseCDNUrl = Server.BaseUrl + "cdn/";
			config.SocialDatabaseUrl = Server.BaseUrl + "social";
			// The same "videos/" path under which the server serves its uploads.
			config.VideoUrl = Server.BaseUrl + "videos/";
			config.FacebookAppLinkUrl = Server.BaseUrl + "applink";
			Boot ();
		}

		// Starts the app (again) on the same device data, as a user reopening it.
		public void Boot ()
		{
			// a new start is a new process of the app: its service container starts empty, and its
			// session manager and account manager hold no session, profiles nor listeners of the last start
			Leave ();
			GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Reset ();
			var hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
			var sessions = Ditty.DAL.SessionManager.Instance;
			// GetField gives null if the field is renamed, and this line then throws.
			typeof (Ditty.DAL.SessionManager).GetField ("_userSession", hidden).SetValue (sessions, null);
			// Listeners of the last start would otherwise run again on this start's sign in or
			// sign out.
			sessions.UserSignedIn = null;
			sessions.UserSignedOut = null;
			var accounts = Ditty.DAL.AccountManager.Instance;
			((Ditty.Common.PublicProfile) typeof (Ditty.DAL.AccountManager).GetField ("_publicProfile", hidden).GetValue (accounts)).Initialize (null);
			((Ditty.Common.PrivateProfile) typeof (Ditty.DAL.AccountManager).GetField ("_privateProfile", hidden).GetValue (accounts)).Initialize (null);
			// Set before Boot, since the device keeps its data in this folder.
			StandInDevice.DataFolder = DataFolder;
			Device = StandInDevice.Boot (typeof (Ditty_Droid.Resource).Assembly, TextWriter.Null);
			// Anything else means the app failed to start.
			Assert.Null (Device.Problem);
		}

		// The start goes behind the home screen (its timers stop as its activities pause), the work it left on
		// threads of its own (a find friends tab's delayed load) ends, with its server calls, and then its process
		// (its GL views' drawing), before the next start resets the services that work asks for.
		void Leave ()
		{
			// The constructor's first Boot has no earlier start to leave.
			if (Device == null)
				return;
			Device.Home ();
			// Waits up to 5 s for the start's own threads. The extra 300 ms is given only when
			// that wait returns true.
			if (StandInDevice.AwaitThreadLoops (TimeSpan.FromSeconds (5)))
				Thread.Sleep (300);
			Device.End ();
		}

		// A user signed up through the server's API (user name: the email's first part), the session kept on the
		// device as the sign-in keeps it (SessionManager.CreateUserSession), for the next start.
		public (string account, string sessionId) SignUpOnServer (string email)
		{
			// Blocks this thread until both calls have answered.
			var session = Task.Run (async () => {
				using var http = new HttpClient ();
				var auth = JObject.Parse (await (await http.PostAsync (Server.BaseUrl + "api/auth/signUp",
					new StringContent (new JObject { ["email"] = email, ["password"] = "secret123" }.ToString ()))).Content.ReadAsStringAsync ());
				return JObject.Parse (await (await http.PostAsync (Server.BaseUrl + "api/sessions",
					new StringContent (new JObject { ["idToken"] = auth ["idToken"], ["loginType"] = "Email", ["userName"] = email.Split ('@') [0] }.ToString ()))).Content.ReadAsStringAsync ());
			}).GetAwaiter ().GetResult ();
			var (account, sessionId) = ((string) session ["account"], (string) session ["sessionId"]);
			// The local document is what the next Boot reads as a signed-in session. The sign-in
			// screens are never used.
			Ditty.DataAccess.Instance.CbManager.CreateLocalDoc ("userSession", new System.Collections.Generic.Dictionary<string, object> {
				{ "account", account }, { "sessionId", sessionId }, { "isLoggedIn", true }, { "loginType", Ditty.Common.Enums.LoginType.Email } });
			return (account, sessionId);
		}

		// A new user's way past onboarding: Skip to its last page, then "Let's go" (to composition).
		public void PassOnboarding ()
		{
			Tap ("Onboarding_Button_Skip");
			Tap ("buttonLetsGo");
		}

		public string Screen => Device.Screen ();

		// Pumps the UI thread until `done` holds or `seconds` have passed (the app's work off the UI thread is not pumped).
		bool Pumped (Func<bool> done, int seconds)
		{
			// The check runs before each pump, with 20 ms between rounds.
			for (var until = DateTime.UtcNow.AddSeconds (seconds); !done () && DateTime.UtcNow < until; Thread.Sleep (20))
				Device.Pump ();
			// Checked once more, so a condition met at the last moment still counts.
			return done ();
		}

		/// <summary>
		/// The screen becomes the failure message, showing what was there instead.
		/// </summary>
		public void Await (Func<bool> done, int seconds = 10) => Assert.True (Pumped (done, seconds), Screen);

		public void AwaitScreen (string text, int seconds = 5)
		{
			// A timeout is not a failure here; the Contains below fails with the screen as its
			// message.
			Pumped (() => Screen.Contains (text), seconds);
			Assert.Contains (text, Screen);
		}

		// A task of the app's, with the UI thread pumped while it runs.
		public T Run<T> (Task<T> task)
		{
			Pumped (() => task.IsCompleted, 10);
			// If the task has not finished after 10 s, Result waits with nothing pumping the UI
			// thread.
			return task.Result;
		}

		/// <summary>
		/// Null when no activity is on top.
		/// </summary>
		public string TopActivity => Device.TopActivity?.GetType ().Name;

		/// <summary>
		/// Device.Tap and Device.Type give null when done. Anything else fails the test and is
		/// shown as the value.
		/// </summary>
		public void Tap (string id) => Assert.Null (Device.Tap (id));

		public void Type (string id, string text) => Assert.Null (Device.Type (id, text));

		public void Dispose ()
		{
			Leave ();
			Server.Dispose ();
			// the device goes with its Facebook log-in: the next one starts logged out
			Xamarin.Facebook.AccessToken.CurrentAccessToken = null;
			// DirectoryNotFoundException is an IOException, so a folder never created is also
			// ignored. A file still held leaves the folder in place.
			try { Directory.Delete (DataFolder, true); } catch (IOException) { }
		}
	}
}
