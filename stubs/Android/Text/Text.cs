// Stand-in for Android.Text the app calls: spanned text (SpannableString, SpannableStringBuilder: the
// text with its spans, which TextView keeps as TextFormatted), the spans themselves (they hold their
// settings; ClickableSpan's OnClick runs when the stand-in device taps the span's text), Html (tags
// dropped), TextUtils, input types, input filters, text watchers, movement methods, and Format's
// relative dates, local time (Time) and file sizes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Runtime;
using Java.Lang;

namespace Android.Text
{
	[Flags]
	public enum SpanTypes
	{
		InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveExclusive = 33, ExclusiveInclusive = 34,
		Paragraph = 51, Composing = 256, Intermediate = 512, Priority = 0xff0000, User = unchecked ((int) 0xff000000),
	}

	[Flags]
	public enum InputTypes
	{
		Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
		TextFlagCapCharacters = 0x1000, TextFlagCapWords = 0x2000, TextFlagCapSentences = 0x4000, TextFlagAutoCorrect = 0x8000,
		TextFlagAutoComplete = 0x10000, TextFlagMultiLine = 0x20000, TextFlagImeMultiLine = 0x40000, TextFlagNoSuggestions = 0x80000,
		TextVariationUri = 0x10, TextVariationEmailAddress = 0x20, TextVariationPersonName = 0x60, TextVariationPassword = 0x80,
		TextVariationVisiblePassword = 0x90, TextVariationWebEditText = 0xa0, TextVariationFilter = 0xb0, NumberFlagDecimal = 0x2000,
	}

	public partial interface ISpanned : ICharSequence
	{
		Java.Lang.Object [] GetSpans (int start, int end, Java.Lang.Class kind);
		int GetSpanStart (Java.Lang.Object tag);
		int GetSpanEnd (Java.Lang.Object tag);
		SpanTypes GetSpanFlags (Java.Lang.Object tag);
	}

