// Stand-in for the members of Android.Opengl the app calls (EGL14, GLES20, GLUtils, GLSurfaceView) and
// the Java.Nio buffers GL takes. There is no EGL display here: EGL calls accept their arguments, report
// success and one config; a window surface made on an encoder's input surface hands each swap to the
// encoder as a frame. GL only accepts the calls: names are handed out, nothing is drawn. GLSurfaceView
// runs its renderer's OnSurfaceCreated/OnSurfaceChanged once, and OnDrawFrame on each RequestRender and,
// when it renders continuously, on a GL thread of its own.
using System;
using System.Threading;

namespace Android.Opengl
{
	public partial class EGLDisplay : Java.Lang.Object { internal EGLDisplay () { } }
	public partial class EGLContext : Java.Lang.Object { internal EGLContext () { } }
	// A window surface carries its window (an encoder's input surface): each swap queues a frame there.
	public partial class EGLSurface : Java.Lang.Object
	{
		internal EGLSurface () { }
		internal Android.Views.Surface Window { get; set; }
		internal long PresentationTimeNs { get; set; }
	}
	public partial class EGLConfig : Java.Lang.Object { internal EGLConfig () { } }

	public static partial class EGL14
	{
		public static EGLDisplay EglNoDisplay { get; } = new EGLDisplay ();
		public static EGLContext EglNoContext { get; } = new EGLContext ();
		public static EGLSurface EglNoSurface { get; } = new EGLSurface ();

		public const int EglDefaultDisplay = 0;
		public const int EglSuccess = 0x3000;
		public const int EglBadSurface = 0x300D;
		public const int EglSurfaceType = 0x3033;
		public const int EglWindowBit = 0x0004;
		public const int EglPbufferBit = 0x0001;
		public const int EglDepthSize = 0x3025;
		public const int EglStencilSize = 0x3026;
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

		/// <summary>
		/// Always reports success, and the current display, context and surface below are always
		/// the no-object values, even after EglMakeCurrent.
		/// </summary>
		public static int EglGetError () => EglSuccess;
		public static EGLDisplay EglGetCurrentDisplay () => EglNoDisplay;
		public static EGLContext EglGetCurrentContext () => EglNoContext;
		public static EGLSurface EglGetCurrentSurface (int readdraw) => EglNoSurface;
		public static bool EglMakeCurrent (EGLDisplay dpy, EGLSurface draw, EGLSurface read, EGLContext ctx) => true;
		public static bool EglDestroySurface (EGLDisplay dpy, EGLSurface surface) => true;
		public static bool EglDestroyContext (EGLDisplay dpy, EGLContext ctx) => true;
		public static bool EglSwapBuffers (EGLDisplay dpy, EGLSurface surface)
		{
			// The presentation time set by EglPresentationTimeANDROID is in nanoseconds and is
			// queued in microseconds, so 33,333,333 ns becomes 33,333. A pbuffer surface has no
			// window, so swapping it does nothing.
			surface?.Window?.QueueFrame (surface.PresentationTimeNs / 1000);
			return true;
		}

		/// <summary>
		/// Reports exactly one config whatever the attributes ask, as long as configSize is above
		/// 0; numConfig must not be null.
		/// </summary>
		public static bool EglChooseConfig (EGLDisplay dpy, int [] attribList, int attribListOffset, EGLConfig [] configs, int configsOffset, int configSize, int [] numConfig, int numConfigOffset)
		{
			if (configs != null && configs.Length > configsOffset && configSize > 0)
				configs [configsOffset] = new EGLConfig ();
			numConfig [numConfigOffset] = configSize > 0 ? 1 : 0;
			return true;
		}

