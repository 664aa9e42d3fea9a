// Stand-in for the members of Android.Opengl the app calls. There is no EGL display here: EGL calls
// accept their arguments, report success, and hand back the "no display/context/surface" objects.
using System;

namespace Android.Opengl
{
	public partial class EGLDisplay : Java.Lang.Object { internal EGLDisplay () { } }
	public partial class EGLContext : Java.Lang.Object { internal EGLContext () { } }
	public partial class EGLSurface : Java.Lang.Object { internal EGLSurface () { } }
	public partial class EGLConfig : Java.Lang.Object { internal EGLConfig () { } }

	public static partial class EGL14
	{
		public static EGLDisplay EglNoDisplay { get; } = new EGLDisplay ();
		public static EGLContext EglNoContext { get; } = new EGLContext ();
		public static EGLSurface EglNoSurface { get; } = new EGLSurface ();

		public const int EglSuccess = 0x3000;
		public const int EglAlphaSize = 0x3021;
		public const int EglBlueSize = 0x3022;
		public const int EglGreenSize = 0x3023;
		public const int EglRedSize = 0x3024;
		public const int EglConfigCaveat = 0x3027;
		public const int EglConfigId = 0x3028;
		public const int EglMaxPbufferHeight = 0x302A;
		public const int EglMaxPbufferPixels = 0x302B;
		public const int EglMaxPbufferWidth = 0x302C;
		public const int EglNone = 0x3038;
		public const int EglRenderableType = 0x3040;
		public const int EglHeight = 0x3056;
		public const int EglWidth = 0x3057;
		public const int EglLargestPbuffer = 0x3058;
		public const int EglDraw = 0x3059;
		public const int EglRead = 0x305A;
		public const int EglTextureFormat = 0x3080;
		public const int EglTextureTarget = 0x3081;
		public const int EglMipmapTexture = 0x3082;
		public const int EglMipmapLevel = 0x3083;
		public const int EglRenderBuffer = 0x3086;
		public const int EglHorizontalResolution = 0x3090;
		public const int EglVerticalResolution = 0x3091;
		public const int EglPixelAspectRatio = 0x3092;
		public const int EglSwapBehavior = 0x3093;
		public const int EglContextClientType = 0x3097;
		public const int EglContextClientVersion = 0x3098;
		public const int EglOpenglEs2Bit = 0x0004;

		public static int EglGetError () => EglSuccess;
		public static EGLDisplay EglGetCurrentDisplay () => EglNoDisplay;
		public static EGLContext EglGetCurrentContext () => EglNoContext;
		public static EGLSurface EglGetCurrentSurface (int readdraw) => EglNoSurface;
		public static bool EglMakeCurrent (EGLDisplay dpy, EGLSurface draw, EGLSurface read, EGLContext ctx) => true;
		public static bool EglDestroySurface (EGLDisplay dpy, EGLSurface surface) => true;
		public static bool EglDestroyContext (EGLDisplay dpy, EGLContext ctx) => true;
		public static bool EglSwapBuffers (EGLDisplay dpy, EGLSurface surface) => true;

		public static bool EglChooseConfig (EGLDisplay dpy, int [] attribList, int attribListOffset, EGLConfig [] configs, int configsOffset, int configSize, int [] numConfig, int numConfigOffset)
		{
			numConfig [numConfigOffset] = 0;
			return true;
		}

		public static EGLContext EglCreateContext (EGLDisplay dpy, EGLConfig config, EGLContext shareContext, int [] attribList, int offset) => EglNoContext;
		public static EGLSurface EglCreateWindowSurface (EGLDisplay dpy, EGLConfig config, Java.Lang.Object win, int [] attribList, int offset) => EglNoSurface;
		public static bool EglQueryContext (EGLDisplay dpy, EGLContext ctx, int attribute, int [] value, int offset) => true;
		public static bool EglQuerySurface (EGLDisplay dpy, EGLSurface surface, int attribute, int [] value, int offset) => true;
		public static bool EglGetConfigAttrib (EGLDisplay dpy, EGLConfig config, int attribute, int [] value, int offset) => true;
	}

	public static partial class EGLExt
	{
		public static bool EglPresentationTimeANDROID (EGLDisplay dpy, EGLSurface surface, long time) => true;
	}

	public static partial class GLES20
	{
		public const int GlTexture2d = 0x0DE1;
	}

	public static partial class GLUtils
	{
		public static void TexImage2D (int target, int level, Android.Graphics.Bitmap bitmap, int border) { }
	}
}
