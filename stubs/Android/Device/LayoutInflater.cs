// Stand-in for Android.Views.LayoutInflater: reads the app's layout XML (Resources/layout/NAME.xml,
// NAME being the Resource.Layout constant's name) and creates each element by its tag: Android's
// widgets are the stand-in classes, other views are found by their type name; each is made through
// its (Context, IAttributeSet) constructor and gets android:id, android:text and android:visibility.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Device;

namespace Android.Views
{
	public partial class LayoutInflater : Java.Lang.Object
	{
		internal LayoutInflater (Context context) { Context = context; }

		public Context Context { get; }

		public static LayoutInflater From (Context context) => context is Android.App.Activity a ? a.LayoutInflater : new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var top = AppResources.Layout (resource);
			if (top.Name.LocalName == "merge") {
				if (root == null || !attachToRoot)
					throw new InflateException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				AddChildren (top, root);
				return root;
			}
			var view = Create (top, null);
			AddChildren (top, view as ViewGroup);
			// When the view is not attached, root is ignored; Android still uses a non-null root
			// to build the view's LayoutParams from its layout_ attributes.
			if (root == null || !attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}

		void AddChildren (XElement parent, ViewGroup group)
		{
			if (group == null)
				return;
			foreach (var e in parent.Elements ()) {
				switch (e.Name.LocalName) {
				// These tags are skipped; Android calls requestFocus on the enclosing view for
				// requestFocus and sets a keyed tag on it for tag.
				case "requestFocus":
				case "tag":
					continue;
				case "include":
					var included = AppResources.Layout (AppResources.Reference ((string) e.Attribute ("layout"), "layout"));
					if (included.Name.LocalName == "merge") {
						AddChildren (included, group);
						continue;
					}
					var v = Create (included, e);
					AddChildren (included, v as ViewGroup);
					group.AddView (v);
					continue;
				default:
					var view = Create (e, null);
					AddChildren (e, view as ViewGroup);
					group.AddView (view);
					continue;
				}
			}
		}

		View Create (XElement e, XElement include)
		{
			var tag = e.Name.LocalName == "view" ? (string) e.Attribute ("class") : e.Name.LocalName;
			var type = ViewTypes.Find (tag) ?? throw new InflateException ("Error inflating class " + tag + ": no view class of that name");
			View view;
			try {
				var attrs = new LayoutAttributes (e);
				var ctor = type.GetConstructor (new [] { typeof (Context), typeof (Android.Util.IAttributeSet) });
				// Without a (Context, IAttributeSet) constructor, this falls back to a (Context)
				// one; Android requires the two-argument constructor and otherwise throws
				// InflateException.
				view = (View) (ctor != null ? ctor.Invoke (new object [] { Context, attrs }) : Activator.CreateInstance (type, Context));
			} catch (TargetInvocationException x) {
				throw new InflateException ("Error inflating class " + tag, x.InnerException);
			}
			// The include element overrides only id and visibility here; Android also applies the
			// include's layout_width, layout_height and other layout_ attributes.
			var id = Attr (include, "id") ?? Attr (e, "id");
			if (id != null)
				view.Id = AppResources.Id (id);
			var text = Attr (e, "text");
			if (text != null && view is Android.Widget.TextView tv)
				tv.Text = AppResources.Text (text);
			var visibility = Attr (include, "visibility") ?? Attr (e, "visibility");
			if (visibility != null)
				view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			return view;
		}

		static string Attr (XElement e, string name) => (string) e?.Attribute (LayoutAttributes.AndroidNs + name);

		// Finds the view class of a layout tag: "TextView" (android.widget, android.view, android.webkit),
		// a Java name ("android.support.v7.widget.RecyclerView", by its C# name or [Register] name, else by
		// its class name among the stand-ins), or the full type name of an app's own view.
		static class ViewTypes
		{
			static Dictionary<string, Type> byName;
			static Dictionary<string, List<Type>> bySimpleName;
			static int assemblies;

			internal static Type Find (string tag)
			{
				if (tag == null)
					return null;
				lock (typeof (ViewTypes)) {
					if (byName == null || (!Lookup (tag, out _) && AppDomain.CurrentDomain.GetAssemblies ().Length != assemblies))
						Build ();
					return Lookup (tag, out var type) ? type : null;
				}
			}

			static bool Lookup (string tag, out Type type)
			{
				type = null;
				// Tags are matched case-insensitively, and an unknown package can still match by
				// its simple class name; Android looks up class names exactly.
				if (tag.IndexOf ('.') < 0)
					return byName.TryGetValue ("android.widget." + tag.ToLowerInvariant (), out type)
						|| byName.TryGetValue ("android.views." + tag.ToLowerInvariant (), out type)
						|| byName.TryGetValue ("android.webkit." + tag.ToLowerInvariant (), out type);
				if (byName.TryGetValue (tag.Replace ('$', '.').ToLowerInvariant (), out type))
					return true;
				if (bySimpleName.TryGetValue (tag.Substring (tag.LastIndexOf ('.') + 1), out var named) && named.Count == 1)
					type = named [0];
				return type != null;
			}

			static void Build ()
			{
				var all = AppDomain.CurrentDomain.GetAssemblies ();
				assemblies = all.Length;
				byName = new Dictionary<string, Type> ();
				bySimpleName = new Dictionary<string, List<Type>> ();
				foreach (var asm in all) {
					Type [] types;
					try {
						types = asm.GetTypes ();
					} catch (ReflectionTypeLoadException x) {
						types = x.Types.Where (t => t != null).ToArray ();
					}
					foreach (var t in types) {
						if (!typeof (View).IsAssignableFrom (t) || t.IsAbstract || t.FullName == null)
							continue;
						byName.TryAdd (t.FullName.Replace ('+', '.').ToLowerInvariant (), t);
						var register = t.GetCustomAttribute<Android.Runtime.RegisterAttribute> (false);
						if (register != null)
							byName.TryAdd (register.Name.Replace ('/', '.').Replace ('$', '.').ToLowerInvariant (), t);
						if (!bySimpleName.TryGetValue (t.Name, out var list))
							bySimpleName [t.Name] = list = new List<Type> ();
						list.Add (t);
					}
				}
			}
		}
	}

	public partial class InflateException : Java.Lang.Exception
	{
		public InflateException (string message) : base (message) { }
		public InflateException (string message, Exception inner) : base (message, inner) { }
	}
}

namespace Android.Device
{
	// The attributes of a layout element, handed to the view's (Context, IAttributeSet) constructor.
	sealed class LayoutAttributes : Java.Lang.Object, Android.Util.IAttributeSet
	{
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		internal LayoutAttributes (XElement element) { Element = element; }
		internal XElement Element { get; }
	}
}