		/// <summary>
		/// Returns EglNoContext itself, the value Android's EGL14 returns only when context
		/// creation fails.
		/// </summary>
		public static EGLContext EglCreateContext (EGLDisplay dpy, EGLConfig config, EGLContext shareContext, int [] attribList, int offset) => EglNoContext;
		public static EGLSurface EglCreateWindowSurface (EGLDisplay dpy, EGLConfig config, Java.Lang.Object win, int [] attribList, int offset) => new EGLSurface { Window = win as Android.Views.Surface };
		public static EGLSurface EglCreatePbufferSurface (EGLDisplay dpy, EGLConfig config, int [] attribList, int offset) => new EGLSurface ();
		public static EGLDisplay EglGetDisplay (int displayId) => EglNoDisplay;
		public static bool EglInitialize (EGLDisplay dpy, int [] major, int majorOffset, int [] minor, int minorOffset)
		{
			// Always reports EGL 1.4.
			if (major != null) major [majorOffset] = 1;
			if (minor != null) minor [minorOffset] = 4;
			return true;
		}
		public static bool EglTerminate (EGLDisplay dpy) => true;
		public static bool EglReleaseThread () => true;
		public static bool EglQueryContext (EGLDisplay dpy, EGLContext ctx, int attribute, int [] value, int offset) => true;
		/// <summary>
		/// The three query calls leave the value array untouched.
		/// </summary>
		public static bool EglQuerySurface (EGLDisplay dpy, EGLSurface surface, int attribute, int [] value, int offset) => true;
		public static bool EglGetConfigAttrib (EGLDisplay dpy, EGLConfig config, int attribute, int [] value, int offset) => true;
	}

	public static partial class EGLExt
	{
		public static bool EglPresentationTimeANDROID (EGLDisplay dpy, EGLSurface surface, long time)
		{
			if (surface != null)
				surface.PresentationTimeNs = time;
			return true;
		}
	}

	public static partial class GLES20
	{
		public const int GlTriangles = 0x0004;
		public const int GlNotequal = 0x0205;
		public const int GlEqual = 0x0202;
		public const int GlAlways = 0x0207;
		public const int GlStencilTest = 0x0B90;
		public const int GlKeep = 0x1E00;
		public const int GlReplace = 0x1E01;
		public const int GlFloat = 0x1406;
		public const int GlLinear = 0x2601;
		public const int GlTextureMagFilter = 0x2800;
		public const int GlTextureMinFilter = 0x2801;
		public const int GlTextureWrapS = 0x2802;
		public const int GlTextureWrapT = 0x2803;
		public const int GlClampToEdge = 0x812F;
		public const int GlTexture0 = 0x84C0;
		public const int GlTexture1 = 0x84C1;
		public const int GlFragmentShader = 0x8B30;
		public const int GlVertexShader = 0x8B31;

		public const int GlTexture2d = 0x0DE1;
		public const int GlRgba = 0x1908;
		public const int GlUnsignedByte = 0x1401;
		public const int GlColorBufferBit = 0x4000;
		public const int GlDepthBufferBit = 0x0100;
		public const int GlBlend = 0x0BE2;
		public const int GlSrcAlpha = 0x0302;
		public const int GlOneMinusSrcAlpha = 0x0303;
		public const int GlOne = 1;
		public const int GlTriangleStrip = 0x0005;
		public const int GlCompileStatus = 0x8B81;
		public const int GlLinkStatus = 0x8B82;
		public const int GlNoError = 0;
		public const int GlFramebuffer = 0x8D40;
		public const int GlColorAttachment0 = 0x8CE0;

		static int lastName;

		/// <summary>
		/// One counter serves shaders, programs, textures and framebuffers: names start at 1, only
		/// rise, and deleting never frees one.
		/// </summary>
		static int NewName () => Interlocked.Increment (ref lastName);

		public static int GlCreateShader (int type) => NewName ();
		public static void GlShaderSource (int shader, string @string) { }
		public static void GlCompileShader (int shader) { }
		public static void GlDeleteShader (int shader) { }
		public static int GlCreateProgram () => NewName ();
		public static void GlAttachShader (int program, int shader) { }
		public static void GlLinkProgram (int program) { }
		public static void GlUseProgram (int program) { }
		public static void GlDeleteProgram (int program) { }
		/// <summary>
		/// Every attribute and uniform location is 0.
		/// </summary>
		public static int GlGetAttribLocation (int program, string name) => 0;
		public static int GlGetUniformLocation (int program, string name) => 0;
		public static void GlUniformMatrix4fv (int location, int count, bool transpose, float [] value, int offset) { }
		public static void GlUniform4f (int location, float x, float y, float z, float w) { }
		public static void GlUniform1f (int location, float x) { }
		public static void GlEnableVertexAttribArray (int index) { }
		public static void GlVertexAttribPointer (int indx, int size, int type, bool normalized, int stride, Java.Nio.FloatBuffer ptr) { }
		public static void GlDrawArrays (int mode, int first, int count) { }
		public static void GlEnable (int cap) { }
		public static void GlDisable (int cap) { }
		public static void GlStencilFunc (int func, int @ref, int mask) { }
		public static void GlStencilOp (int fail, int zfail, int zpass) { }