	public partial interface ISpannable : ISpanned
	{
		void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags);
		void RemoveSpan (Java.Lang.Object what);
	}

	public partial interface IEditable : ISpannable
	{
		IEditable Append (ICharSequence text);
		IEditable Append (string text);
		IEditable Insert (int where, string text);
		IEditable Delete (int st, int en);
		IEditable Replace (int st, int en, string text);
		void Clear ();
		void ClearSpans ();
	}

	// Text with spans (what, start, end, flags).
	public abstract partial class SpannableBase : Java.Lang.Object, ISpannable
	{
		protected string text;
		internal readonly List<(Java.Lang.Object what, int start, int end, SpanTypes flags)> Spans = new List<(Java.Lang.Object, int, int, SpanTypes)> ();

		protected SpannableBase (string text) { this.text = text ?? string.Empty; }
		public override string ToString () => text;
		public int Length () => text.Length;
		public char CharAt (int index) => text [index];
		public ICharSequence SubSequenceFormatted (int start, int end) => new Java.Lang.String (text.Substring (start, end - start));
		public string SubSequence (int start, int end) => text.Substring (start, end - start);
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end > text.Length || start > end)
				throw new IndexOutOfBoundsException ("setSpan (" + start + " ... " + end + ") ends beyond length " + text.Length);
			RemoveSpan (what);
			Spans.Add ((what, start, end, flags));
		}
		public void SetSpan (Java.Lang.Object what, int start, int end, int flags) => SetSpan (what, start, end, (SpanTypes) flags);
		public void RemoveSpan (Java.Lang.Object what) => Spans.RemoveAll (s => s.what == what);
		public Java.Lang.Object [] GetSpans (int start, int end, Java.Lang.Class kind) =>
			Spans.Where (s => s.start < end && s.end > start || s.start == start && s.end == end).Where (s => kind == null || kind.Type.IsInstanceOfType (s.what)).Select (s => s.what).ToArray ();
		public T [] GetSpans<T> (int start, int end) where T : Java.Lang.Object => Spans.Where (s => s.start < end && s.end > start).Select (s => s.what).OfType<T> ().ToArray ();
		public int GetSpanStart (Java.Lang.Object tag) => Spans.Where (s => s.what == tag).Select (s => s.start).DefaultIfEmpty (-1).First ();
		public int GetSpanEnd (Java.Lang.Object tag) => Spans.Where (s => s.what == tag).Select (s => s.end).DefaultIfEmpty (-1).First ();
		public SpanTypes GetSpanFlags (Java.Lang.Object tag) => Spans.Where (s => s.what == tag).Select (s => s.flags).FirstOrDefault ();
		/// <summary>
		/// Gives limit every time, where Android's gives the first offset before limit at which a
		/// span of that kind starts or ends.
		/// </summary>
		public int NextSpanTransition (int start, int limit, Java.Lang.Class kind) => limit;
	}

	public partial class SpannableString : SpannableBase
	{
		public SpannableString (string source) : base (source) { }
		public SpannableString (ICharSequence source) : base (source?.ToString ()) { if (source is SpannableBase b) Spans.AddRange (b.Spans); }
		public static SpannableString ValueOf (ICharSequence source) => source as SpannableString ?? new SpannableString (source);
	}

	public partial class SpannedString : SpannableBase
	{
		public SpannedString (ICharSequence source) : base (source?.ToString ()) { if (source is SpannableBase b) Spans.AddRange (b.Spans); }
	}

	public partial class SpannableStringBuilder : SpannableBase, IEditable
	{
		public SpannableStringBuilder () : base ("") { }
		public SpannableStringBuilder (string text) : base (text) { }
		public SpannableStringBuilder (ICharSequence text) : base (text?.ToString ()) { if (text is SpannableBase b) Spans.AddRange (b.Spans); }

		IEditable Edit (int st, int en, string with)
		{
			with ??= "";
			text = text.Substring (0, st) + with + text.Substring (en);
			var delta = with.Length - (en - st);
			for (int i = Spans.Count - 1; i >= 0; i--) {
				var s = Spans [i];
				// Flags are not read: a span ending at or after en shifts by delta, so text
				// inserted at a span's end joins it and text inserted at its start pushes it
				// right, whereas Android lets the inclusive/exclusive flags decide. Example: span
				// 2..5 with Replace (3, 4, "xyz") gives delta 2 and span 2..7.
				int ns = s.start >= en ? s.start + delta : System.Math.Min (s.start, st + with.Length), ne = s.end >= en ? s.end + delta : System.Math.Min (s.end, st + with.Length);
				Spans [i] = (s.what, ns, ne, s.flags);
			}
			return this;
		}

		public IEditable Append (ICharSequence text)
		{
			var start = this.text.Length;
			Edit (start, start, text?.ToString ());
			if (text is SpannableBase b)
				Spans.AddRange (b.Spans.Select (s => (s.what, s.start + start, s.end + start, s.flags)));
			return this;
		}

		public IEditable Append (string text) => Edit (this.text.Length, this.text.Length, text);
		public SpannableStringBuilder Append (ICharSequence text, Java.Lang.Object what, SpanTypes flags) { var start = this.text.Length; Append (text); SetSpan (what, start, this.text.Length, flags); return this; }
		public IEditable Insert (int where, string text) => Edit (where, where, text);
		public IEditable Delete (int st, int en) => Edit (st, en, "");
		public IEditable Replace (int st, int en, string text) => Edit (st, en, text);
		public void Clear () { text = ""; Spans.Clear (); }
		public void ClearSpans () => Spans.Clear ();
	}

	public static partial class TextUtils
	{
		public static bool IsEmpty (string str) => string.IsNullOrEmpty (str);
		public static bool IsEmpty (ICharSequence str) => str == null || str.Length () == 0;
		public static string Join (string delimiter, IEnumerable<object> tokens) => string.Join (delimiter, tokens);
		public static string HtmlEncode (string s) => System.Net.WebUtility.HtmlEncode (s);
		public static bool Equals (string a, string b) => a == b;
		/// <summary>
		/// Spans of the pieces are lost, unlike Android's TextUtils.concat, which keeps them when
		/// any piece is spanned.
		/// </summary>
		public static ICharSequence ConcatFormatted (params ICharSequence [] text) => new SpannableStringBuilder (string.Concat (text.Select (t => t?.ToString ())));

		public sealed partial class TruncateAt : Java.Lang.Object
		{
			TruncateAt () { }
			public static TruncateAt End { get; } = new TruncateAt ();
			public static TruncateAt Start { get; } = new TruncateAt ();
			public static TruncateAt Middle { get; } = new TruncateAt ();
			public static TruncateAt Marquee { get; } = new TruncateAt ();
		}
	}

	public enum FromHtmlOptions { ModeLegacy = 0, ModeCompact = 63 }

	// HTML to text: line breaks and paragraphs become new lines, other tags drop, entities decode.
	public static partial class Html
	{
		public static ISpanned FromHtml (string source) => FromHtml (source, FromHtmlOptions.ModeLegacy);

		/// <summary>
		/// Flags are ignored and no spans are made, so bold or link tags leave plain text, where
		/// Android's Html adds StyleSpan and URLSpan objects.
		/// </summary>
		public static ISpanned FromHtml (string source, FromHtmlOptions flags)
		{
			var s = System.Text.RegularExpressions.Regex.Replace (source ?? "", @"<br\s*/?>|</p>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			s = System.Text.RegularExpressions.Regex.Replace (s, "<[^>]+>", "");
			return new SpannedString (new Java.Lang.String (System.Net.WebUtility.HtmlDecode (s)));
		}

		public static string ToHtml (ISpanned text) => System.Net.WebUtility.HtmlEncode (text?.ToString () ?? "");
	}

	public partial interface IInputFilter : IJavaObject
	{
		ICharSequence FilterFormatted (ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
	}

	public partial class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
	{
		readonly int max;
		public InputFilterLengthFilter (int max) { this.max = max; }
		public int Max => max;
		public ICharSequence FilterFormatted (ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
		{
			var keep = max - (dest.Length () - (dend - dstart));
			// The cut text keeps no spans and may split a surrogate pair, which Android's
			// LengthFilter steps back to avoid. Example: max 5, a dest of 3 characters with
			// nothing replaced and a source of 4 give keep 2, so the first two characters.
			return keep >= end - start ? null : new Java.Lang.String (keep <= 0 ? "" : source.ToString ().Substring (start, keep));
		}
	}

	public partial interface ITextWatcher : IJavaObject
	{
		void AfterTextChanged (IEditable s);
		void BeforeTextChanged (ICharSequence s, int start, int count, int after);
		void OnTextChanged (ICharSequence s, int start, int before, int count);
	}

	public partial interface INoCopySpan : IJavaObject { }
}

namespace Android.Text.Method
{
	public partial interface IMovementMethod : IJavaObject { }
	public partial interface ITransformationMethod : IJavaObject { }
	public partial interface IKeyListener : IJavaObject { }

	public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		LinkMovementMethod () { }
		public static IMovementMethod Instance { get; } = new LinkMovementMethod ();
	}

	public partial class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public ScrollingMovementMethod () { }
		public static IMovementMethod Instance { get; } = new ScrollingMovementMethod ();
	}

	public partial class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		public PasswordTransformationMethod () { }
		public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod ();
	}

	public partial class HideReturnsTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		public static HideReturnsTransformationMethod Instance { get; } = new HideReturnsTransformationMethod ();
	}

	public partial class DigitsKeyListener : Java.Lang.Object, IKeyListener
	{
		/// <summary>
		/// The accepted characters are ignored; Android's listener rejects any other input.
		/// </summary>
		public static DigitsKeyListener GetInstance (string accepted) => new DigitsKeyListener ();
	}
}

