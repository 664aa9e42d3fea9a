// Stand-in for org.json (Org.Json), which the Facebook SDK's Graph responses come in: objects and
// arrays read by name and index.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Org.Json
{
	public partial class JSONObject
	{
		readonly JsonObject json;

		public JSONObject (string json) { this.json = JsonNode.Parse (json).AsObject (); }

		internal JSONObject (JsonObject json) { this.json = json; }

		public string GetString (string name) =>
			json [name] is JsonValue value ? (value.GetValueKind () == JsonValueKind.String ? value.GetValue<string> () : value.ToJsonString ()) : throw new JSONException ("No value for " + name);

		public JSONArray GetJSONArray (string name) => json [name] is JsonArray array ? new JSONArray (array) : throw new JSONException ("No value for " + name);

		public override string ToString () => json.ToJsonString ();
	}

	public partial class JSONArray
	{
		readonly JsonArray json;

		internal JSONArray (JsonArray json) { this.json = json; }

		public int Length () => json.Count;

		public JSONObject OptJSONObject (int index) => index >= 0 && index < json.Count && json [index] is JsonObject item ? new JSONObject (item) : null;
	}

	public partial class JSONException : System.Exception
	{
		public JSONException (string message) : base (message) { }
	}
}
