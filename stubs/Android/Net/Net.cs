// Stand-in for Android.Net: Uri (parsed into scheme, authority, path, query, fragment) and the
// connectivity manager of the stand-in device, which is always online over Wi-Fi.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Net
{
	public partial class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly string uriString;
		internal Uri (string uriString) { this.uriString = uriString ?? string.Empty; }
		public override string ToString () => uriString;
		public override bool Equals (object obj) => obj is Uri u && u.uriString == uriString;
		public override int GetHashCode () => uriString.GetHashCode ();

		public static Uri Parse (string uriString) => new Uri (uriString);
		/// <summary>
		/// The path goes in unencoded, whereas Android's Uri.fromFile percent-encodes characters
		/// such as spaces when the Uri is written out.
		/// </summary>
		public static Uri FromFile (Java.IO.File file) => new Uri ("file://" + file.AbsolutePath);
		public static Uri WithAppendedPath (Uri baseUri, string pathSegment) => new Uri (baseUri.uriString.TrimEnd ('/') + "/" + System.Uri.EscapeDataString (pathSegment));
		public static Uri Empty { get; } = new Uri ("");
		public static string Encode (string s) => System.Uri.EscapeDataString (s ?? "");
		public static string Decode (string s) => System.Uri.UnescapeDataString (s ?? "");

		string Rest => SchemeLength < 0 ? uriString : uriString.Substring (SchemeLength + 1);
		int SchemeLength { get { var c = uriString.IndexOf (':'); var slash = uriString.IndexOf ('/'); return c > 0 && (slash < 0 || c < slash) ? c : -1; } }
		string WithoutFragment { get { var r = Rest; var h = r.IndexOf ('#'); return h < 0 ? r : r.Substring (0, h); } }
		string Hierarchy { get { var r = WithoutFragment; var q = r.IndexOf ('?'); return q < 0 ? r : r.Substring (0, q); } }

		public string Scheme => SchemeLength < 0 ? null : uriString.Substring (0, SchemeLength);
		public bool IsAbsolute => Scheme != null;
		public bool IsRelative => Scheme == null;
		public string SchemeSpecificPart => Decode (Rest);
		public string Authority => EncodedAuthority == null ? null : Decode (EncodedAuthority);
		public string EncodedAuthority { get { var h = Hierarchy; if (!h.StartsWith ("//")) return null; var end = h.IndexOf ('/', 2); return end < 0 ? h.Substring (2) : h.Substring (2, end - 2); } }
		public string Host { get { var a = Authority; if (a == null) return null; var at = a.LastIndexOf ('@'); a = at < 0 ? a : a.Substring (at + 1); var colon = a.LastIndexOf (':'); return colon < 0 ? a : a.Substring (0, colon); } }
		public int Port { get { var a = Authority; var colon = a?.LastIndexOf (':') ?? -1; return colon >= 0 && int.TryParse (a.Substring (colon + 1), out var p) ? p : -1; } }
		public string EncodedPath { get { var h = Hierarchy; if (SchemeLength >= 0 && !h.StartsWith ("/")) return null; if (!h.StartsWith ("//")) return h; var end = h.IndexOf ('/', 2); return end < 0 ? "" : h.Substring (end); } }
		public string Path => EncodedPath == null ? null : Decode (EncodedPath);
		public string EncodedQuery { get { var r = WithoutFragment; var q = r.IndexOf ('?'); return q < 0 ? null : r.Substring (q + 1); } }
		public string Query => EncodedQuery == null ? null : Decode (EncodedQuery);
		public string Fragment { get { var h = Rest.IndexOf ('#'); return h < 0 ? null : Decode (Rest.Substring (h + 1)); } }
		public string LastPathSegment => PathSegments.LastOrDefault ();
		public IList<string> PathSegments => (Path ?? "").Split ('/', StringSplitOptions.RemoveEmptyEntries).ToList ();

		IEnumerable<(string key, string value)> QueryPairs =>
			(EncodedQuery ?? "").Split ('&', StringSplitOptions.RemoveEmptyEntries).Select (p => {
				var eq = p.IndexOf ('=');
				return eq < 0 ? (Decode (p), "") : (Decode (p.Substring (0, eq)), Decode (p.Substring (eq + 1).Replace ('+', ' ')));
			});

		public string GetQueryParameter (string key) => QueryPairs.Where (p => p.key == key).Select (p => p.value).FirstOrDefault ();
		public IList<string> GetQueryParameters (string key) => QueryPairs.Where (p => p.key == key).Select (p => p.value).ToList ();
		public ICollection<string> QueryParameterNames => QueryPairs.Select (p => p.key).Distinct ().ToList ();
		public Builder BuildUpon () => new Builder (uriString);

		public sealed partial class Builder : Java.Lang.Object
		{
			string scheme, authority, path = "", fragment;
			readonly List<string> query = new List<string> ();
			public Builder () { }
			internal Builder (string uri)
			{
				var u = new Uri (uri);
				scheme = u.Scheme; authority = u.EncodedAuthority; path = u.EncodedPath ?? ""; fragment = u.Fragment;
				if (u.EncodedQuery != null)
					query.AddRange (u.EncodedQuery.Split ('&', StringSplitOptions.RemoveEmptyEntries));
			}
			public Builder Scheme (string scheme) { this.scheme = scheme; return this; }
			public Builder Authority (string authority) { this.authority = authority; return this; }
			public Builder Path (string path) { this.path = path; return this; }
			public Builder AppendPath (string newSegment) { path = path.TrimEnd ('/') + "/" + Encode (newSegment); return this; }
			public Builder AppendEncodedPath (string newSegment) { path = path.TrimEnd ('/') + "/" + newSegment; return this; }
			public Builder AppendQueryParameter (string key, string value) { query.Add (Encode (key) + "=" + Encode (value)); return this; }
			public Builder Fragment (string fragment) { this.fragment = fragment; return this; }
			public Uri Build () => new Uri ((scheme != null ? scheme + ":" : "") + (authority != null ? "//" + authority : "") + path + (query.Count > 0 ? "?" + string.Join ("&", query) : "") + (fragment != null ? "#" + Encode (fragment) : ""));
		}
	}

	public enum ConnectivityType { Mobile = 0, Wifi = 1, Wimax = 6, Ethernet = 9, Bluetooth = 7 }

	public partial class NetworkInfo : Java.Lang.Object
	{
		internal NetworkInfo (ConnectivityType type) { Type = type; }
		/// <summary>
		/// Every NetworkInfo says it is connected, available and not roaming; the device shows
		/// being offline only by a null Network, while Android reports each network's real state.
		/// </summary>
		public bool IsConnected => true;
		public bool IsConnectedOrConnecting => true;
		public bool IsAvailable => true;
		public bool IsRoaming => false;
		public ConnectivityType Type { get; }
		/// <summary>
		/// Any type but Wi-Fi is named MOBILE, where Android gives each type its own name, such as
		/// ETHERNET.
		/// </summary>
		public string TypeName => Type == ConnectivityType.Wifi ? "WIFI" : "MOBILE";
		public NetworkInfo.State GetState () => NetworkInfo.State.Connected;
		public enum State { Connecting = 0, Connected = 1, Suspended = 2, Disconnecting = 3, Disconnected = 4, Unknown = 5 }
	}

	// The device's network: connected over Wi-Fi until the device sets Network (null: offline) and
	// broadcasts ConnectivityAction.
	public partial class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
		internal static readonly ConnectivityManager Instance = new ConnectivityManager ();
		internal NetworkInfo Network = new NetworkInfo (ConnectivityType.Wifi);
		ConnectivityManager () { }
		public NetworkInfo ActiveNetworkInfo => Network;
		public NetworkInfo GetNetworkInfo (ConnectivityType networkType) => Network?.Type == networkType ? Network : null;
		public NetworkInfo [] GetAllNetworkInfo () => Network == null ? new NetworkInfo [0] : new [] { Network };
	}
}
