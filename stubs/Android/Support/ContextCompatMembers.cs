// Stand-in for the members of Android.Content.Context that the support library's ContextCompat hands on to.
using System;

namespace Android.Content
{
	public abstract partial class Context
	{
		public Android.Graphics.Color GetColor (int id) => Resources.GetColor (id);
		public Android.Graphics.Drawables.Drawable GetDrawable (int id) => null;
	}
}