		public static void GlGenTextures (int n, int [] textures, int offset)
		{
			for (int i = 0; i < n; i++)
				textures [offset + i] = NewName ();
		}

		public static void GlBindTexture (int target, int texture) { }
		public static void GlActiveTexture (int texture) { }
		public static void GlTexParameteri (int target, int pname, int param) { }
		public static void GlDeleteTextures (int n, int [] textures, int offset) { }
		public static void GlTexParameterf (int target, int pname, float param) { }
		public static void GlViewport (int x, int y, int width, int height) { }
		public static void GlClearColor (float red, float green, float blue, float alpha) { }
		public static void GlClear (int mask) { }
		public static void GlBlendFunc (int sfactor, int dfactor) { }
		public static int GlGetError () => GlNoError;
		public static void GlFinish () { }
		public static void GlFlush () { }
		/// <summary>
		/// Status queries always give 1, so compile and link checks pass, and the info logs below
		/// are empty.
		/// </summary>
		public static void GlGetShaderiv (int shader, int pname, int [] @params, int offset) { @params [offset] = 1; }
		public static void GlGetProgramiv (int program, int pname, int [] @params, int offset) { @params [offset] = 1; }
		public static string GlGetShaderInfoLog (int shader) => "";
		public static string GlGetProgramInfoLog (int program) => "";
		public static void GlUniform1i (int location, int x) { }
		public static void GlDisableVertexAttribArray (int index) { }
		public static void GlTexImage2D (int target, int level, int internalformat, int width, int height, int border, int format, int type, Java.Nio.Buffer pixels) { }
		/// <summary>
		/// Leaves the pixel buffer untouched, as does the IGL10 GlReadPixels that GLSurfaceView
		/// hands its renderer.
		/// </summary>
		public static void GlReadPixels (int x, int y, int width, int height, int format, int type, Java.Nio.Buffer pixels) { }
		public static void GlGenFramebuffers (int n, int [] framebuffers, int offset) { for (int i = 0; i < n; i++) framebuffers [offset + i] = NewName (); }
		public static void GlBindFramebuffer (int target, int framebuffer) { }
		public static void GlFramebufferTexture2D (int target, int attachment, int textarget, int texture, int level) { }
		public static void GlDeleteFramebuffers (int n, int [] framebuffers, int offset) { }
	}

	public static partial class GLUtils
	{
		/// <summary>
		/// Does nothing; the bitmap is not uploaded.
		/// </summary>
		public static void TexImage2D (int target, int level, Android.Graphics.Bitmap bitmap, int border) { }
	}
}

namespace Android.Opengl
{
	public partial class GLException : Java.Lang.Exception
	{
		public GLException (int error) : base ("GL error " + error) { Error = error; }
		public GLException (int error, string message) : base (message) { Error = error; }
		public int Error { get; }
	}

	public enum Rendermode { WhenDirty = 0, Continuously = 1 }

	// A view that draws with GL through its renderer: when its surface is made, the renderer gets
	// OnSurfaceCreated and OnSurfaceChanged, then a frame; each RequestRender draws one more frame.
	public partial class GLSurfaceView : Android.Views.SurfaceView, Android.Views.ISurfaceHolderCallback2
	{
		sealed class GL : Java.Lang.Object, Javax.Microedition.Khronos.Opengles.IGL10
		{
			public void GlReadPixels (int x, int y, int width, int height, int format, int type, Java.Nio.Buffer pixels) { }
		}

		IRenderer renderer;
		bool created;
		readonly GL gl = new GL ();