namespace Android.Text.Format
{
	public partial class DateUtils : Java.Lang.Object
	{
		public const long SecondInMillis = 1000;
		public const long MinuteInMillis = 60000;
		public const long HourInMillis = 3600000;
		public const long DayInMillis = 86400000;
		public const long WeekInMillis = 604800000;
		/// <summary>
		/// minResolution is ignored and whole days are counted at any distance: 90,000 ms in the
		/// past gives "1 minute ago" and 7,200,000 ms ahead gives "in 2 hours"; Android says
		/// "Yesterday" and shows a date beyond a week.
		/// </summary>
		public static ICharSequence GetRelativeTimeSpanStringFormatted (long time, long now, long minResolution) => new Java.Lang.String (Relative (now - time));
		public static string GetRelativeTimeSpanString (long time, long now, long minResolution) => Relative (now - time);
		public static bool IsToday (long when) => DateTimeOffset.FromUnixTimeMilliseconds (when).LocalDateTime.Date == DateTime.Today;

		static string Relative (long ms)
		{
			var past = ms >= 0;
			ms = System.Math.Abs (ms);
			string n (long v, string unit) => v + " " + unit + (v == 1 ? "" : "s");
			var s = ms < MinuteInMillis ? n (ms / SecondInMillis, "second") : ms < HourInMillis ? n (ms / MinuteInMillis, "minute") : ms < DayInMillis ? n (ms / HourInMillis, "hour") : n (ms / DayInMillis, "day");
			return past ? s + " ago" : "in " + s;
		}
	}

