// Stand-in for Ditty's account servers: the Firebase auth endpoints the app's Firebase client calls
// (sign up, sign in, social log-in by token, anonymous, linking, password reset requests) and Ditty's
// own account API (sessions, user name claims, the profile picture).
//
// What it keeps in the Store (collections of JSON objects by id):
//   "accounts"       account id -> { "account", "email", "userName", "displayName", "photo", "loginType", "createTime" }
//   "logins"         "email:<email>" / "facebook:<token>" / "twitter:<token>" -> { "account", "salt", "hash" } (salt/hash for email)
//   "authTokens"     id token -> { "account", "createTime" }
//   "sessions"       session id -> { "account", "loginType", "createTime" } (AccountOf reads it)
//   "passwordResets" request id -> { "account", "email", "createTime" }
//   "photos"         photo id -> { "account", "data" (base64 JPEG), "createTime" }
using System;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace Ditty.Server
{
	public partial class DittyServer
	{
		const int MinPasswordLength = 6;

		void MapAccounts (WebApplication app)
		{
			// Firebase auth: every answer is the signed-in user and an id token, or { "error": REASON } with 400.
			app.MapPost ("/api/auth/signUp", async (HttpRequest request) => {
				var body = await ReadJson (request);
				var email = ((string) body ["email"] ?? "").Trim ().ToLowerInvariant ();
				var password = (string) body ["password"] ?? "";
				if (!email.Contains ('@'))
					return AuthError ("INVALID_EMAIL");
				if (password.Length < MinPasswordLength)
					return AuthError ("WEAK_PASSWORD");
				lock (Store.Lock) {
					if (Store ["logins"].ContainsKey ("email:" + email))
						return AuthError ("EMAIL_EXISTS");
					var account = NewAccount ("Email", email);
					Store ["logins"] ["email:" + email] = PasswordLogin (account, password);
					return Json (AuthAnswer (account));
				}
			});

			app.MapPost ("/api/auth/signIn", async (HttpRequest request) => {
				var body = await ReadJson (request);
				var email = ((string) body ["email"] ?? "").Trim ().ToLowerInvariant ();
				lock (Store.Lock) {
					if (!Store ["logins"].TryGetValue ("email:" + email, out var login))
						return AuthError ("EMAIL_NOT_FOUND");
					if (!PasswordMatches (login, (string) body ["password"] ?? ""))
						return AuthError ("INVALID_PASSWORD");
					return Json (AuthAnswer ((string) login ["account"]));
				}
			});

			// Log-in with the token that a sign-in service (Facebook, Twitter) handed the app: the token
			// stands for its user, so the same token opens the same account.
			app.MapPost ("/api/auth/oauth", async (HttpRequest request) => {
				var body = await ReadJson (request);
				var provider = ((string) body ["provider"] ?? "").ToLowerInvariant ();
				var token = (string) body ["accessToken"] ?? "";
				if (provider == "" || token == "")
					return AuthError ("INVALID_IDP_RESPONSE");
				lock (Store.Lock) {
					if (!Store ["logins"].TryGetValue (provider + ":" + token, out var login)) {
						login = new JObject { ["account"] = NewAccount (Capitalized (provider), null) };
						Store ["logins"] [provider + ":" + token] = login;
					}
					return Json (AuthAnswer ((string) login ["account"]));
				}
			});

			app.MapPost ("/api/auth/anonymous", () => {
				lock (Store.Lock)
					return Json (AuthAnswer (NewAccount ("Unknown", null)));
			});

			// Adds an email/password or a sign-in service's token to the account of an id token.
			app.MapPost ("/api/auth/link", async (HttpRequest request) => {
				var body = await ReadJson (request);
				lock (Store.Lock) {
					if (!Store ["authTokens"].TryGetValue ((string) body ["idToken"] ?? "", out var auth))
						return AuthError ("INVALID_ID_TOKEN");
					var account = (string) auth ["account"];
					var provider = ((string) body ["provider"] ?? "").ToLowerInvariant ();
					if (provider != "") {
						var key = provider + ":" + (string) body ["accessToken"];
						if (Store ["logins"].TryGetValue (key, out var other) && (string) other ["account"] != account)
							return AuthError ("FEDERATED_USER_ID_ALREADY_LINKED");
						Store ["logins"] [key] = new JObject { ["account"] = account };
						return Json (AuthAnswer (account));
					}
					var email = ((string) body ["email"] ?? "").Trim ().ToLowerInvariant ();
					var password = (string) body ["password"] ?? "";
					if (!email.Contains ('@'))
						return AuthError ("INVALID_EMAIL");
					if (password.Length < MinPasswordLength)
						return AuthError ("WEAK_PASSWORD");
					if (Store ["logins"].ContainsKey ("email:" + email))
						return AuthError ("EMAIL_EXISTS");
					Store ["logins"] ["email:" + email] = PasswordLogin (account, password);
					Store ["accounts"] [account] ["email"] = email;
					return Json (AuthAnswer (account));
				}
			});

			// A password reset request is recorded for a known email (the mail itself is not sent).
			app.MapPost ("/api/auth/reset", async (HttpRequest request) => {
				var body = await ReadJson (request);
				var email = ((string) body ["email"] ?? "").Trim ().ToLowerInvariant ();
				lock (Store.Lock) {
					if (!Store ["logins"].TryGetValue ("email:" + email, out var login))
						return AuthError ("EMAIL_NOT_FOUND");
					Store ["passwordResets"] [Guid.NewGuid ().ToString ("N")] = new JObject {
						["account"] = login ["account"],
						["email"] = email,
						["createTime"] = DateTime.UtcNow
					};
					return Json (new JObject { ["email"] = email });
				}
			});

			// Ditty's session for a signed-in user: { "idToken", "loginType", "userName" (claimed when given) }.
			app.MapPost ("/api/sessions", async (HttpRequest request) => {
				var body = await ReadJson (request);
				lock (Store.Lock) {
					if (!Store ["authTokens"].TryGetValue ((string) body ["idToken"] ?? "", out var auth))
						return Results.Unauthorized ();
					var account = (string) auth ["account"];
					var userName = (string) body ["userName"];
					if (!string.IsNullOrEmpty (userName) && !ClaimUserName (account, userName))
						return Results.Conflict (new { error = "USERNAME_TAKEN" });
					var sessionId = Guid.NewGuid ().ToString ("N");
					Store ["sessions"] [sessionId] = new JObject {
						["account"] = account,
						["loginType"] = (string) body ["loginType"] ?? (string) Store ["accounts"] [account] ["loginType"],
						["createTime"] = DateTime.UtcNow
					};
					var profile = Store ["accounts"] [account];
					return Json (new JObject {
						["account"] = account,
						["sessionId"] = sessionId,
						["userName"] = profile ["userName"],
						["email"] = profile ["email"],
						["isNew"] = string.IsNullOrEmpty ((string) profile ["userName"])
					});
				}
			});

			// Whether a user name is free: "Success" when free (or already the asker's), "Taken" otherwise.
			app.MapGet ("/api/accounts/username", (HttpRequest request) => {
				var me = AccountOf (request);
				var userName = request.Query ["userName"].ToString ();
				lock (Store.Lock) {
					var owner = OwnerOfUserName (userName);
					return Json (new JObject { ["status"] = owner == null || owner == me ? "Success" : "Taken" });
				}
			});

			app.MapPost ("/api/accounts/username", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				lock (Store.Lock)
					return Json (new JObject { ["status"] = ClaimUserName (me, (string) body ["userName"] ?? "") ? "Success" : "Taken" });
			});

			// The profile picture: { "data": base64 JPEG } -> { "url" }, which becomes the account's photo.
			app.MapPost ("/api/photo", async (HttpRequest request) => {
				var me = AccountOf (request);
				if (me == null)
					return Results.Unauthorized ();
				var body = await ReadJson (request);
				var data = (string) body ["data"];
				if (string.IsNullOrEmpty (data))
					return Results.BadRequest ("no image");
				var id = Guid.NewGuid ().ToString ("N");
				var url = $"{BaseUrl}api/photos/{id}.jpg";
				lock (Store.Lock) {
					Store ["photos"] [id] = new JObject { ["account"] = me, ["data"] = data, ["createTime"] = DateTime.UtcNow };
					Store ["accounts"] [me] ["photo"] = url;
				}
				return Json (new JObject { ["url"] = url });
			});

			app.MapGet ("/api/photos/{name}", (string name) => {
				lock (Store.Lock) {
					if (!Store ["photos"].TryGetValue (name.Replace (".jpg", ""), out var photo))
						return Results.NotFound ();
					return Results.Bytes (Convert.FromBase64String ((string) photo ["data"]), "image/jpeg");
				}
			});
		}

		// Callers hold Store.Lock.
		string NewAccount (string loginType, string email)
		{
			var account = Guid.NewGuid ().ToString ("N");
			Store ["accounts"] [account] = new JObject {
				["account"] = account,
				["email"] = email ?? "",
				["userName"] = "",
				["displayName"] = "",
				["photo"] = "",
				["loginType"] = loginType,
				["createTime"] = DateTime.UtcNow
			};
			return account;
		}

		JObject AuthAnswer (string account)
		{
			var idToken = Convert.ToBase64String (RandomNumberGenerator.GetBytes (24)).TrimEnd ('=').Replace ('+', '-').Replace ('/', '_');
			Store ["authTokens"] [idToken] = new JObject { ["account"] = account, ["createTime"] = DateTime.UtcNow };
			var profile = Store ["accounts"] [account];
			return new JObject {
				["idToken"] = idToken,
				["refreshToken"] = Guid.NewGuid ().ToString ("N"),
				["expiresIn"] = 3600,
				["localId"] = account,
				["email"] = profile ["email"],
				["displayName"] = profile ["displayName"],
				["photoUrl"] = profile ["photo"]
			};
		}

		static JObject PasswordLogin (string account, string password)
		{
			var salt = RandomNumberGenerator.GetBytes (16);
			return new JObject {
				["account"] = account,
				["salt"] = Convert.ToBase64String (salt),
				["hash"] = Convert.ToBase64String (HashPassword (password, salt))
			};
		}

		static bool PasswordMatches (JObject login, string password)
		{
			var salt = Convert.FromBase64String ((string) login ["salt"] ?? "");
			var hash = Convert.FromBase64String ((string) login ["hash"] ?? "");
			return salt.Length > 0 && CryptographicOperations.FixedTimeEquals (HashPassword (password, salt), hash);
		}

		static byte [] HashPassword (string password, byte [] salt) =>
			Rfc2898DeriveBytes.Pbkdf2 (password, salt, 100000, HashAlgorithmName.SHA256, 32);

		// User names are unique whatever their case. Callers hold Store.Lock.
		string OwnerOfUserName (string userName) =>
			(string) Store ["accounts"].Values.FirstOrDefault (a =>
				string.Equals ((string) a ["userName"], userName, StringComparison.OrdinalIgnoreCase)) ? ["account"];

		bool ClaimUserName (string account, string userName)
		{
			if (string.IsNullOrWhiteSpace (userName))
				return false;
			var owner = OwnerOfUserName (userName);
			if (owner != null && owner != account)
				return false;
			Store ["accounts"] [account] ["userName"] = userName;
			return true;
		}

		static IResult AuthError (string reason) =>
			Results.Text (new JObject { ["error"] = reason }.ToString (), "application/json", statusCode: 400);

		static string Capitalized (string provider) => provider.Length == 0 ? provider : char.ToUpperInvariant (provider [0]) + provider.Substring (1);
	}
}
