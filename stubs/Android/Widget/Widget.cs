// Stand-in for the members of Android.Widget the app calls: TextView's text, ImageView's image,
// RelativeLayout's layout rules and ProgressBar.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
	public partial class TextView
	{
		public string Text { get; set; } = string.Empty;
	}

	public partial class ImageView
	{
		Android.Graphics.Drawables.Drawable drawable;
		Android.Graphics.Bitmap bitmap;

		public void SetImageDrawable (Android.Graphics.Drawables.Drawable drawable) { this.drawable = drawable; bitmap = null; }
		public void SetImageBitmap (Android.Graphics.Bitmap bm) { bitmap = bm; drawable = null; }
	}

	public partial class ProgressBar : Android.Views.View
	{
		public ProgressBar (Context context) : base (context) { }
		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ProgressBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ProgressBar (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public enum LayoutRules
	{
		AlignParentBottom = 12,
	}

	public partial class RelativeLayout
	{
		public new partial class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			readonly HashSet<LayoutRules> rules = new HashSet<LayoutRules> ();
			public LayoutParams (int w, int h) : base (w, h) { }
			public void AddRule (LayoutRules verb) => rules.Add (verb);
		}
	}
}
