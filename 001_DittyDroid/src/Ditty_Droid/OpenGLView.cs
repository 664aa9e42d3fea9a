/*
 * Sets up an OpenGL ES 2.0 surface that a DittyGLRenderer draws, and offers a RenderScript blur
 * for bitmaps. Both constructors call Initialize, which sets the context version and config before
 * SetRenderer. BlurFrame passes a bitmap callback to the renderer, while the static Blur shrinks a
 * bitmap and then blurs it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Opengl;
using Android.Renderscripts;
using Android.Util;
using Android.Views;
using Ditty.Utils;
using Java.Nio;
using JimBobBennett.MvvmLight.AppCompat;
using Javax.Microedition.Khronos.Opengles;
using Debug = System.Diagnostics.Debug;

namespace Ditty_Droid
{
    public class OpenGLView : GLSurfaceView
    {
        private DittyGLRenderer renderer;
        /// <summary>
        /// Blur shrinks images to a tenth before blurring, so the 15-pixel radius spreads over
        /// about 150 pixels of the source image.
        /// </summary>
        private const float
            BITMAP_SCALE = 0.1f,
            BLUR_RADIUS = 15f;

        public OpenGLView(Context context) : base(context)
        {
            Initialize();
        }

        public OpenGLView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        void Initialize()
        {
            SetEGLContextClientVersion(2);
            // Asks for 8-bit red, green and blue with no alpha, a 16-bit depth buffer and a 1-bit
            // stencil buffer.
            SetEGLConfigChooser(8, 8, 8, 0, 16, 1);

            renderer = new DittyGLRenderer(this);
            SetRenderer(renderer);
        }

        public override void SurfaceCreated(ISurfaceHolder holder)
        {
            base.SurfaceCreated(holder);
        }

        public override void SurfaceDestroyed(ISurfaceHolder holder)
        {
            base.SurfaceDestroyed(holder);
        }
        public void BlurFrame(Action<Bitmap> resultFunc)
        {
            // Only hands the callback to the renderer; nothing is invoked here.
            renderer.ScreenshotFunction = resultFunc;
        }
        public static Bitmap Blur(Bitmap image)
        {
            Context context = AppCompatActivityBase.CurrentActivity;
            // A 1080x1920 image becomes 108x192, and a side under 5 pixels rounds to 0.
            int width = (int) Math.Round(image.Width*BITMAP_SCALE);
            int height = (int) Math.Round(image.Height*BITMAP_SCALE);
            var inputBitmap = Bitmap.CreateScaledBitmap(image, width, height, false);
            // Copies the scaled bitmap so the blur reads from one bitmap and writes into a
            // separate one.
            var outputBitmap = Bitmap.CreateBitmap(inputBitmap);
            //         Get the script
            var rs = RenderScript.Create(context);

            var theIntrinsic = ScriptIntrinsicBlur.Create(rs, Android.Renderscripts.Element.U8_4(rs));

            // Copy source to the script's memory.
            var tmpIn = Allocation.CreateFromBitmap(rs, inputBitmap);
            var tmpFinal = Allocation.CreateFromBitmap(rs, outputBitmap);

            theIntrinsic.SetRadius(BLUR_RADIUS);
            theIntrinsic.SetInput(tmpIn);
            theIntrinsic.ForEach(tmpFinal);
            tmpFinal.CopyTo(outputBitmap);
            return outputBitmap;
        }

        static Bitmap GetScreenshot(Android.Views.View v)
        {
            Bitmap b = Bitmap.CreateBitmap(v.Width, v.Height, Bitmap.Config.Argb8888);
            Canvas c = new Canvas(b);
            v.Draw(c);
            return b;
        }

        public Ditty.ViewModel.OpenGLViewModel Vm
        {
            get { return App.Locator.OpenGL; }
        }
    }
}
