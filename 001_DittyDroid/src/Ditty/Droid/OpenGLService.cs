/*
 * Loads images into OpenGL textures and gives access to files in the app's assets. Each
 * LoadTexture overload decodes a bitmap and uploads it into the texture currently bound to
 * GL_TEXTURE_2D. A path that starts with "/" is read from the filesystem, and any other path is
 * opened from the packaged assets. SurfaceTextureManager supplies the per-id update checks and
 * transform matrices, so callers must bind the target texture and hold a current GL context before
 * uploading.
 */
using System;
using System.IO;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Opengl;
using Evvitec.Video;
using Application = Android.App.Application;

namespace Ditty.Droid
{
    public class OpenGLService : IOpenGLService
    {
        public OpenGLService()
        {
        }

        /// <summary>
        /// Uploads to mip level 0 of whatever texture is bound, so the caller binds the target
        /// texture first; if decoding yields null, nothing is uploaded and the method still returns
        /// true.
        /// </summary>
        public bool LoadTexture(string path, int id)
        {
            Bitmap bitmap;

            if (path.StartsWith("/"))
            {
                bitmap = BitmapFactory.DecodeFile(path);
            }
            else
            {
                bitmap = BitmapFactory.DecodeStream(Application.Context.Assets.Open(path));
            }

            if (bitmap != null)
            {
                GLUtils.TexImage2D((int)GLES20.GlTexture2d, 0, bitmap, 0);
                // Disposing releases the decoded bitmap's native memory once the upload call has
                // returned.
                bitmap.Dispose();
                bitmap = null;
            }

            return true;
        }

        public bool LoadTexture(string path, int id, int sampleSize)
        {
            Bitmap bitmap = null;

            BitmapFactory.Options options = new BitmapFactory.Options();
            // InSampleSize shrinks the decode; for example 2 gives half width and half height, a
            // quarter of the pixels, and Android rounds values down to a power of two.
            options.InSampleSize = sampleSize;

            if (path.StartsWith("/"))
            {
                bitmap = BitmapFactory.DecodeFile(path, options);
            }
            else
            {
                bitmap = BitmapFactory.DecodeStream(Application.Context.Assets.Open(path), null, options);
            }

            if (bitmap != null)
            {
                GLUtils.TexImage2D((int)GLES20.GlTexture2d, 0, bitmap, 0);
            }
            return true;
        }

        /// <summary>
        /// Allocates a blank ARGB_8888 bitmap of width by height and uploads it, giving the bound
        /// texture storage of that size with no image content.
        /// </summary>
        public void TexImage2D(int width, int height)
        {
            Bitmap bitmapImage = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            GLUtils.TexImage2D((int)GLES20.GlTexture2d, 0, bitmapImage, 0);
        }

        public System.IO.Stream Open(string path)
        {
            return Application.Context.Assets.Open(path);
        }

        public string LoadASCII(string path)
        {
            return new StreamReader(Application.Context.Assets.Open(path)).ReadToEnd();
        }

        /// <summary>
        /// Always returns -1 and loads nothing.
        /// </summary>
        public int LoadTexture(string filename)
        {
            return -1;
        }

        public bool CheckUpdateTexture(int id)
        {
            return Ditty_Droid.SurfaceTextureManager.CheckUpdateTexture(id);
        }

        /// <summary>
        /// Fills matrix with the SurfaceTexture transform for this id, so matrix needs room for a
        /// 4x4 matrix of 16 floats.
        /// </summary>
        public void GetTextureMatrix(int id, float[] matrix)
        {
            SurfaceTextureManager.GetTexture(id).GetTransformMatrix(matrix);
        }
    }
}
