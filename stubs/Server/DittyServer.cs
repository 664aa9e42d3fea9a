// Stand-in for Ditty's servers: one small HTTP server on 127.0.0.1 that does the real work on
// what the app sends. Each area of the API maps its routes in its own file (partial class).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server.Features;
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

		public static DittyServer Start (int port = 0)
		{
			var server = new DittyServer ();
			var builder = WebApplication.CreateBuilder ();
			builder.Logging.ClearProviders ();
			builder.WebHost.UseUrls ($"http://127.0.0.1:{port}");
			server.app = builder.Build ();
			server.Map (server.app);
			server.app.StartAsync ().GetAwaiter ().GetResult ();
			var address = server.app.Services.GetService (typeof (Microsoft.AspNetCore.Hosting.Server.IServer)) as Microsoft.AspNetCore.Hosting.Server.IServer;
			server.BaseUrl = address.Features.Get<IServerAddressesFeature> ().Addresses.First ().TrimEnd ('/') + "/";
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
	}
}
