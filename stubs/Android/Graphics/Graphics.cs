// Stand-in for the members of Android.Graphics the app calls. Bitmaps keep their size but no pixels
// (nothing decodes images here: decoding answers null); Matrix does its arithmetic; shaders,
// paints and typefaces are plain holders; SurfaceTexture never receives frames.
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
		public static Bitmap DecodeFile (string pathName) => null;
		public static Bitmap DecodeFile (string pathName, Options opts) => null;
		public static Bitmap DecodeStream (System.IO.Stream stream) => null;
		public static Bitmap DecodeStream (System.IO.Stream stream, Rect outPadding, Options opts) => null;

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
		public void UpdateTexImage () { }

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
}

namespace Android.Text.Style
{
	// Applies a font family to text; the stand-in draws no text, so the updates change nothing.
	public partial class TypefaceSpan : Java.Lang.Object
	{
		public TypefaceSpan (string family) { }
		public virtual void UpdateDrawState (Android.Text.TextPaint ds) { }
		public virtual void UpdateMeasureState (Android.Text.TextPaint paint) { }
	}
}