	// A moment of local time (android.text.format.Time); Format takes strftime's %-codes.
	public partial class Time : Java.Lang.Object
	{
		System.DateTime moment = System.DateTime.Now;

		/// <summary>
		/// Android's Time starts at the 1970 epoch until SetToNow is called; this one starts at the
		/// current local time.
		/// </summary>
		public Time () { SetToNow (); }

		public int Year;

		public void SetToNow ()
		{
			moment = System.DateTime.Now;
			Year = moment.Year;
		}

		public string Format (string format)
		{
			var b = new System.Text.StringBuilder ();
			for (var i = 0; i < format.Length; i++) {
				if (format [i] != '%' || i + 1 == format.Length) {
					b.Append (format [i]);
					continue;
				}
				var c = format [++i];
				b.Append (c switch {
					'Y' => moment.ToString ("yyyy"),
					'y' => moment.ToString ("yy"),
					'm' => moment.ToString ("MM"),
					'd' => moment.ToString ("dd"),
					'H' => moment.ToString ("HH"),
					'M' => moment.ToString ("mm"),
					'S' => moment.ToString ("ss"),
					'%' => "%",
					_ => "%" + c,
				});
			}
			return b.ToString ();
		}
	}

	public partial class Formatter : Java.Lang.Object
	{
		/// <summary>
		/// Steps by 1024 and stops at MB, so 1,536 gives "1.50 KB" and 5 GB gives "5120.00 MB";
		/// Android goes on to GB and rounds by locale.
		/// </summary>
		public static string FormatFileSize (Android.Content.Context context, long sizeBytes) => sizeBytes < 1024 ? sizeBytes + " B" : sizeBytes < 1 << 20 ? (sizeBytes / 1024.0).ToString ("0.00") + " KB" : (sizeBytes / 1048576.0).ToString ("0.00") + " MB";
	}
}

namespace Android.Text.Style
{
	public abstract partial class CharacterStyle : Java.Lang.Object
	{
		protected CharacterStyle () { }
		public virtual void UpdateDrawState (TextPaint tp) { }
	}

	public abstract partial class MetricAffectingSpan : CharacterStyle
	{
		protected MetricAffectingSpan () { }
		public virtual void UpdateMeasureState (TextPaint textPaint) { }
	}

