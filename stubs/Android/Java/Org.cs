// Stand-in for org.json (Org.Json: JSONObject, JSONArray) over System.Text.Json, and for the Java.Text and
// Javax.Annotation namespaces the app imports.
using System;
using System.Linq;
using System.Text.Json.Nodes;

namespace Org.Json
{
	public partial class JSONException : Java.Lang.Exception
	{
		public JSONException (string message) : base (message) { }
	}

	public partial class JSONObject : Java.Lang.Object
	{
		internal readonly JsonObject Node;
		public JSONObject () { Node = new JsonObject (); }
		public JSONObject (string json) { Node = JsonNode.Parse (json) as JsonObject ?? throw new JSONException ("Not a JSON object: " + json); }
		internal JSONObject (JsonObject node) { Node = node ?? new JsonObject (); }

		JsonNode Get (string name) => Node.TryGetPropertyValue (name, out var v) && v != null ? v : throw new JSONException ("No value for " + name);
		public bool Has (string name) => Node.ContainsKey (name);
		public bool IsNull (string name) => !Node.TryGetPropertyValue (name, out var v) || v == null;
		public int Length () => Node.Count;
		public string GetString (string name) => Get (name) is JsonValue v && v.TryGetValue<string> (out var s) ? s : Get (name).ToJsonString ();
		/// <summary>
		/// A number stored as a string such as "5" throws InvalidOperationException here, where
		/// org.json converts it; OptInt then gives 0.
		/// </summary>
		public int GetInt (string name) => (int) Get (name).GetValue<double> ();
		public long GetLong (string name) => (long) Get (name).GetValue<double> ();
		public double GetDouble (string name) => Get (name).GetValue<double> ();
		public bool GetBoolean (string name) => Get (name).GetValue<bool> ();
		public JSONObject GetJSONObject (string name) => Get (name) is JsonObject o ? new JSONObject (o) : throw new JSONException (name + " is no JSONObject");
		public JSONArray GetJSONArray (string name) => Get (name) is JsonArray a ? new JSONArray (a) : throw new JSONException (name + " is no JSONArray");
		public string OptString (string name) => OptString (name, "");
		public string OptString (string name, string fallback) { try { return Has (name) && !IsNull (name) ? GetString (name) : fallback; } catch (Exception) { return fallback; } }
		public int OptInt (string name) { try { return GetInt (name); } catch (Exception) { return 0; } }
		public long OptLong (string name) { try { return GetLong (name); } catch (Exception) { return 0; } }
		public bool OptBoolean (string name) { try { return GetBoolean (name); } catch (Exception) { return false; } }
		public JSONObject OptJSONObject (string name) => Node.TryGetPropertyValue (name, out var v) && v is JsonObject o ? new JSONObject (o) : null;
		public JSONArray OptJSONArray (string name) => Node.TryGetPropertyValue (name, out var v) && v is JsonArray a ? new JSONArray (a) : null;
		public JSONObject Put (string name, string value) { Node [name] = value; return this; }
		public JSONObject Put (string name, int value) { Node [name] = value; return this; }
		public JSONObject Put (string name, long value) { Node [name] = value; return this; }
		public JSONObject Put (string name, bool value) { Node [name] = value; return this; }
		public JSONObject Put (string name, double value) { Node [name] = value; return this; }
		public override string ToString () => Node.ToJsonString ();
	}

	public partial class JSONArray : Java.Lang.Object
	{
		readonly JsonArray node;
		public JSONArray () { node = new JsonArray (); }
		public JSONArray (string json) { node = JsonNode.Parse (json) as JsonArray ?? throw new JSONException ("Not a JSON array: " + json); }
		internal JSONArray (JsonArray node) { this.node = node; }
		public int Length () => node.Count;
		public JSONObject GetJSONObject (int index) => node [index] is JsonObject o ? new JSONObject (o) : throw new JSONException ("Value at " + index + " is no JSONObject");
		public JSONObject OptJSONObject (int index) => index >= 0 && index < node.Count && node [index] is JsonObject o ? new JSONObject (o) : null;
		public string GetString (int index) => node [index] is JsonValue v && v.TryGetValue<string> (out var s) ? s : node [index]?.ToJsonString ();
		public string OptString (int index) => index >= 0 && index < node.Count ? GetString (index) ?? "" : "";
		public JSONArray Put (string value) { node.Add (value); return this; }
		/// <summary>
		/// Stores a reparsed copy, so later changes to value don't show in this array, unlike
		/// org.json, which keeps the object itself.
		/// </summary>
		public JSONArray Put (JSONObject value) { node.Add (JsonNode.Parse (value.ToString ())); return this; }
		public override string ToString () => node.ToJsonString ();
	}
}

namespace Java.Text
{
	public partial class SimpleDateFormat : Java.Lang.Object
	{
		readonly string pattern;
		public SimpleDateFormat (string pattern) { this.pattern = pattern; }
		/// <summary>
		/// The locale is ignored, unlike Java, which uses it for day and AM/PM names.
		/// </summary>
		public SimpleDateFormat (string pattern, Java.Util.Locale locale) { this.pattern = pattern; }
		/// <summary>
		/// Only a, EEEE, EEE and u are rewritten, even inside quoted text; all other Java letters
		/// take .NET's meaning.
		/// </summary>
		public string Format (Java.Util.Date date) => DateTimeOffset.FromUnixTimeMilliseconds (date.Time).LocalDateTime.ToString (pattern.Replace ("a", "tt").Replace ("EEEE", "dddd").Replace ("EEE", "ddd").Replace ("u", "d"));
	}
}

namespace Javax.Annotation
{
	[AttributeUsage (AttributeTargets.All)]
	public sealed partial class NullableAttribute : Attribute { }
}
