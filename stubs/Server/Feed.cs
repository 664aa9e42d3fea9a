// Stand-in for Ditty's feed and activity API: the feeds by type, one Ditty, likes with their
// counts, the user's activity (likes, shares and comments on their Dittys, follows) and its unseen count.
//
// What it reads from the Store (collections of JSON objects by id):
//   "dittys"   Ditty id -> the Ditty as the share flow uploads it (the keys DittyVideo reads:
//              "account", "videoUrl", "thumbnailUrl", "caption", "text", "songId", "isPrivate", "createTime" in ms, ...)
//              ("playCount" is counted here, "shareCount" read as the share flow keeps it)
//   "likes"    "<dittyId>:<account>" -> { "dittyId", "account", "createTime" } (written here)
//   "follows"  any id -> { "follower", "followed", "createTime" }
//   "blocks"   "<blocker>:<blocked>" -> { ... } (the requester sees nothing of users they blocked)
//   "comments" any id -> { "dittyId", "account", "text", "createTime" }
//   "shares"   any id -> { "dittyId", "account", "createTime" }
//   "accounts" account id -> { "userName", "displayName", "photo", ... }
//   "activitySeen" account id -> { "seenUntil" } (written here)
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace Ditty.Server
{
	public partial class DittyServer
	{
		void MapFeed (WebApplication app)
		{
			app.MapGet ("/api/feed", (HttpRequest request) => {
				var me = AccountOf (request);
				var type = request.Query ["type"].ToString ();
				var account = request.Query ["account"].ToString ();
				if (account == "" || account == "no_user")
					account = null;
				if (!long.TryParse (request.Query ["before"].ToString (), out var before))
					before = long.MaxValue;
				if (!int.TryParse (request.Query ["limit"].ToString (), out var limit) || limit <= 0)
					limit = 20;

				lock (Store.Lock) {
					IEnumerable<KeyValuePair<string, JObject>> dittys = Store ["dittys"];
					switch (type) {
					case "mainFeed":
						if (account == null) {
							dittys = dittys.Where (d => !IsPrivate (d.Value));
							break;
						}
						var followed = new HashSet<string> (Store ["follows"].Values
							.Where (f => (string) f ["follower"] == account).Select (f => (string) f ["followed"])) { account };
						dittys = dittys.Where (d => !IsPrivate (d.Value) && followed.Contains ((string) d.Value ["account"]));
						break;
					case "public":
						if (account == null)
							return Results.BadRequest ("no account");
						dittys = dittys.Where (d => !IsPrivate (d.Value) && (string) d.Value ["account"] == account);
						break;
					case "private":
						if (me == null)
							return Results.Unauthorized ();
						dittys = dittys.Where (d => IsPrivate (d.Value) && (string) d.Value ["account"] == me);
						break;
					case "likes":
						if (account == null)
							return Results.BadRequest ("no account");
						var liked = new HashSet<string> (Store ["likes"].Values
							.Where (l => (string) l ["account"] == account).Select (l => (string) l ["dittyId"]));
						dittys = dittys.Where (d => !IsPrivate (d.Value) && liked.Contains (d.Key));
						break;
					default:
						return Results.BadRequest ("unknown feed type");
					}

					// nothing of the users the requester blocked
					if (me != null)
						dittys = dittys.Where (d => !Store ["blocks"].ContainsKey (me + ":" + (string) d.Value ["account"])).ToList ();

					return Json (dittys.Where (d => Ms (CreateTime (d.Value)) < before)
						.OrderByDescending (d => CreateTime (d.Value))
						.Take (limit).Select (d => DittyFor (d.Key, d.Value, me)).ToList ());
				}
			});

			app.MapGet ("/api/feed/ditty", (HttpRequest request) => {
				var me = AccountOf (request);
				var id = request.Query ["id"].ToString ();
				lock (Store.Lock) {
					if (!Store ["dittys"].TryGetValue (id, out var ditty) || (IsPrivate (ditty) && (string) ditty ["account"] != me))
						return Results.NotFound ();
					return Json (DittyFor (id, ditty, me));
				}
			});

			app.MapPost ("/api/feed/like", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var id = (string) body ["dittyId"];
				var liked = (bool) body ["liked"];
				lock (Store.Lock) {
					if (id == null || !Store ["dittys"].ContainsKey (id))
						return Results.NotFound ();
					var key = id + ":" + me;
					if (liked)
						Store ["likes"] [key] = new JObject { ["dittyId"] = id, ["account"] = me, ["createTime"] = Ms (DateTime.UtcNow) };
					else
						Store ["likes"].Remove (key);
					return Json (CountsFor (id, Store ["dittys"] [id], me));
				}
			});

			app.MapGet ("/api/feed/counts", (HttpRequest request) => {
				var me = AccountOf (request);
				var id = request.Query ["id"].ToString ();
				lock (Store.Lock) {
					if (!Store ["dittys"].TryGetValue (id, out var ditty))
						return Results.NotFound ();
					return Json (CountsFor (id, ditty, me));
				}
			});

			app.MapPost ("/api/feed/play", async (HttpRequest request) => {
				var me = AccountOf (request);
				var body = await ReadJson (request);
				var id = (string) body ["dittyId"];
				lock (Store.Lock) {
					if (id == null || !Store ["dittys"].TryGetValue (id, out var ditty))
						return Results.NotFound ();
					ditty ["playCount"] = (ditty.Value<int?> ("playCount") ?? 0) + 1;
					return Json (CountsFor (id, ditty, me));
				}
			});

			app.MapGet ("/api/activity", (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				int.TryParse (request.Query ["skip"].ToString (), out var skip);
				if (!int.TryParse (request.Query ["limit"].ToString (), out var limit) || limit <= 0)
					limit = 20;
				lock (Store.Lock)
					return Json (ActivityOf (me).Skip (skip).Take (limit).ToList ());
			});

			app.MapGet ("/api/activity/unseen", (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Json (new { count = 0 });
				lock (Store.Lock) {
					var seen = Store ["activitySeen"].TryGetValue (me, out var s) ? CreateTime (s, "seenUntil") : DateTime.MinValue;
					return Json (new { count = ActivityOf (me).Count (a => CreateTime (a) > seen) });
				}
			});

			app.MapPost ("/api/activity/seen", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var seenUntil = ((DateTime) body ["seenUntil"]).ToUniversalTime ();
				lock (Store.Lock) {
					Store ["activitySeen"] [me] = new JObject { ["seenUntil"] = seenUntil };
					return Json (new { count = ActivityOf (me).Count (a => CreateTime (a) > seenUntil) });
				}
			});
		}

		static bool IsPrivate (JObject ditty) => ditty.Value<bool?> ("isPrivate") ?? false;

		// A time as the app writes it (ms since 1970) or as a date.
		static DateTime CreateTime (JObject item, string key = "createTime")
		{
			var token = item [key];
			if (token == null || token.Type == JTokenType.Null)
				return DateTime.MinValue;
			if (token.Type == JTokenType.Date)
				return ((DateTime) token).ToUniversalTime ();
			if (token.Type == JTokenType.Integer || token.Type == JTokenType.Float)
				return DateTime.UnixEpoch.AddMilliseconds ((double) token);
			return DateTime.TryParse (token.ToString (), null, System.Globalization.DateTimeStyles.AdjustToUniversal, out var time) ? time : DateTime.MinValue;
		}

		static long Ms (DateTime time) => (long) (time - DateTime.UnixEpoch).TotalMilliseconds;

		int LikeCount (string dittyId) => Store ["likes"].Values.Count (l => (string) l ["dittyId"] == dittyId);

		// The Ditty as the given user sees it: its id, its counts and whether they like it.
		JObject DittyFor (string id, JObject ditty, string me)
		{
			var result = (JObject) ditty.DeepClone ();
			result ["id"] = id;
			result.Merge (CountsFor (id, ditty, me));
			return result;
		}

		JObject CountsFor (string id, JObject ditty, string me) => new JObject {
			["likeCount"] = LikeCount (id),
			["playCount"] = ditty.Value<int?> ("playCount") ?? 0,
			["shareCount"] = ditty.Value<int?> ("shareCount") ?? 0,
			["liked"] = me != null && Store ["likes"].ContainsKey (id + ":" + me)
		};

		// Likes, shares and comments by others on the user's Dittys, and follows of the user, newest first.
		// Each item: "type" (ActivityType name), "id" (the other user), "displayName", "photo",
		// "dittyId", "thumbnailUrl", "text", "createTime" (ms).
		List<JObject> ActivityOf (string me)
		{
			var mine = Store ["dittys"].Where (d => (string) d.Value ["account"] == me).ToDictionary (d => d.Key, d => d.Value);
			var items = new List<JObject> ();

			foreach (var like in Store ["likes"].Values.Where (l => mine.ContainsKey ((string) l ["dittyId"]) && (string) l ["account"] != me))
				items.Add (ActivityItem ("Like", (string) like ["account"], (string) like ["dittyId"], mine [(string) like ["dittyId"]], like));
			foreach (var share in Store ["shares"].Values.Where (x => mine.ContainsKey ((string) x ["dittyId"] ?? "") && (string) x ["account"] != me))
				items.Add (ActivityItem ("Share", (string) share ["account"], (string) share ["dittyId"], mine [(string) share ["dittyId"]], share));
			foreach (var comment in Store ["comments"].Values.Where (c => mine.ContainsKey ((string) c ["dittyId"] ?? "") && (string) c ["account"] != me))
				items.Add (ActivityItem ("Comment", (string) comment ["account"], (string) comment ["dittyId"], mine [(string) comment ["dittyId"]], comment));
			foreach (var follow in Store ["follows"].Values.Where (f => (string) f ["followed"] == me))
				items.Add (ActivityItem ("Follow", (string) follow ["follower"], null, null, follow));

			return items.OrderByDescending (i => CreateTime (i)).ToList ();
		}

		static string NonEmpty (string value) => string.IsNullOrEmpty (value) ? null : value;

		JObject ActivityItem (string type, string account, string dittyId, JObject ditty, JObject source)
		{
			Store ["accounts"].TryGetValue (account ?? "", out var profile);
			return new JObject {
				["type"] = type,
				["id"] = account,
				["displayName"] = NonEmpty ((string) profile? ["displayName"]) ?? NonEmpty ((string) profile? ["userName"]) ?? account,
				["photo"] = NonEmpty ((string) profile? ["photo"]),
				["dittyId"] = dittyId,
				["thumbnailUrl"] = (string) ditty? ["thumbnailUrl"],
				["text"] = (string) source ["text"],
				["createTime"] = Ms (CreateTime (source))
			};
		}
	}
}
