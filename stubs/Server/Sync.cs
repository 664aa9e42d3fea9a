// Stand-in for the Couchbase sync gateway: the two databases the app replicates with.
// "content" (songs, categories, bundles, free singles, country codes; loaded from Data/content.json)
// is read only: GET /content/_changes?since=N. Its attachments are also served one by one, as a CDN:
// GET /cdn/<docId>/<name>.
// "social" holds what the signed in users push (POST /social/_bulk_docs): profiles, dittys, username
// claims, deactivation requests. Each document belongs to the account that first pushed it; only that
// account may change it. A user pulls (GET /social/_changes?since=N) their own documents and everyone's
// public ones: private are the private profiles ("privateProfile_<account>"), deactivation requests
// (type "deactivate") and documents marked "isPrivate". Both need the session (X-Ditty-Session).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ditty.Server
{
	public partial class DittyServer
	{
		// Each synced database is a Store collection of entries { doc, seq, owner, deleted } by document id.
		const string ContentDb = "content";
		const string SocialDb = "social";

		readonly Dictionary<string, long> lastSeqs = new Dictionary<string, long> ();

		void MapSync (WebApplication app)
		{
			LoadContent ();

			app.MapGet ("/content/_changes", (HttpRequest request) =>
				Json (Changes (ContentDb, request.Query ["since"], entry => true)));

			app.MapGet ("/cdn/{docId}/{name}", (string docId, string name) => {
				JObject attachment;
				lock (Store.Lock)
					attachment = Store [ContentDb].TryGetValue (docId, out var entry) ? entry ["doc"] ["_attachments"]? [name] as JObject : null;
				if (attachment == null)
					return Results.NotFound ();
				return Results.Bytes (Convert.FromBase64String ((string) attachment ["data"]), (string) attachment ["content_type"]);
			});

			app.MapGet ("/social/_changes", (HttpRequest request) => {
				var account = AccountOf (request);
				if (account == null)
					return Results.Unauthorized ();
				return Json (Changes (SocialDb, request.Query ["since"], entry => (string) entry ["owner"] == account || !IsPrivateDoc ((JObject) entry ["doc"])));
			});

			app.MapPost ("/social/_bulk_docs", async (HttpRequest request) => {
				var account = AccountOf (request);
				if (account == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var results = new JArray ();
				foreach (JObject doc in body ["docs"]) {
					var id = (string) doc ["_id"];
					lock (Store.Lock) {
						if (Store [SocialDb].TryGetValue (id, out var entry) && (string) entry ["owner"] != account) {
							results.Add (new JObject { ["id"] = id, ["error"] = "forbidden", ["reason"] = "owned by another account" });
							continue;
						}
						Put (SocialDb, doc, account, (bool?) doc ["_deleted"] ?? false);
					}
					results.Add (new JObject { ["id"] = id, ["rev"] = doc ["_rev"] });
				}
				return Json (results);
			});
		}

		static bool IsPrivateDoc (JObject doc) =>
			((string) doc ["_id"]).StartsWith ("privateProfile_") || (string) doc ["type"] == "deactivate" || (bool?) doc ["isPrivate"] == true;

		// Saves a document of a synced database as the server's own (e.g. made by an API call); it reaches the
		// devices on their next pull. Keeps the owner a document has.
		internal void SaveSyncDoc (string db, JObject doc, string owner)
		{
			lock (Store.Lock) {
				var id = (string) doc ["_id"];
				var generation = Store [db].TryGetValue (id, out var entry) ? int.Parse (((string) entry ["doc"] ["_rev"]).Split ('-') [0]) : 0;
				doc ["_rev"] = (generation + 1) + "-" + Guid.NewGuid ().ToString ("N");
				Put (db, doc, (string) entry? ["owner"] ?? owner, false);
			}
		}

		// The current documents of a synced database.
		internal List<JObject> SyncDocs (string db)
		{
			lock (Store.Lock)
				return Store [db].Values.Where (e => !(bool) e ["deleted"]).Select (e => (JObject) e ["doc"].DeepClone ()).ToList ();
		}

		// Stores a revision under the next sequence of its database; call under Store.Lock.
		void Put (string db, JObject doc, string owner, bool deleted)
		{
			var seq = LastSeq (db);
			lastSeqs [db] = ++seq;
			Store [db] [(string) doc ["_id"]] = new JObject {
				["doc"] = doc,
				["seq"] = seq,
				["owner"] = owner,
				["deleted"] = deleted
			};
		}

		// The database's last sequence (for one kept from an earlier run, the highest it holds); call under Store.Lock.
		long LastSeq (string db) => lastSeqs.TryGetValue (db, out var seq) ? seq : lastSeqs [db] = Store [db].Values.Select (e => (long) e ["seq"]).DefaultIfEmpty ().Max ();

		JObject Changes (string db, string since, Func<JObject, bool> visible)
		{
			long.TryParse (since, out var sinceSeq);
			lock (Store.Lock) {
				var lastSeq = LastSeq (db);
				// A device that saw more than this server holds synced with an earlier run of it: it gets everything.
				if (sinceSeq > lastSeq)
					sinceSeq = 0;
				var results = new JArray (Store [db].Values
					.Where (e => (long) e ["seq"] > sinceSeq && visible (e))
					.OrderBy (e => (long) e ["seq"])
					.Select (e => new JObject {
						["seq"] = e ["seq"],
						["id"] = e ["doc"] ["_id"],
						["rev"] = e ["doc"] ["_rev"],
						["deleted"] = e ["deleted"],
						["doc"] = e ["doc"].DeepClone ()
					}));
				return new JObject { ["results"] = results, ["last_seq"] = lastSeq };
			}
		}

		void LoadContent ()
		{
			var path = DataPath ("content.json");
			if (!File.Exists (path))
				return;
			JObject content;
			using (var reader = new JsonTextReader (new StringReader (File.ReadAllText (path))) { DateParseHandling = DateParseHandling.None })
				content = JObject.Load (reader);
			lock (Store.Lock)
				foreach (JObject doc in content ["docs"]) {
					doc ["_rev"] = "1-" + Convert.ToHexString (System.Security.Cryptography.MD5.HashData (System.Text.Encoding.UTF8.GetBytes (doc.ToString (Formatting.None)))).ToLowerInvariant ();
					Put (ContentDb, doc, null, false);
				}
		}
	}
}
