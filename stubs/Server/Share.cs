// Stand-in for Ditty's upload API: the share flow uploads a Ditty's video and thumbnail (the
// server keeps the files in a folder of its own and serves them back under /videos/, the app's
// Config.VideoUrl), and the record of a Ditty saved privately.
//
// What it writes to the Store:
//   "dittys"   Ditty id -> the Ditty with the keys DittyVideo reads ("account", "videoUrl",
//              "thumbnailUrl", "caption", "text", "songId", "dittyType", "giphyType", "isPrivate",
//              "createTime"/"modifyTime" in ms, "likeCount", "playCount", "shareCount"); the feeds list it.
// The video and its thumbnail are sent at the same time: both carry the name of the Ditty's file
// on the device, and the server names the files after it, so each knows the other's address.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace Ditty.Server
{
	public partial class DittyServer
	{
		string uploadFolder;

		// The folder of this server's uploaded files.
		string UploadFolder {
			get {
				if (uploadFolder == null) {
					uploadFolder = folder != null ? Path.Combine (folder, "uploads") : Path.Combine (Path.GetTempPath (), "DittyServerUploads", Guid.NewGuid ().ToString ("N"));
					Directory.CreateDirectory (uploadFolder);
				}
				return uploadFolder;
			}
		}

		static string UploadName (string account, string name, string extension)
		{
			foreach (var c in Path.GetInvalidFileNameChars ())
				name = name.Replace (c, '_');
			return account + "_" + Path.GetFileNameWithoutExtension (name) + extension;
		}

		string SaveUpload (string fileName, string data)
		{
			File.WriteAllBytes (Path.Combine (UploadFolder, fileName), Convert.FromBase64String (data));
			return BaseUrl + "videos/" + Uri.EscapeDataString (fileName);
		}

		static long NowMs () => (long) (DateTime.UtcNow - DateTime.UnixEpoch).TotalMilliseconds;

		// The Ditty's record from what the app sent of it.
		static JObject DittyRecord (JObject ditty, string account, bool isPrivate, string videoUrl, string thumbnailUrl)
		{
			var now = NowMs ();
			return new JObject {
				["type"] = "ditty",
				["account"] = account,
				["videoUrl"] = videoUrl,
				["thumbnailUrl"] = thumbnailUrl,
				["caption"] = (string) ditty? ["caption"] ?? "",
				["text"] = (string) ditty? ["text"] ?? "",
				["songId"] = (string) ditty? ["songId"] ?? "",
				["dittyType"] = (string) ditty? ["dittyType"] ?? "",
				["giphyType"] = (string) ditty? ["giphyType"] ?? "",
				["isPrivate"] = isPrivate,
				["createTime"] = now,
				["modifyTime"] = now,
				["likeCount"] = 0,
				["playCount"] = 0,
				["shareCount"] = 0,
			};
		}

		void MapShare (WebApplication app)
		{
			// The video of a Ditty posted publicly: { name, data (base64), ditty } -> { id, url }.
			app.MapPost ("/api/share/video", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var name = (string) body ["name"];
				var data = (string) body ["data"];
				if (string.IsNullOrEmpty (name) || string.IsNullOrEmpty (data))
					return Results.BadRequest (new { error = "no video" });
				var url = SaveUpload (UploadName (me, name, ".mp4"), data);
				var thumbnailUrl = BaseUrl + "videos/" + Uri.EscapeDataString (UploadName (me, name, ".jpg"));
				var id = Guid.NewGuid ().ToString ("N");
				var record = DittyRecord (body ["ditty"] as JObject, me, false, url, thumbnailUrl);
				lock (Store.Lock)
					Store ["dittys"] [id] = record;
				return Json (new { id, url });
			});

			// The thumbnail of a Ditty posted publicly: { name, data (base64) } -> { url }.
			app.MapPost ("/api/share/thumbnail", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var name = (string) body ["name"];
				var data = (string) body ["data"];
				if (string.IsNullOrEmpty (name) || string.IsNullOrEmpty (data))
					return Results.BadRequest (new { error = "no image" });
				return Json (new { url = SaveUpload (UploadName (me, name, ".jpg"), data) });
			});

			// A Ditty saved privately (its files stay on the device): { ditty } -> { id }.
			app.MapPost ("/api/share/private", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var ditty = body ["ditty"] as JObject;
				if (ditty == null)
					return Results.BadRequest (new { error = "no ditty" });
				var id = Guid.NewGuid ().ToString ("N");
				var record = DittyRecord (ditty, me, true, (string) ditty ["videoUrl"] ?? "", (string) ditty ["thumbnailUrl"] ?? "");
				lock (Store.Lock)
					Store ["dittys"] [id] = record;
				return Json (new { id });
			});

			// The uploaded files.
			app.MapGet ("/videos/{name}", (string name) => {
				var path = Path.Combine (UploadFolder, Path.GetFileName (name));
				if (!File.Exists (path))
					return Results.NotFound ();
				var type = path.EndsWith (".mp4", StringComparison.OrdinalIgnoreCase) ? "video/mp4" : "image/jpeg";
				return Results.File (File.ReadAllBytes (path), type);
			});
		}
	}
}
