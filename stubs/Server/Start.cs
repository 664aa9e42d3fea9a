// The start's routes: the device's push token, kept for the signed-in account.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace Ditty.Server
{
	public partial class DittyServer
	{
		void MapStart (WebApplication app)
		{
			// POST api/devices {token, platform}: the account's push token.
			app.MapPost ("/api/devices", async (HttpRequest request) => {
				var account = AccountOf (request);
				if (account == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				lock (Store.Lock)
					Store ["devices"] [account] = new JObject { ["account"] = account, ["token"] = body ["token"], ["platform"] = body ["platform"] };
				return Json (new { registered = true });
			});
		}
	}
}