	// A span the user can tap: the stand-in device calls OnClick with the text view.
	public abstract partial class ClickableSpan : CharacterStyle
	{
		protected ClickableSpan () { }
		public abstract void OnClick (Android.Views.View widget);
	}

	public partial class URLSpan : ClickableSpan
	{
		public URLSpan (string url) { URL = url; }
		public string URL { get; }
		public override void OnClick (Android.Views.View widget) => widget.Context.StartActivity (new Android.Content.Intent (Android.Content.Intent.ActionView, Android.Net.Uri.Parse (URL)));
	}

	public partial class ForegroundColorSpan : CharacterStyle
	{
		public ForegroundColorSpan (Color color) { ForegroundColor = color; }
		public ForegroundColorSpan (int color) { ForegroundColor = new Color (color); }
		public Color ForegroundColor { get; }
	}

	public partial class BackgroundColorSpan : CharacterStyle
	{
		public BackgroundColorSpan (Color color) { BackgroundColor = color; }
		public BackgroundColorSpan (int color) { BackgroundColor = new Color (color); }
		public Color BackgroundColor { get; }
	}

	public partial class StyleSpan : MetricAffectingSpan
	{
		public StyleSpan (TypefaceStyle style) { Style = style; }
		public TypefaceStyle Style { get; }
	}

	// Applies a font family to text; the stand-in draws no text, so the updates change nothing.
	public partial class TypefaceSpan : MetricAffectingSpan
	{
		public TypefaceSpan (string family) { Family = family; }
		public string Family { get; }
	}

	public partial class UnderlineSpan : CharacterStyle { public UnderlineSpan () { } }
	public partial class StrikethroughSpan : CharacterStyle { public StrikethroughSpan () { } }

	public partial class RelativeSizeSpan : MetricAffectingSpan
	{
		public RelativeSizeSpan (float proportion) { SizeChange = proportion; }
		public float SizeChange { get; }
	}

	public partial class AbsoluteSizeSpan : MetricAffectingSpan
	{
		public AbsoluteSizeSpan (int size) { Size = size; }
		public AbsoluteSizeSpan (int size, bool dip) { Size = size; Dip = dip; }
		public int Size { get; }
		public bool Dip { get; }
	}

	public enum SpanAlign { Bottom = 0, Baseline = 1, Center = 2 }

	public abstract partial class ReplacementSpan : MetricAffectingSpan
	{
		protected ReplacementSpan () { }
	}

	public abstract partial class DynamicDrawableSpan : ReplacementSpan
	{
		protected DynamicDrawableSpan () { }
		protected DynamicDrawableSpan (SpanAlign verticalAlignment) { VerticalAlignment = verticalAlignment; }
		public SpanAlign VerticalAlignment { get; }
		public abstract Android.Graphics.Drawables.Drawable Drawable { get; }
	}

	public partial class ImageSpan : DynamicDrawableSpan
	{
		readonly Android.Graphics.Drawables.Drawable drawable;
		public ImageSpan (Android.Content.Context context, int resourceId) : this (context, resourceId, SpanAlign.Bottom) { }
		public ImageSpan (Android.Content.Context context, int resourceId, SpanAlign verticalAlignment) : base (verticalAlignment) { drawable = context.Resources.GetDrawable (resourceId); }
		public ImageSpan (Android.Graphics.Drawables.Drawable d) : this (d, SpanAlign.Bottom) { }
		public ImageSpan (Android.Graphics.Drawables.Drawable d, SpanAlign verticalAlignment) : base (verticalAlignment) { drawable = d; }
		public ImageSpan (Android.Content.Context context, Bitmap b) : base (SpanAlign.Bottom) { drawable = new Android.Graphics.Drawables.BitmapDrawable (b); }
		public override Android.Graphics.Drawables.Drawable Drawable => drawable;
	}
}
