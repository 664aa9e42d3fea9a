/*
 * Restricts an EditText to a single line and colours any text past MaxCharacters in an "invalid"
 * colour. Custom font and colours come from layout attributes when the view is inflated from XML.
 * After every edit, StyleText removes newline characters, re-applies two reusable colour spans and
 * puts the cursor back. The AfterTextChanged handler detaches itself while styling, because those
 * edits would otherwise raise the event again from inside itself.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty.Droid
{
	public class DittyEditText : EditText
	{
		private string font = "Black";

		private readonly IAttributeSet attrs;

		/// <summary>
		/// One span object per colour is kept and reused, so each SetSpan call moves the existing
		/// span instead of stacking a new one on every keystroke.
		/// </summary>
		private ForegroundColorSpan colorSpanTextValid;
		private ForegroundColorSpan colorSpanTextInvalid;
		private Color textColorValid;
		private Color textColorInvalid;

		/// <summary>
		/// Split point between valid and invalid text. It defaults to 0, which colours the whole
		/// text as invalid.
		/// </summary>
		public int MaxCharacters { get; set; }

		public DittyEditText(Context context) : base(context)
		{
			Initialize();
		}

		public DittyEditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			this.attrs = attrs;
			Initialize();
		}

		public DittyEditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			this.attrs = attrs;
			Initialize();
		}

		void Initialize()
		{
			SetCustomAttrs();
			AfterTextChanged += EditText_AfterTextChanged;
		}

		private void SetCustomAttrs()
		{
			// Built in code without XML attributes, the view keeps the default font name and never
			// creates its colour spans.
			if (attrs == null)
				return;

			var colorDefaultDark = Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.dittyDark);
			var colorRedDark = Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.dittyRedDark);
			TypedArray appearance = Context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.DittyAttrs, 0, 0);
			try
			{
				font = appearance.GetString(Resource.Styleable.DittyAttrs_DittyFont);
				textColorValid = appearance.GetColor(Resource.Styleable.DittyAttrs_DittyTextColorValid, colorDefaultDark);
				textColorInvalid = appearance.GetColor(Resource.Styleable.DittyAttrs_DittyTextColorInvalid, colorRedDark);
			}
			finally
			{
				// The TypedArray is recycled in finally so it is returned even if reading an
				// attribute throws.
				appearance.Recycle();
			}

			colorSpanTextValid = new ForegroundColorSpan(textColorValid);
			colorSpanTextInvalid = new ForegroundColorSpan(textColorInvalid);

			AndroidUtils.SetFont(this, font);
		}

		private void EditText_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
		{
			// Replace and SetSpan below modify the Editable, which raises AfterTextChanged again.
			// Unsubscribing first prevents that recursion.
			AfterTextChanged -= EditText_AfterTextChanged;
			StyleText(e.Editable);
			AfterTextChanged += EditText_AfterTextChanged;
		}

		public void StyleText(IEditable text)
		{
			var selectionStart = SelectionStart;
			for (var i = 0; i < text.Length(); i++)
			{
				// Each removed newline pulls the cursor back by one. i is also stepped back so the
				// character that slides into position i is checked too. Example: "a\nb" with the
				// cursor at 3 becomes "ab" with the cursor at 2.
				if (text.SubSequenceFormatted(i, i + 1).ToString().Equals("\n"))
				{
					text.Replace(i, i + 1, "");
					selectionStart--;
					i--;
				}
			}

			// With MaxCharacters 10 and 14 characters, the valid span covers 0–10 and the invalid
			// span covers 10–14. Min keeps the valid span inside shorter text.
			text.SetSpan(colorSpanTextValid, 0, Math.Min(MaxCharacters, text.Length()),SpanTypes.ExclusiveExclusive);
			if (text.Length() > MaxCharacters)
			{
				text.SetSpan(colorSpanTextInvalid, MaxCharacters, text.Length(), SpanTypes.ExclusiveExclusive);
			}

			if (selectionStart >= 0)
			{
				SetSelection(selectionStart);
			}
		}
	}

}
