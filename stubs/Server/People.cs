// Stand-in for Ditty's people API: public profiles and counts, follow/unfollow, the followers and
// following lists, who liked or shared a Ditty, reports, block/unblock and the blocked list.
//
// What it keeps in the Store (collections of JSON objects by id):
//   "follows" "<follower>:<followed>" -> { "follower", "followed", "createTime" (ms) } (the main feed reads it)
//   "blocks"  "<blocker>:<blocked>"   -> { "blocker", "blocked", "createTime" (ms) }
//   "reports" report id               -> { "reporter", "account", "reason", "createTime" (ms) }
// and reads "accounts" with the public profiles that the users sync ("social" "publicProfile_<account>",
// which hold the display name and photo they edit), "dittys", "likes" and "shares" ({ "dittyId", "account", "createTime" }).
// A user of a list: { "account", "displayName", "userName", "photo", "followed", "blocked", "createTime" }
// with createTime the time of the follow, like, share or block (lists go newest first, before a time).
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
		void MapPeople (WebApplication app)
		{
			app.MapGet ("/api/people/profile", (HttpRequest request) => {
				var me = AccountOf (request);
				var account = request.Query ["account"].ToString ();
				lock (Store.Lock) {
					if (!Store ["accounts"].ContainsKey (account))
						return Results.NotFound ();
					var profile = PublicProfileOf (account);
					return Json (new JObject {
						["account"] = account,
						["displayName"] = (string) profile ["displayName"] ?? "",
						["userName"] = (string) profile ["userName"] ?? "",
						["photo"] = (string) profile ["photo"] ?? "",
						["suggested"] = Store ["accounts"] [account].Value<bool?> ("suggested") ?? false,
						["followed"] = Follows (me, account),
						["blocked"] = Blocks (me, account)
					});
				}
			});

			app.MapGet ("/api/people/counts", (HttpRequest request) => {
				var account = request.Query ["account"].ToString ();
				lock (Store.Lock) {
					if (!Store ["accounts"].ContainsKey (account))
						return Results.NotFound ();
					return Json (new JObject {
						["dittyCount"] = Store ["dittys"].Values.Count (d => (string) d ["account"] == account && !IsPrivate (d)),
						["followersCount"] = Store ["follows"].Values.Count (f => (string) f ["followed"] == account),
						["followingCount"] = Store ["follows"].Values.Count (f => (string) f ["follower"] == account),
						["likedCount"] = Store ["likes"].Values.Count (l => (string) l ["account"] == account
							&& Store ["dittys"].TryGetValue ((string) l ["dittyId"] ?? "", out var d) && !IsPrivate (d))
					});
				}
			});

			app.MapPost ("/api/people/follow", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var account = (string) body ["account"] ?? "";
				var follow = body.Value<bool?> ("follow") ?? true;
				lock (Store.Lock) {
					if (!Store ["accounts"].ContainsKey (account))
						return Results.NotFound ();
					if (account == me)
						return Results.BadRequest ("cannot follow oneself");
					if (follow && (Blocks (me, account) || Blocks (account, me)))
						return Results.Conflict (new { error = "BLOCKED" });
					var key = me + ":" + account;
					if (follow && !Store ["follows"].ContainsKey (key))
						Store ["follows"] [key] = new JObject { ["follower"] = me, ["followed"] = account, ["createTime"] = Ms (DateTime.UtcNow) };
					else if (!follow)
						Store ["follows"].Remove (key);
					return Json (new JObject { ["account"] = account, ["followed"] = follow, ["blocked"] = Blocks (me, account) });
				}
			});

			app.MapGet ("/api/people/followers", (HttpRequest request) => {
				var account = request.Query ["account"].ToString ();
				lock (Store.Lock)
					return UsersPage (request, Store ["follows"].Values
						.Where (f => (string) f ["followed"] == account).Select (f => ((string) f ["follower"], f)));
			});

			app.MapGet ("/api/people/following", (HttpRequest request) => {
				var account = request.Query ["account"].ToString ();
				lock (Store.Lock)
					return UsersPage (request, Store ["follows"].Values
						.Where (f => (string) f ["follower"] == account).Select (f => ((string) f ["followed"], f)));
			});

			app.MapGet ("/api/people/likes", (HttpRequest request) => {
				var ditty = request.Query ["ditty"].ToString ();
				lock (Store.Lock)
					return UsersPage (request, Store ["likes"].Values
						.Where (l => (string) l ["dittyId"] == ditty).Select (l => ((string) l ["account"], l)));
			});

			app.MapGet ("/api/people/shares", (HttpRequest request) => {
				var ditty = request.Query ["ditty"].ToString ();
				lock (Store.Lock)
					return UsersPage (request, Store ["shares"].Values
						.Where (s => (string) s ["dittyId"] == ditty).Select (s => ((string) s ["account"], s)));
			});

			app.MapPost ("/api/people/report", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var account = (string) body ["account"] ?? "";
				lock (Store.Lock) {
					if (!Store ["accounts"].ContainsKey (account))
						return Results.NotFound ();
					Store ["reports"] [Guid.NewGuid ().ToString ("N")] = new JObject {
						["reporter"] = me,
						["account"] = account,
						["reason"] = (string) body ["reason"] ?? "",
						["createTime"] = Ms (DateTime.UtcNow)
					};
					return Json (new JObject { ["account"] = account, ["reported"] = true });
				}
			});

			// Blocking ends the follows between both users; unblocking brings none back.
			app.MapPost ("/api/people/block", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var account = (string) body ["account"] ?? "";
				var block = body.Value<bool?> ("block") ?? true;
				lock (Store.Lock) {
					if (!Store ["accounts"].ContainsKey (account))
						return Results.NotFound ();
					if (account == me)
						return Results.BadRequest ("cannot block oneself");
					var key = me + ":" + account;
					if (block) {
						if (!Store ["blocks"].ContainsKey (key))
							Store ["blocks"] [key] = new JObject { ["blocker"] = me, ["blocked"] = account, ["createTime"] = Ms (DateTime.UtcNow) };
						Store ["follows"].Remove (me + ":" + account);
						Store ["follows"].Remove (account + ":" + me);
					} else {
						Store ["blocks"].Remove (key);
					}
					return Json (new JObject { ["account"] = account, ["blocked"] = block, ["followed"] = Follows (me, account) });
				}
			});

			app.MapGet ("/api/people/blocked", (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				lock (Store.Lock)
					return UsersPage (request, Store ["blocks"].Values
						.Where (b => (string) b ["blocker"] == me).Select (b => ((string) b ["blocked"], b)));
			});
		}

		// displayName, userName, photo of an account: the display name and photo of its synced public profile
		// over its account record; the user name as claimed (unique) in its account record.
		// Callers hold Store.Lock.
		JObject PublicProfileOf (string account)
		{
			var profile = new JObject ();
			var record = Store ["accounts"] [account];
			Store ["social"].TryGetValue ("publicProfile_" + account, out var entry);
			var synced = entry != null && !(bool) entry ["deleted"] ? (JObject) entry ["doc"] : null;
			foreach (var key in new [] { "displayName", "photo" })
				profile [key] = NonEmpty ((string) synced? [key]) ?? (string) record [key] ?? "";
			profile ["userName"] = NonEmpty ((string) record ["userName"]) ?? (string) synced? ["userName"] ?? "";
			return profile;
		}

		// Callers hold Store.Lock.
		bool Follows (string follower, string followed) =>
			follower != null && Store ["follows"].ContainsKey (follower + ":" + followed);

		bool Blocks (string blocker, string blocked) =>
			blocker != null && Store ["blocks"].ContainsKey (blocker + ":" + blocked);

		// One page of users (query "limit", "before" in ms), each with the time of the record that lists it.
		// Callers hold Store.Lock.
		IResult UsersPage (HttpRequest request, IEnumerable<(string account, JObject record)> users)
		{
			var me = AccountOf (request);
			if (!long.TryParse (request.Query ["before"].ToString (), out var before))
				before = long.MaxValue;
			if (!int.TryParse (request.Query ["limit"].ToString (), out var limit) || limit <= 0)
				limit = 50;

			return Json (users
				.Where (u => u.account != null && Store ["accounts"].ContainsKey (u.account))
				.Select (u => (u.account, time: Ms (CreateTime (u.record))))
				.Where (u => u.time < before)
				.OrderByDescending (u => u.time)
				.Take (limit)
				.Select (u => {
					var profile = PublicProfileOf (u.account);
					return new JObject {
						["account"] = u.account,
						["displayName"] = (string) profile ["displayName"] ?? "",
						["userName"] = (string) profile ["userName"] ?? "",
						["photo"] = (string) profile ["photo"] ?? "",
						["followed"] = Follows (me, u.account),
						["blocked"] = Blocks (me, u.account),
						["createTime"] = u.time
					};
				}).ToList ());
		}
	}
}
