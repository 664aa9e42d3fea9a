/*
 * An EditText that strips newlines as text changes and colors text dark gray up to MaxCharacters
 * and red past it. Every constructor runs Initialize, which applies the font named in the XML
 * attributes, builds the two color spans once for reuse, and hooks AfterTextChanged. MaxCharacters
 * stays 0 unless set, and then all text is red.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Text;
using Android.Support.V4.Content;
using Java.Lang;
using Android.Text.Style;

namespace Ditty_Droid
{
	public class DittyEditText : EditText
	{
		private readonly Context context;
		private readonly IAttributeSet attrs;
		private ForegroundColorSpan colorSpanDark;
		private ForegroundColorSpan colorSpanRed;
        
		private string font = "Black";

		public DittyEditText (Context context) : base (context)
		{
			this.context = context;
			Initialize ();
		}

		public DittyEditText (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			this.context = context;
			this.attrs = attrs;
			Initialize ();
		}

		public DittyEditText (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			this.context = context;
			this.attrs = attrs;
			Initialize ();
		}

		public int MaxCharacters { get; set; }

		private void Initialize()
		{
			SetCustomAttrs ();
			colorSpanDark = new ForegroundColorSpan(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.dittyDarkGray)));
			colorSpanRed = new ForegroundColorSpan(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.dittyRed)));
			this.AfterTextChanged += TextEntered;
		}

		private void SetCustomAttrs()
		{
			if (this.attrs == null)
			{
				return;
			}
			// Index 0 reads the first attribute of the DittyAttrs styleable; Recycle sits in
			// finally so the array is released even if reading throws.
			TypedArray a = context.Theme.ObtainStyledAttributes (attrs, Resource.Styleable.DittyAttrs, 0, 0);
			try 
			{
				font = a.GetString(0);
			}
			finally 
			{
				a.Recycle ();
			}
			AndroidUtils.SetFont (this, font);
		}

		private void TextEntered(object sender, AfterTextChangedEventArgs e)
		{

			// StyleText edits the buffer, which would raise AfterTextChanged again, so the handler
			// unhooks itself for the edit and re-hooks afterwards.
			this.AfterTextChanged -= TextEntered;
			StyleText (e.Editable);
			this.AfterTextChanged += TextEntered;
		}

		public void StyleText(IEditable text)
		{
			//keep the selection position
			var selStart = this.SelectionStart;

			for (int i = 0; i < text.Length (); i++) 
			{
				if (text.SubSequenceFormatted (i, i + 1).ToString ().Equals ("\n"))
				{
					//remove character
					text.Replace (i, i + 1, string.Empty);
					// Each removal shifts the later text left by one, so the cursor moves back and
					// i steps back to re-check the character now at i; for example "ab\ncd" with
					// the cursor at 5 becomes "abcd" with the cursor at 4.
					selStart--;
					i--;
				}
			}

			//Create a red span   if the text is past the limit

			text.SetSpan (colorSpanDark, 0, System.Math.Min(MaxCharacters, text.Length()), SpanTypes.ExclusiveExclusive);
			// With MaxCharacters 10 and 14 characters, dark covers 0..10 and red covers 10..14;
			// the same span objects are set again each time, which moves them rather than stacking
			// copies.
			if (text.Length () > MaxCharacters) 
			{
				text.SetSpan (colorSpanRed, MaxCharacters, text.Length(), SpanTypes.ExclusiveExclusive);
			}

			// The adjusted position can drop below zero, and SetSelection needs a valid index, so
			// that case keeps whatever selection the edit left.
			if (selStart >= 0) 
			{
				this.SetSelection (selStart);
			}
		}


	}

}
