// Stand-in for the Giphy API: GIF search and categories over the entries the server holds (Data/gifs.json).
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace Ditty.Server
{
	public partial class DittyServer
	{
		static readonly string [] GiphyRatings = { "y", "g", "pg", "pg-13", "r" };

		JObject gifs;

		JObject Gifs => gifs ?? (gifs = JObject.Parse (File.ReadAllText (DataPath ("gifs.json"))));

		// The entry of a GIF as Giphy answers it: id, source and its original rendition (gif and mp4).
		JObject GifEntry (JObject gif)
		{
			var id = (string) gif ["id"];
			var url = BaseUrl + "giphy/media/" + id;
			return new JObject {
				["id"] = id,
				["source"] = url,
				["rating"] = gif ["rating"],
				["images"] = new JObject { ["original"] = new JObject { ["url"] = url + ".gif", ["mp4"] = url + ".mp4" } }
			};
		}

		void MapGiphy (WebApplication app)
		{
			app.MapGet ("/api/giphy/v1/gifs/search", (HttpRequest request) => {
				var q = request.Query ["q"].ToString ().Trim ().ToLowerInvariant ();
				var rating = request.Query ["rating"].ToString ().ToLowerInvariant ();
				int.TryParse (request.Query ["offset"], out var offset);
				if (!int.TryParse (request.Query ["limit"], out var limit) || limit <= 0)
					limit = 25;
				var maxRating = Array.IndexOf (GiphyRatings, rating);
				if (maxRating < 0)
					maxRating = Array.IndexOf (GiphyRatings, "pg-13");
				var words = q.Split (new [] { ' ', '+', '-' }, StringSplitOptions.RemoveEmptyEntries);
				var found = Gifs ["gifs"].Cast<JObject> ()
					.Where (g => Array.IndexOf (GiphyRatings, (string) g ["rating"]) <= maxRating)
					.Where (g => q != "" && g ["tags"].Any (t => (string) t == q || words.Contains ((string) t)))
					.ToList ();
				var page = found.Skip (offset).Take (limit).Select (GifEntry).ToList ();
				return Json (new JObject {
					["data"] = new JArray (page),
					["meta"] = new JObject { ["status"] = 200, ["msg"] = "OK" },
					["pagination"] = new JObject { ["total_count"] = found.Count, ["count"] = page.Count, ["offset"] = offset }
				});
			});
			app.MapGet ("/api/giphy/v1/gifs/categories", () => Json (new JObject {
				["data"] = Gifs ["categories"],
				["meta"] = new JObject { ["status"] = 200, ["msg"] = "OK" }
			}));
			// The GIF files themselves: blank placeholders of the right kind (an mp4: the blank video of Data/featured.mp4, in the device stand-in's format).
			app.MapGet ("/giphy/media/{file}", (string file) =>
				Results.Bytes (file.EndsWith (".mp4") ? File.ReadAllBytes (DataPath ("featured.mp4")) : new byte [] { 0 }, file.EndsWith (".mp4") ? "video/mp4" : "image/gif"));
		}
	}
}
