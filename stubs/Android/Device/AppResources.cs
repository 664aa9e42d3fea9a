// Stand-in for the app's compiled resources (aapt's tables): ids come from the constants of the app's
// Resource class (Resource.Layout.main is layout "main"), values from Resources/values/*.xml (strings,
// colors, dimens, integers, bools), layouts from Resources/layout/NAME.xml. Art is not read: drawables,
// fonts and the rest are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Android.Device
{
	static class AppResources
	{
		static readonly Dictionary<string, string> typeNames = new Dictionary<string, string> {
			["Animation"] = "anim", ["Attribute"] = "attr", ["Boolean"] = "bool", ["Dimension"] = "dimen",
		};
		static readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>> ();
		static string root;
		static int nextId = 0x7e000000;
		// The app's styleable arrays (by identity) with the attribute name of each index.
		static readonly Dictionary<int [], string []> styleables = new Dictionary<int [], string []> (ReferenceEqualityComparer.Instance);

		static Android.Content.Res.Resources Table => Android.Content.Context.AppResources;

		internal static void Load (Type resourceClass, string resourcesFolder)
		{
			root = resourcesFolder;
			foreach (var nested in resourceClass?.GetNestedTypes () ?? Type.EmptyTypes) {
				if (nested.Name == "Styleable") {
					LoadStyleables (nested);
					continue;
				}
				var type = typeNames.TryGetValue (nested.Name, out var t) ? t : nested.Name.ToLowerInvariant ();
				foreach (var f in nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int)))
					Register (type, f.Name, (int) f.GetValue (null));
			}
			var values = new Dictionary<string, string> ();
			// Only the unqualified values folder is read, so values-xx variants for language,
			// density or night mode are never chosen, as Android would choose them.
			foreach (var file in Directory.Exists (Path.Combine (root, "values")) ? Directory.GetFiles (Path.Combine (root, "values"), "*.xml").OrderBy (f => f) : Enumerable.Empty<string> ())
				foreach (var e in XDocument.Load (file).Root.Elements ()) {
					var type = e.Name.LocalName == "item" ? (string) e.Attribute ("type") : e.Name.LocalName;
					if (type is "string" or "color" or "dimen" or "integer" or "bool" && e.Attribute ("name") != null)
						values [type + "/" + (string) e.Attribute ("name")] = type == "string" ? Unescape (e.Value) : e.Value.Trim ();
				}
			foreach (var v in values) {
				var value = v.Value;
				for (var i = 0; i < 8 && value.StartsWith ("@") && values.TryGetValue (value.Substring (1), out var next); i++)
					value = next;
				if (!Table.Identifiers.TryGetValue (v.Key, out var id))
					Register (v.Key.Split ('/') [0], v.Key.Split ('/') [1], id = nextId++);
				if (v.Key.StartsWith ("string/"))
					Table.Strings [id] = value;
				else
					Table.Values [id] = value;
			}
		}

		// Styleable "X" is an array; its constants "X_attr" give each attribute's index in it.
		static void LoadStyleables (Type styleable)
		{
			var fields = styleable.GetFields (BindingFlags.Public | BindingFlags.Static);
			foreach (var array in fields.Where (f => f.FieldType == typeof (int []))) {
				var ids = (int []) array.GetValue (null);
				if (ids == null)
					continue;
				var attrs = new string [ids.Length];
				foreach (var index in fields.Where (f => f.FieldType == typeof (int) && f.Name.StartsWith (array.Name + "_"))) {
					var i = (int) index.GetValue (null);
					if (i >= 0 && i < attrs.Length)
						attrs [i] = index.Name.Substring (array.Name.Length + 1);
				}
				styleables [ids] = attrs;
			}
		}

		// The values a layout element gives the attributes of a styleable, by index ("android_x" is android:x).
		internal static string [] StyledValues (Android.Util.IAttributeSet set, int [] attrs)
		{
			var values = new string [attrs?.Length ?? 0];
			if (!(set is LayoutAttributes layout) || attrs == null || !styleables.TryGetValue (attrs, out var names))
				return values;
			for (var i = 0; i < names.Length; i++) {
				if (names [i] == null)
					continue;
				var android = names [i].StartsWith ("android_");
				var local = android ? names [i].Substring ("android_".Length) : names [i];
				// Only the element's own attribute text is returned, with no reference resolution;
				// Android's obtainStyledAttributes also falls back to the style= attribute and the
				// theme and resolves @ references.
				var attribute = layout.Element.Attributes ().FirstOrDefault (a => a.Name.LocalName == local && (a.Name.Namespace == LayoutAttributes.AndroidNs) == android);
				values [i] = attribute?.Value;
			}
			return values;
		}

		static void Register (string type, string name, int id)
		{
			Table.Identifiers [type + "/" + name] = id;
			if (!names.TryGetValue (type, out var byId))
				names [type] = byId = new Dictionary<int, string> ();
			byId.TryAdd (id, name);
		}

		internal static string Name (string type, int id) => names.TryGetValue (type, out var byId) && byId.TryGetValue (id, out var n) ? n : null;

		// "@+id/name", "@id/name", "@android:id/name" or a name: the id's value (a new one if the app has none of that name).
		internal static int Id (string reference)
		{
			// The package prefix is dropped, so "@android:id/x" becomes the app's own "id/x"
			// rather than the framework id, and an undeclared "@id/x" gets a new id where aapt
			// would fail the build.
			var name = reference.Substring (reference.IndexOf ('/') + 1);
			if (!Table.Identifiers.TryGetValue ("id/" + name, out var id))
				Register ("id", name, id = nextId++);
			return id;
		}

		internal static int Reference (string reference, string type) =>
			reference != null && Table.Identifiers.TryGetValue (type + "/" + reference.Substring (reference.IndexOf ('/') + 1), out var id) ? id
			: throw new Android.Content.Res.Resources.NotFoundException ("No " + type + " resource " + reference);

		// android:text: a literal or "@string/name".
		internal static string Text (string value) =>
			value.StartsWith ("@string/") || value.StartsWith ("@android:string/") ? Table.GetString (Reference (value, "string")) : Unescape (value);

		internal static XElement Layout (int id)
		{
			var name = Name ("layout", id) ?? throw new Android.Content.Res.Resources.NotFoundException ("Resource ID #0x" + id.ToString ("x") + " is no layout");
			var file = Path.Combine (root ?? "", "layout", name + ".xml");
			if (!File.Exists (file))
				throw new Android.Content.Res.Resources.NotFoundException ("Layout " + name + ": " + file + " does not exist");
			return XDocument.Load (file).Root;
		}

		static string Unescape (string s)
		{
			s = s.Trim ();
			if (s.Length > 1 && s [0] == '"' && s [s.Length - 1] == '"')
				s = s.Substring (1, s.Length - 2);
			return Regex.Replace (s, @"\\(.)", m => m.Groups [1].Value == "n" ? "\n" : m.Groups [1].Value == "t" ? "\t" : m.Groups [1].Value);
		}
	}
}
