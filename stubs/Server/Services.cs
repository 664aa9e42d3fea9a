// The server's push registrations: the device token of each signed-in account (POST api/devices).
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace Ditty.Server
{
	public partial class DittyServer
	{
		void MapServices (WebApplication app)
		{
			app.MapPost ("/api/devices", async (HttpRequest request) => {
				var account = AccountOf (request);
				if (account == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var token = (string) body ["token"];
				if (string.IsNullOrEmpty (token))
					return Results.BadRequest ();
				lock (Store.Lock)
					Store ["devices"] [account] = new JObject { ["account"] = account, ["token"] = token, ["platform"] = (string) body ["platform"] };
				return Json (new JObject { ["registered"] = true });
			});
		}
	}
}
