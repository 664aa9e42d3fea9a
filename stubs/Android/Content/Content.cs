// Stand-in for the members of Android.Content (Context, Intent, ContentResolver) the app calls:
// a context reaches the shared resources and assets, and started activities go to the stand-in device.
using System;
using System.Collections.Generic;
using Android.Content.Res;

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string LayoutInflaterService = "layout_inflater";
		internal static readonly Resources AppResources = new Resources ();
		static readonly AssetManager assets = new AssetManager (System.IO.Path.Combine (AppContext.BaseDirectory, "Assets"));
		Resources.Theme theme;
		ContentResolver contentResolver;

		public virtual Resources Resources => AppResources;
		public virtual AssetManager Assets => assets;
		public virtual Resources.Theme Theme => theme ??= new Resources.Theme (Resources);
		public virtual string PackageName => System.Reflection.Assembly.GetEntryAssembly ()?.GetName ().Name;
		public virtual Context ApplicationContext => Android.App.Application.Context ?? this;
		public virtual ContentResolver ContentResolver => contentResolver ??= new ContentResolver (this);
		public string GetString (int resId) => Resources.GetString (resId);
		public virtual Android.OS.Looper MainLooper => Android.OS.Looper.MainLooper;
		public virtual void StartActivity (Intent intent) => Android.Device.StandInDevice.Launch (intent, this as Android.App.Activity, -1);
		public void StartActivity (Type type) => StartActivity (new Intent (this, type));

		public virtual Java.Lang.Object GetSystemService (string name) =>
			name == LayoutInflaterService ? new Android.Views.LayoutInflater (this) : SystemService (name);
	}

	public partial class ContextWrapper
	{
		public override Resources Resources => BaseContext?.Resources ?? base.Resources;
		public override AssetManager Assets => BaseContext?.Assets ?? base.Assets;
		public override string PackageName => BaseContext?.PackageName ?? base.PackageName;
		public override ContentResolver ContentResolver => BaseContext?.ContentResolver ?? base.ContentResolver;
		protected virtual void AttachBaseContext (Context @base) { BaseContext = @base; }
		internal void Attach (Context @base) => AttachBaseContext (@base);
	}

	public partial class Intent
	{
		readonly Android.OS.Bundle extras = new Android.OS.Bundle ();
		internal ActivityFlags Flags { get; private set; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent PutExtra (string name, string value) { extras.Extras [name] = value; return this; }
		public string GetStringExtra (string name) => extras.GetString (name);
	}

	public partial class ContentResolver : Java.Lang.Object
	{
		public ContentResolver (Context context) { }
	}
}

namespace Android.Content.Res
{
	// The app's resource tables (strings, other values as written, identifiers by name); the stand-in
	// device fills them from the app's Resource class and Resources/values. The screen has density 1.
	public partial class Resources : Java.Lang.Object
	{
		internal readonly Dictionary<int, string> Strings = new Dictionary<int, string> ();
		internal readonly Dictionary<int, string> Values = new Dictionary<int, string> ();
		internal readonly Dictionary<string, int> Identifiers = new Dictionary<string, int> ();

		internal Resources () { }

		public int GetIdentifier (string name, string defType, string defPackage) =>
			Identifiers.TryGetValue (defType + "/" + name, out var id) ? id : 0;

		/// <summary>
		/// An id with no string gives an empty string here, where Android throws
		/// Resources.NotFoundException.
		/// </summary>
		public string GetString (int id) => Strings.TryGetValue (id, out var s) ? s : string.Empty;

		string Value (int id) => Values.TryGetValue (id, out var v) ? v.Trim () : throw new NotFoundException ("Resource ID #0x" + id.ToString ("x"));
		public Android.Graphics.Color GetColor (int id) => new Android.Graphics.Color (ParseColor (Value (id)));
		public Android.Graphics.Color GetColor (int id, Theme theme) => GetColor (id);
		/// <summary>
		/// A trailing unit is stripped and the number kept, so "16dp" and "16sp" both give 16,
		/// where Android scales dp and sp by the screen density and font scale.
		/// </summary>
		public float GetDimension (int id) => float.Parse (System.Text.RegularExpressions.Regex.Replace (Value (id), "[a-z]+$", ""), System.Globalization.CultureInfo.InvariantCulture);
		public int GetDimensionPixelSize (int id) => (int) Math.Round (GetDimension (id));
		public int GetInteger (int id) => int.Parse (Value (id), System.Globalization.CultureInfo.InvariantCulture);
		public bool GetBoolean (int id) => Value (id) == "true";

		static int ParseColor (string s)
		{
			var hex = s.TrimStart ('#');
			if (hex.Length <= 4)
				hex = string.Concat (System.Linq.Enumerable.Select (hex, c => new string (c, 2)));
			var argb = Convert.ToUInt32 (hex, 16);
			return (int) (hex.Length == 6 ? argb | 0xff000000 : argb);
		}

		public partial class NotFoundException : Java.Lang.Exception
		{
			public NotFoundException (string message) : base (message) { }
		}

		public string GetString (int id, params Java.Lang.Object [] formatArgs)
		{
			var format = GetString (id);
			var n = 0;
			// Only %s and %d, with or without an n$ index, are replaced, and a placeholder with no
			// argument stays as written; Android formats with Java's String.format, which takes
			// every conversion and throws on a missing argument.
			return System.Text.RegularExpressions.Regex.Replace (format, @"%(?:(\d+)\$)?[sd]", m => {
				var i = m.Groups [1].Success ? int.Parse (m.Groups [1].Value) - 1 : n++;
				return i < formatArgs.Length ? formatArgs [i]?.ToString () : m.Value;
			});
		}

		public partial class Theme : Java.Lang.Object
		{
			internal Theme (Resources resources) { }
			/// <summary>
			/// The theme, defStyleAttr and defStyleRes play no part: values come only from the
			/// layout element, where Android also falls back to the default style and the theme.
			/// </summary>
			public TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs, int defStyleAttr, int defStyleRes) => new TypedArray (Android.Device.AppResources.StyledValues (set, attrs));
		}
	}

	// Styled attribute values: those the layout element gave, by the styleable's index; a getter
	// answers its default for an attribute the element did not give.
	public partial class TypedArray : Java.Lang.Object
	{
		readonly string [] values;
		internal TypedArray (string [] values) { this.values = values; }
		string Raw (int index) => index >= 0 && index < values.Length ? values [index] : null;
		public string GetString (int index) => Raw (index) == null ? null : Android.Device.AppResources.Text (Raw (index));
		public float GetFloat (int index, float defValue) => float.TryParse (Raw (index), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : defValue;
		public int GetResourceId (int index, int defValue)
		{
			var raw = Raw (index);
			var slash = raw?.IndexOf ('/') ?? -1;
			if (raw == null || !raw.StartsWith ("@") || slash < 0)
				return defValue;
			var type = raw.Substring (1, slash - 1).TrimStart ('+');
			return Context.AppResources.Identifiers.TryGetValue (type + "/" + raw.Substring (slash + 1), out var id) ? id : defValue;
		}
		public void Recycle () { }
	}

	// The app's assets, read from the Assets folder next to the app.
	public partial class AssetManager : Java.Lang.Object
	{
		readonly string root;
		internal AssetManager (string root) { this.root = root; }
		public System.IO.Stream Open (string fileName) => System.IO.File.OpenRead (System.IO.Path.Combine (root, fileName));
	}
}
