/*
 * Drives a GLSurfaceView by handing initialisation, reset, per-frame update and drawing to
 * callbacks on the view's view model, and can capture the rendered frame as a blurred bitmap. Each
 * OnSurfaceChanged takes a new ID from a static counter, and any instance whose ID is no longer
 * the latest returns early from drawing. A static lock makes frame work wait for init or reset
 * work, and the reverse. One-shot work (GLTasks and ScreenshotFunction) is read and cleared before
 * it runs, so each value set runs on one frame.
 */
using System;
using System.Drawing;
using Android.Graphics;
using Android.Opengl;
using Android.Views;
using JimBobBennett.MvvmLight.AppCompat;
using Javax.Microedition.Khronos.Opengles;
using Javax.Microedition.Khronos.Egl;
using Java.Nio;

namespace Ditty_Droid
{
    public class DittyGLRenderer : Java.Lang.Object, GLSurfaceView.IRenderer
    {
        /// <summary>
        /// Shared by all instances and raised on every surface change, so the newest instance to
        /// see a surface change holds the highest value.
        /// </summary>
        private static int currentRenderID;
        static readonly object renderLock = new object();
        /// <summary>
        /// Stays 0 until this instance's first OnSurfaceChanged, so before that it counts as
        /// current only while no instance has taken an ID.
        /// </summary>
        private int renderID;
        OpenGLView view;
        /// <summary>
        /// One-shot callback: OnDrawFrame clears it after reading it, so it must be set again for
        /// each screenshot.
        /// </summary>
        public Action<Bitmap> ScreenshotFunction;
        /// <summary>
        /// Set by OnSurfaceCreated. It makes the next OnSurfaceChanged call InitFunction instead of
        /// ResetFunction.
        /// </summary>
        public bool doInit;
        public DittyGLRenderer(OpenGLView view)
        {
            this.view = view;
        }

        private bool IsCurrentRenderer()
        {
           return renderID == currentRenderID;
        }
        private int GetNewRenderID()
        {
            return ++currentRenderID;
        }
        /// <summary>
        /// Surface size from the latest OnSurfaceChanged, with the origin always at 0,0. It is
        /// passed to every view-model callback.
        /// </summary>
        Rectangle bounds;
        public void OnDrawFrame(IGL10 gl)
        {
            if (!IsCurrentRenderer())
                return;


            lock (renderLock)
            {
                //function to execute on the GL thread if needed
                var gltask = view.Vm.GLTasks;
                // Cleared before the call, so a queued task runs once. A task set while it runs is
                // kept for the next frame.
                view.Vm.GLTasks = null;
                gltask?.Invoke(bounds);

                //update function
                view.Vm.UpdateFunction?.Invoke(bounds);

                //draw function
                view.Vm.DrawFunction?.Invoke(bounds);

                var screenshot = ScreenshotFunction;
                ScreenshotFunction = null;
                if (screenshot != null)
                {
                    Bitmap bm;
                    bm = CreateBitmapFromGLSurface(bounds.X, bounds.Y, bounds.Width, bounds.Height, gl);
                    // The pixels are read on the GL thread, while the blur and the callback run on
                    // the UI thread.
                    JimBobBennett.MvvmLight.AppCompat.AppCompatActivityBase.CurrentActivity.RunOnUiThread(() =>
                    {
                        screenshot(OpenGLView.Blur(bm));
                    });
                }
            }
        }

        public void OnSurfaceCreated(IGL10 gl, EGLConfig config)
        {
            doInit = true;
        }

        public void OnSurfaceChanged(Javax.Microedition.Khronos.Opengles.IGL10 gl, int width, int height)
        {
            // Claiming a new ID makes this instance current and retires every other instance.
            renderID = GetNewRenderID();
            if (!IsCurrentRenderer())
                return;

           bounds = new Rectangle(0,0,width,height);

            // Example: the first change after OnSurfaceCreated, with InitFunction set, runs
            // InitFunction and clears doInit, so a later change such as a rotation runs
            // ResetFunction. If InitFunction is null, doInit stays true and ResetFunction is used.
            if (doInit && view.Vm.InitFunction != null)
            {
                lock (renderLock)
                {
                    doInit = false;
                    view.Vm.InitFunction(bounds);    
                }
                
            }
            else if (view.Vm.ResetFunction != null)
            {
                lock (renderLock)
                {
                    view.Vm.ResetFunction(bounds);
                }
                
            }
            
        }


        private Bitmap CreateBitmapFromGLSurface(int x, int y, int w, int h, IGL10 gl)
        {
            int[] bitmapBuffer = new int[w * h];
            int[] bitmapSource = new int[w * h];
            IntBuffer intBuffer = IntBuffer.Wrap(bitmapBuffer);
            intBuffer.Position(0);

            try
            {
                // GL writes RGBA bytes, and reading them as ints gives 0xAABBGGRR on a
                // little-endian device.
                gl.GlReadPixels(x, y, w, h, GLES20.GlRgba, GLES20.GlUnsignedByte, intBuffer);
               
                int offset1, offset2;
                for (int i = 0; i < h; i++)
                {
                    offset1 = i * w;
                    // GL rows run from the bottom up, so row i is written to row h-i-1 to flip the
                    // image vertically.
                    offset2 = (h - i - 1) * w;
                    for (int j = 0; j < w; j++)
                    {
                        int texturePixel = bitmapBuffer[offset1 + j];
                        // Keeps alpha and green and swaps red with blue, giving Android's ARGB
                        // layout. Example: 0x11223344 becomes 0x11003300 | 0x00440000 | 0x22 =
                        // 0x11443322.
                        int pixel = (texturePixel & unchecked((int)0xff00ff00)) | ((texturePixel << 16) & 0x00ff0000) | ((texturePixel >> 16) & 0xff);
                        bitmapSource[offset2 + j] = pixel;
                    }
                }
            }
            catch (GLException)
            {
                // Returns null if reading the pixels fails.
                return null;
            }

            return Bitmap.CreateBitmap(bitmapSource, w, h, Bitmap.Config.Argb8888);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

    }
}
