/*
 * Reads font, message and letter spacing from a custom XML styleable into plain properties of a
 * RelativeLayout; nothing is drawn here.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Graphics;

namespace Ditty_Droid
{
	public class DittyView : RelativeLayout
	{
		private readonly Context context;
		private readonly IAttributeSet attrs;

		private string message;
		private float letterSpacing;
		/// <summary>
		/// Default for views built in code. When XML attributes are present, an absent font
		/// attribute reads back as null and replaces this value.
		/// </summary>
		private string font = "Regular";

		public DittyView (Context context) : base (context)
		{
			this.context = context;
			Initialize ();
		}

		public DittyView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			this.context = context;
			this.attrs = attrs;
			Initialize ();
		}

		public DittyView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			this.context = context;
			this.attrs = attrs;
			Initialize ();
		}

		public string FontName {
			get { return font; }
			set { font = value; }
		}

		public string Message {
			get { return message; }
			set { message = value; }
		}

		public float LetterSpacing {
			get { return letterSpacing; }
			set { letterSpacing = value; }
		}

		private void Initialize()
		{
			SetCustomAttrs ();
		}

		private void SetCustomAttrs()
		{
			// The code-only constructor leaves attrs null, so all three values keep their
			// defaults: "Regular", null and 0.
			if (attrs == null) {
				return;
			}

			var typedArray = context.Theme.ObtainStyledAttributes (attrs, Resource.Styleable.DittyAttrs, 0, 0);
			try {
				FontName = typedArray.GetString (Resource.Styleable.DittyAttrs_font);
				Message = typedArray.GetString (Resource.Styleable.DittyAttrs_message);
				LetterSpacing = typedArray.GetFloat (Resource.Styleable.DittyAttrs_letterSpacing, 0);
			} finally {
				// A TypedArray must be recycled after use, and the finally block does so even if a
				// getter throws.
				typedArray.Recycle ();
			}
		}
	}
}