		public GLSurfaceView (Android.Content.Context context) : base (context) { Holder.AddCallback (this); }
		public GLSurfaceView (Android.Content.Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { Holder.AddCallback (this); }
		protected GLSurfaceView (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Rendermode RenderMode { get; set; } = Rendermode.Continuously;
		public bool PreserveEGLContextOnPause { get; set; }
		public DebugFlags DebugFlags { get; set; }

		/// <summary>
		/// The EGL version and config choices are ignored, and OnPause and OnResume below neither
		/// stop nor restart drawing.
		/// </summary>
		public void SetEGLContextClientVersion (int version) { }
		public void SetEGLConfigChooser (int redSize, int greenSize, int blueSize, int alphaSize, int depthSize, int stencilSize) { }
		public void SetEGLConfigChooser (bool needDepth) { }
		public void SetRenderer (IRenderer renderer) { this.renderer = renderer; }
		/// <summary>
		/// Events go to the view's Post, not to a GL thread as on Android.
		/// </summary>
		public void QueueEvent (Action r) => Post (r);
		public void QueueEvent (Java.Lang.IRunnable r) => Post (r.Run);
		public virtual void OnPause () { }
		public virtual void OnResume () { }

		public void RequestRender ()
		{
			if (created)
				Post (() => renderer?.OnDrawFrame (gl));
		}

		public virtual void SurfaceCreated (Android.Views.ISurfaceHolder holder)
		{
			created = true;
			// A fresh EGLConfig each time, not a config chosen for the surface.
			renderer?.OnSurfaceCreated (gl, new EGLConfig ());
			renderer?.OnSurfaceChanged (gl, Width, Height);
			RequestRender ();
			DrawContinuously ();
		}

		protected override void OnAttachedToWindow () { base.OnAttachedToWindow (); DrawContinuously (); }

		// Continuously: as Android's GL thread, a thread of the view draws a frame about every 16 ms while the
		// surface lives, the view is shown in a live activity of the running device. A fault there comes out of the device's Pump.
		Thread frames;

		// The views' drawing threads that run.
		static int drawing;
		internal static int Drawing => Volatile.Read (ref drawing);

		void DrawContinuously ()
		{
			if (frames != null || !created || !IsAttachedToWindow || RenderMode != Rendermode.Continuously)
				return;
			var device = Android.Device.StandInDevice.Current;
			Interlocked.Increment (ref drawing);
			frames = new Thread (() => {
				while (created && IsAttachedToWindow && RenderMode == Rendermode.Continuously && Android.Device.StandInDevice.Current == device && !((Context as Android.App.Activity)?.IsDestroyed ?? false)) {
					try {
						renderer?.OnDrawFrame (gl);
					} catch (Exception e) {
						var fault = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e);
						Android.OS.Looper.MainLooper.Post (fault.Throw, 0);
						break;
					}
					Thread.Sleep (16);
				}
				frames = null;
				Interlocked.Decrement (ref drawing);
			}) { IsBackground = true, Name = "GLThread" };
			frames.Start ();
		}

		public virtual void SurfaceChanged (Android.Views.ISurfaceHolder holder, Android.Graphics.Format format, int w, int h) => renderer?.OnSurfaceChanged (gl, w, h);
		public virtual void SurfaceDestroyed (Android.Views.ISurfaceHolder holder) { created = false; }
		public virtual void SurfaceRedrawNeeded (Android.Views.ISurfaceHolder holder) => RequestRender ();

		public partial interface IRenderer : Android.Runtime.IJavaObject
		{
			void OnDrawFrame (Javax.Microedition.Khronos.Opengles.IGL10 gl);
			void OnSurfaceChanged (Javax.Microedition.Khronos.Opengles.IGL10 gl, int width, int height);
			// Xamarin's takes Javax.Microedition.Khronos.Egl.EGLConfig; the app imports both EGL namespaces
			// and names it "EGLConfig", so the stand-in keeps one EGLConfig: Android.Opengl's.
			void OnSurfaceCreated (Javax.Microedition.Khronos.Opengles.IGL10 gl, EGLConfig config);
		}
	}

	[Flags] public enum DebugFlags { None = 0, CheckGlError = 1, LogGlCalls = 2 }
}

namespace Javax.Microedition.Khronos.Opengles
{
	public partial interface IGL : Android.Runtime.IJavaObject { }

	public partial interface IGL10 : IGL
	{
		void GlReadPixels (int x, int y, int width, int height, int format, int type, Java.Nio.Buffer pixels);
	}
}

namespace Javax.Microedition.Khronos.Egl
{
	public partial interface IEGL : Android.Runtime.IJavaObject { }
	public partial interface IEGL10 : IEGL { }
}
