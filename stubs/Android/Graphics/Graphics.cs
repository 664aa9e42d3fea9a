// Stand-in for the members of Android.Graphics the app calls. Bitmaps keep their size but no pixels
// (decoding reads a PNG's or JPEG's size); Matrix does its arithmetic; shaders,
// paints and typefaces are plain holders; a SurfaceTexture hears of each frame a decoder renders on its surface. Also Android.Text's
// TextPaint and the text events' argument types.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	public partial struct Color
	{
		readonly int argb;
		public Color (int argb) { this.argb = argb; }
		public static implicit operator int (Color color) => color.argb;
	}

	public partial class Rect : Java.Lang.Object
	{
		public Rect () { }
	}

	public sealed partial class RectF : Java.Lang.Object
	{
		public RectF () { }
	}

	public partial class Canvas : Java.Lang.Object
	{
		public Canvas () { }
	}

	public sealed partial class Bitmap : Java.Lang.Object
	{
		Bitmap (int width, int height, Config config) { Width = width; Height = height; BitmapConfig = config; }

		public int Width { get; }
		public int Height { get; }
		internal Config BitmapConfig { get; }

		public static Bitmap CreateBitmap (int width, int height, Config config) => new Bitmap (width, height, config);
		/// <summary>
		/// The matrix and filter are ignored, so the result is always width by height. Android
		/// instead transforms the cut-out area by the matrix, so there a 90-degree rotation swaps
		/// its sides.
		/// </summary>
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) => new Bitmap (width, height, source.BitmapConfig);
		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap (dstWidth, dstHeight, src.BitmapConfig);

		public sealed partial class Config : Java.Lang.Object
		{
			Config () { }
			public static Config Argb8888 { get; } = new Config ();
		}
	}

	public partial class BitmapFactory : Java.Lang.Object
	{
		public static Bitmap DecodeFile (string pathName) => DecodeFile (pathName, null);
		public static Bitmap DecodeStream (System.IO.Stream stream) => DecodeStream (stream, null, null);

		public static Bitmap DecodeFile (string pathName, Options opts)
		{
			if (pathName == null || !System.IO.File.Exists (pathName))
				return null;
			using (var s = System.IO.File.OpenRead (pathName))
				return DecodeStream (s, null, opts);
		}

		// Reads the image's size (PNG or JPEG); the bitmap has that size (scaled by InSampleSize) and no pixels.
		public static Bitmap DecodeStream (System.IO.Stream stream, Rect outPadding, Options opts)
		{
			var size = stream == null ? null : ReadSize (stream);
			if (size == null)
				return null;
			// Any sample size above 1 divides the size as given. Android rounds it down to a power
			// of 2 first, so 3 gives a third of the size here but half on Android.
			var sample = Math.Max (1, opts?.InSampleSize ?? 1);
			var (w, h) = (size.Value.w / sample, size.Value.h / sample);
			if (opts != null) {
				opts.OutWidth = w;
				opts.OutHeight = h;
				if (opts.InJustDecodeBounds)
					return null;
			}
			return Bitmap.CreateBitmap (w, h, Bitmap.Config.Argb8888);
		}

		public partial class Options : Java.Lang.Object
		{
			public Options () { }
			public int InSampleSize { get; set; }
			public bool InJustDecodeBounds { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}
	}

	// A 3x3 affine matrix, row-major as android.graphics.Matrix keeps it.
	public partial class Matrix : Java.Lang.Object
	{
		float [] v = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

		public Matrix () { }

		public void SetScale (float sx, float sy) { v = new float [] { sx, 0, 0, 0, sy, 0, 0, 0, 1 }; }

		public void SetRotate (float degrees)
		{
			var r = degrees * Math.PI / 180;
			float c = (float) Math.Cos (r), s = (float) Math.Sin (r);
			v = new float [] { c, -s, 0, s, c, 0, 0, 0, 1 };
		}

		public bool PostScale (float sx, float sy)
		{
			for (int i = 0; i < 3; i++) {
				v [i] *= sx;
				v [3 + i] *= sy;
			}
			return true;
		}
	}

	public partial class Shader : Java.Lang.Object
	{
		public Shader () { }

		public enum TileMode
		{
			Clamp = 0,
		}
	}

	public partial class LinearGradient : Shader
	{
		public LinearGradient (float x0, float y0, float x1, float y1, int [] colors, float [] positions, TileMode tile) { }
	}

	public partial class Typeface : Java.Lang.Object
	{
		internal Typeface () { }
	}

	public partial class Paint : Java.Lang.Object
	{
		public Paint () { }
		internal Typeface Typeface { get; private set; }
		public Typeface SetTypeface (Typeface typeface) { Typeface = typeface; return typeface; }
	}

	public partial class SurfaceTexture : Java.Lang.Object
	{
		IOnFrameAvailableListener listener;

		public SurfaceTexture (int texName) { }

		public void SetOnFrameAvailableListener (IOnFrameAvailableListener listener) { this.listener = listener; }
		/// <summary>
		/// Latches no frame, unlike Android, which updates the texture to the newest frame.
		/// </summary>
		public void UpdateTexImage () { }
		internal void FrameAvailable () => listener?.OnFrameAvailable (this);

		/// <summary>
		/// Always fills the 4x4 identity, unlike Android, where the matrix comes from the latest
		/// latched frame.
		/// </summary>
		public void GetTransformMatrix (float [] mtx)
		{
			for (int i = 0; i < 16; i++)
				mtx [i] = i % 5 == 0 ? 1 : 0;
		}

		public partial interface IOnFrameAvailableListener : IJavaObject
		{
			void OnFrameAvailable (SurfaceTexture surfaceTexture);
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract partial class Drawable : Java.Lang.Object
	{
		protected Drawable () { }
	}

	public partial class ShapeDrawable : Drawable
	{
		public ShapeDrawable () { }

		public abstract partial class ShaderFactory : Java.Lang.Object
		{
			protected ShaderFactory () { }
			public abstract Shader Resize (int width, int height);
		}
	}
}

namespace Android.Text
{
	public partial class TextPaint : Android.Graphics.Paint
	{
		public TextPaint () { }
	}


	public partial class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (System.Collections.Generic.IEnumerable<char> text, int start, int beforeCount, int afterCount)
		{
			Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount;
		}
		public System.Collections.Generic.IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public partial class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs (IEditable editable) { Editable = editable; }
		public IEditable Editable { get; }
	}
}
