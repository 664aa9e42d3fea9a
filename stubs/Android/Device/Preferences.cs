// Stand-in for Android's shared preferences (Android.Preferences.PreferenceManager, ISharedPreferences
// and its editor) and the app's data folder: preferences are kept in a file of the device's data
// folder, so they last from one boot of the app to the next on the same folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Android.Content
{
	public partial interface ISharedPreferences : Android.Runtime.IJavaObject
	{
		bool GetBoolean (string key, bool defValue);
		int GetInt (string key, int defValue);
		string GetString (string key, string defValue);
		ISharedPreferencesEditor Edit ();
	}

	public partial interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
	{
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutString (string key, string value);
		void Apply ();
		bool Commit ();
	}
}

namespace Android.Preferences
{
	public static partial class PreferenceManager
	{
		public static Android.Content.ISharedPreferences GetDefaultSharedPreferences (Android.Content.Context context) =>
			Android.Device.DevicePreferences.Open ("default");
	}
}

namespace Android.Device
{
	public sealed partial class StandInDevice
	{
		static string dataFolder;

		// The app's private folder (databases, preferences, files). Set it before Boot to keep the
		// app's data between boots; else each process gets a new one.
		public static string DataFolder {
			get {
				if (dataFolder == null)
					DataFolder = Path.Combine (Path.GetTempPath (), "ditty-device-" + Guid.NewGuid ().ToString ("N"));
				return dataFolder;
			}
			set {
				dataFolder = value;
				Directory.CreateDirectory (value);
				DevicePreferences.Forget ();
			}
		}
	}

	sealed class DevicePreferences : Java.Lang.Object, Android.Content.ISharedPreferences
	{
		static readonly Dictionary<string, DevicePreferences> open = new Dictionary<string, DevicePreferences> ();
		readonly string file;
		readonly Dictionary<string, JsonElement> values;

		DevicePreferences (string file)
		{
			this.file = file;
			values = File.Exists (file) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (File.ReadAllText (file)) : new Dictionary<string, JsonElement> ();
		}

		internal static DevicePreferences Open (string name)
		{
			lock (open) {
				if (!open.TryGetValue (name, out var prefs))
					open [name] = prefs = new DevicePreferences (Path.Combine (StandInDevice.DataFolder, "shared_prefs", name + ".json"));
				return prefs;
			}
		}

		internal static void Forget ()
		{
			lock (open)
				open.Clear ();
		}

		public bool GetBoolean (string key, bool defValue)
		{
			lock (values)
				return values.TryGetValue (key, out var v) && (v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False) ? v.GetBoolean () : defValue;
		}

		public int GetInt (string key, int defValue)
		{
			lock (values)
				return values.TryGetValue (key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32 () : defValue;
		}

		public string GetString (string key, string defValue)
		{
			lock (values)
				return values.TryGetValue (key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString () : defValue;
		}

		public Android.Content.ISharedPreferencesEditor Edit () => new Editor (this);

		void Write (Dictionary<string, object> changes)
		{
			lock (values) {
				foreach (var c in changes)
					values [c.Key] = JsonSerializer.SerializeToElement (c.Value);
				Directory.CreateDirectory (Path.GetDirectoryName (file));
				File.WriteAllText (file, JsonSerializer.Serialize (values));
			}
		}

		sealed class Editor : Java.Lang.Object, Android.Content.ISharedPreferencesEditor
		{
			readonly DevicePreferences prefs;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();

			internal Editor (DevicePreferences prefs) { this.prefs = prefs; }

			public Android.Content.ISharedPreferencesEditor PutBoolean (string key, bool value) { changes [key] = value; return this; }
			public Android.Content.ISharedPreferencesEditor PutInt (string key, int value) { changes [key] = value; return this; }
			public Android.Content.ISharedPreferencesEditor PutString (string key, string value) { changes [key] = value; return this; }
			public void Apply () => prefs.Write (changes);
			public bool Commit () { prefs.Write (changes); return true; }
		}
	}
}
