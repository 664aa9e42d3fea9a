// Stand-in for Ditty's find friends API: the users Ditty suggests to follow, which of a user's
// contacts (phone numbers, emails) and Twitter or Facebook friends (their ids) use Ditty, and the
// Twitter or Facebook log-in a user links to their account.
//
// What it reads and keeps in the Store:
//   "accounts" account id -> { ..., "suggested": true } for the users Ditty suggests (Data/suggested.json,
//              with a public Ditty of some of them, adds a few at the start); "email" finds a user by email
//   "social"   the synced private profiles ("privateProfile_<account>": { "phone", "email" }) find a user
//              by phone number (compared by digits, with the country code)
//   "logins"   "twitter:<id>" / "facebook:<id>" -> { "account" } (the accounts' log-ins; in the stand-in
//              a Twitter or Facebook user's id is the token they sign in with); linking adds one
//   "follows", "blocks" "<a>:<b>" (people): whether the asker follows a user, and who they can't see
// A user of a list: { "account", "displayName", "userName", "photo", "followed" } (+ "id" that matched).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace Ditty.Server
{
	public partial class DittyServer
	{
		void MapFriends (WebApplication app)
		{
			app.MapGet ("/api/friends/suggested", (HttpRequest request) => {
				var me = AccountOf (request);
				lock (Store.Lock)
					return Json (new JArray (Store ["accounts"].Values
						.Where (a => a.Value<bool?> ("suggested") == true && (string) a ["account"] != me && !Blocked (me, (string) a ["account"]))
						.OrderBy (a => (string) a ["displayName"], StringComparer.OrdinalIgnoreCase)
						.Select (a => Friend (me, (string) a ["account"]))));
			});

			// { "type": "phone" | "email" | "twitter" | "facebook", "ids": [ ... ] } -> the Ditty users among them.
			app.MapPost ("/api/friends/match", async (HttpRequest request) => {
				var me = AccountOf (request);
				var body = await ReadJson (request);
				var type = (string) body ["type"] ?? "";
				var ids = (body ["ids"] as JArray)?.Select (id => (string) id).Where (id => !string.IsNullOrEmpty (id)).Distinct ().ToList () ?? new List<string> ();
				var matches = new JArray ();
				lock (Store.Lock) {
					Func<string, string> accountOf;
					switch (type) {
					case "phone":
						var byNumber = PhoneNumbers ();
						accountOf = id => byNumber.TryGetValue (Digits (id), out var a) ? a : null;
						break;
					case "email":
						var byEmail = Emails ();
						accountOf = id => byEmail.TryGetValue (id.Trim ().ToLowerInvariant (), out var a) ? a : null;
						break;
					case "twitter":
					case "facebook":
						accountOf = id => Store ["logins"].TryGetValue (type + ":" + id, out var login) ? (string) login ["account"] : null;
						break;
					default:
						return Results.BadRequest ("unknown id type " + type);
					}
					foreach (var id in ids) {
						var account = accountOf (id);
						if (account == null || account == me || !Store ["accounts"].ContainsKey (account) || Blocked (me, account))
							continue;
						var friend = Friend (me, account);
						friend ["id"] = id;
						matches.Add (friend);
					}
				}
				return Json (matches);
			});

			// { "provider": "twitter" | "facebook", "accessToken" } links the log-in to the asker's account.
			app.MapPost ("/api/friends/link", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var provider = ((string) body ["provider"] ?? "").ToLowerInvariant ();
				var token = (string) body ["accessToken"] ?? "";
				if (provider != "twitter" && provider != "facebook" || token == "")
					return Results.BadRequest ("provider and accessToken needed");
				lock (Store.Lock) {
					var key = provider + ":" + token;
					if (Store ["logins"].TryGetValue (key, out var login) && (string) login ["account"] != me)
						return Results.Conflict (new { error = "ALREADY_LINKED" });
					Store ["logins"] [key] = new JObject { ["account"] = me };
					return Json (new JObject { ["provider"] = provider, ["linked"] = true });
				}
			});
		}

		// Data/suggested.json: { "accounts": [ { "account", "displayName", "userName", "photo" } ], "dittys": [ { "account",
		// "caption", "minutesAgo", "video" } ] }: the users Ditty suggests, and (`withDittys`, on a first run) a public
		// Ditty of some of them, its video a file in Data served under /videos/, so that a new user's feeds hold
		// other people's Dittys.
		void LoadSuggested (bool withDittys)
		{
			var path = DataPath ("suggested.json");
			if (!File.Exists (path))
				return;
			var data = JObject.Parse (File.ReadAllText (path));
			lock (Store.Lock) {
				foreach (JObject account in data ["accounts"]) {
					account ["email"] = "";
					account ["loginType"] = "Email";
					account ["suggested"] = true;
					account ["createTime"] = DateTime.UtcNow;
					Store ["accounts"] [(string) account ["account"]] = account;
				}
				if (!withDittys || !(data ["dittys"] is JArray dittys))
					return;
				foreach (JObject ditty in dittys) {
					var id = "featured-ditty-" + (Store ["dittys"].Count + 1);
					File.Copy (DataPath ((string) ditty ["video"]), Path.Combine (UploadFolder, id + ".mp4"), true);
					var record = DittyRecord (ditty, (string) ditty ["account"], false, BaseUrl + "videos/" + id + ".mp4", BaseUrl + "videos/" + id + ".jpg");
					record ["text"] = record ["caption"];
					record ["createTime"] = record ["modifyTime"] = NowMs () - (long) ditty ["minutesAgo"] * 60000;
					Store ["dittys"] [id] = record;
				}
			}
		}

		// Callers hold Store.Lock.
		JObject Friend (string me, string account)
		{
			var profile = Store ["accounts"] [account];
			return new JObject {
				["account"] = account,
				["displayName"] = (string) profile ["displayName"] ?? "",
				["userName"] = (string) profile ["userName"] ?? "",
				["photo"] = (string) profile ["photo"] ?? "",
				["followed"] = me != null && Store ["follows"].ContainsKey (me + ":" + account)
			};
		}

		bool Blocked (string me, string account) =>
			me != null && (Store ["blocks"].ContainsKey (me + ":" + account) || Store ["blocks"].ContainsKey (account + ":" + me));

		// The accounts by the digits of the phone number of their private profile.
		Dictionary<string, string> PhoneNumbers ()
		{
			var numbers = new Dictionary<string, string> ();
			foreach (var entry in Store [SocialDb])
				if (entry.Key.StartsWith ("privateProfile_", StringComparison.Ordinal) && entry.Value.Value<bool?> ("deleted") != true) {
					var digits = Digits ((string) entry.Value ["doc"]? ["phone"]);
					if (digits.Length > 0)
						numbers [digits] = entry.Key.Substring ("privateProfile_".Length);
				}
			return numbers;
		}

		// The accounts by their email (the account's and their private profile's).
		Dictionary<string, string> Emails ()
		{
			var emails = new Dictionary<string, string> ();
			foreach (var entry in Store [SocialDb])
				if (entry.Key.StartsWith ("privateProfile_", StringComparison.Ordinal) && entry.Value.Value<bool?> ("deleted") != true) {
					var email = ((string) entry.Value ["doc"]? ["email"] ?? "").Trim ().ToLowerInvariant ();
					if (email != "")
						emails [email] = entry.Key.Substring ("privateProfile_".Length);
				}
			foreach (var account in Store ["accounts"].Values) {
				var email = ((string) account ["email"] ?? "").Trim ().ToLowerInvariant ();
				if (email != "")
					emails [email] = (string) account ["account"];
			}
			return emails;
		}

		static string Digits (string number) => new string ((number ?? "").Where (char.IsDigit).ToArray ());
	}
}
