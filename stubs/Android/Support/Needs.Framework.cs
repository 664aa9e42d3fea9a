// Members of the core Android stand-in that the support stand-ins call (to be reconciled with the framework's files).
using System;

namespace Android.Content
{
	public abstract partial class Context
	{
		// ContextCompat: a color and a drawable from this context's resources.
		public Android.Graphics.Color GetColor (int id) => default;
		public Android.Graphics.Drawables.Drawable GetDrawable (int id) => null;
	}
}

namespace Android.App
{
	public partial class Activity
	{
		// JimBobBennett's AppCompatActivityBase tracks the resumed activity and goes back through it.
		protected virtual void OnResume () { }
		public virtual void OnBackPressed () { }
		public void RunOnUiThread (Action action) => action ();
	}
}

// Already in the framework branch; here only so this branch builds alone. Drop at merge.
namespace Android.Graphics
{
	public partial struct Color
	{
		readonly int argb;
		public Color (int argb) { this.argb = argb; }
		public static implicit operator int (Color color) => color.argb;
	}
}

namespace Android.Graphics.Drawables
{
	public abstract partial class Drawable
	{
	}
}
