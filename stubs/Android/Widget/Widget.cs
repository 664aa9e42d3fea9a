// Stand-in for the members of Android.Widget the app calls: TextView's text (setting it raises the
// text events, as typing does), ImageView's image, RelativeLayout's layout rules and ProgressBar.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
	public partial class TextView
	{
		string text = string.Empty;

		public event EventHandler<Android.Text.TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
		public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;

		public string Text {
			get => text;
			set {
				var old = text;
				value ??= string.Empty;
				BeforeTextChanged?.Invoke (this, new Android.Text.TextChangedEventArgs (old, 0, old.Length, value.Length));
				text = value;
				TextChanged?.Invoke (this, new Android.Text.TextChangedEventArgs (value, 0, old.Length, value.Length));
				AfterTextChanged?.Invoke (this, new Android.Text.AfterTextChangedEventArgs (new Android.Text.SpannableStringBuilder (value)));
			}
		}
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

	public partial class RelativeLayout
	{
		public new partial class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			readonly HashSet<LayoutRules> rules = new HashSet<LayoutRules> ();
			public LayoutParams (int w, int h) : base (w, h) { }
			/// <summary>
			/// Leaves any anchor an earlier AddRule(verb, subject) stored, so GetRules still
			/// reports that id; Android's addRule(verb) sets the rule to -1.
			/// </summary>
			public void AddRule (LayoutRules verb) => rules.Add (verb);
		}
	}
}
