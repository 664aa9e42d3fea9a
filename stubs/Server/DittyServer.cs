// Stand-in for Ditty's servers: one small HTTP server on 127.0.0.1 that does the real work on
// what the app sends. Each area of the API maps its routes in its own file (partial class).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ditty.Server
{
	public partial class DittyServer : IDisposable
	{
		WebApplication app;

		public string BaseUrl { get; private set; }

		// What the server holds, by collection name, each a set of JSON objects by id.
		public Store Store { get; } = new Store ();

		// The folder that keeps what the server holds from one run to the next (null: it starts empty and forgets).
		string folder;

		public static DittyServer Start (int port = 0, string folder = null)
		{
			if (port == 0) {
				// a free port, known before the start (the one of the run before when it is free: the device
				// keeps the addresses it was given), as what the server keeps from an earlier run names its addresses
				var last = folder != null && File.Exists (Path.Combine (folder, "port")) ? int.Parse (File.ReadAllText (Path.Combine (folder, "port"))) : 0;
				var listener = new TcpListener (IPAddress.Loopback, last);
				try { listener.Start (); } catch (SocketException) { listener = new TcpListener (IPAddress.Loopback, 0); listener.Start (); }
				port = ((IPEndPoint) listener.LocalEndpoint).Port;
				listener.Stop ();
			}
			var server = new DittyServer { folder = folder, BaseUrl = $"http://127.0.0.1:{port}/" };
			var restored = server.Store.Load (folder, server.BaseUrl);
			var builder = WebApplication.CreateBuilder ();
			builder.Logging.ClearProviders ();
			builder.WebHost.UseUrls ($"http://127.0.0.1:{port}");
			server.app = builder.Build ();
			server.Map (server.app);
			server.LoadSuggested (!restored);
			server.app.StartAsync ().GetAwaiter ().GetResult ();
			return server;
		}

		void Map (WebApplication app)
		{
			MapFeed (app);
			MapServices (app);
			MapAccounts (app);
			MapRender (app);
			MapGiphy (app);
			MapShare (app);
			MapSync (app);
			MapPeople (app);
			MapFriends (app);
		}

		public void Dispose ()
		{
			// Off the caller's synchronization context (the device's UI loop), which nobody pumps while it waits.
			if (app != null)
				Task.Run (() => app.StopAsync ()).GetAwaiter ().GetResult ();
			Store.Save (folder, BaseUrl);
		}

		internal static string DataPath (string name) => Path.Combine (AppContext.BaseDirectory, "ServerData", name);

		internal static async Task<JObject> ReadJson (HttpRequest request)
		{
			using (var reader = new StreamReader (request.Body))
				return JObject.Parse (await reader.ReadToEndAsync ());
		}

		internal static IResult Json (object value) => Results.Text (JsonConvert.SerializeObject (value), "application/json");

		// The account of the session that a request carries (header X-Ditty-Session), or null for a guest.
		internal string AccountOf (HttpRequest request)
		{
			var session = request.Headers ["X-Ditty-Session"].ToString ();
			lock (Store.Lock)
				return session != "" && Store ["sessions"].TryGetValue (session, out var s) ? (string) s ["account"] : null;
		}
	}

	// The server's data: named collections of JSON objects by id, guarded by one lock.
	public class Store
	{
		readonly Dictionary<string, Dictionary<string, JObject>> collections = new Dictionary<string, Dictionary<string, JObject>> ();

		public object Lock { get; } = new object ();

		public Dictionary<string, JObject> this [string collection] {
			get {
				lock (Lock) {
					if (!collections.TryGetValue (collection, out var c))
						collections [collection] = c = new Dictionary<string, JObject> ();
					return c;
				}
			}
		}

		// The collections as one file in the folder: read at the start (false when there is none), written at
		// the end. The file names the server's own addresses "{server}/": a later run has another port.
		internal bool Load (string folder, string baseUrl)
		{
			var path = folder == null ? null : Path.Combine (folder, "store.json");
			if (path == null || !File.Exists (path))
				return false;
			lock (Lock)
				foreach (var collection in JObject.Parse (File.ReadAllText (path).Replace ("{server}/", baseUrl)).Properties ())
					collections [collection.Name] = ((JObject) collection.Value).Properties ().ToDictionary (e => e.Name, e => (JObject) e.Value);
			return true;
		}

		internal void Save (string folder, string baseUrl)
		{
			if (folder == null)
				return;
			Directory.CreateDirectory (folder);
			File.WriteAllText (Path.Combine (folder, "port"), new Uri (baseUrl).Port.ToString ());
			lock (Lock)
				File.WriteAllText (Path.Combine (folder, "store.json"),
					new JObject (collections.Select (c => new JProperty (c.Key, new JObject (c.Value.Select (e => new JProperty (e.Key, e.Value)))))).ToString ().Replace (baseUrl, "{server}/"));
		}
	}
}
