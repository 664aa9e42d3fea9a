using System;
using Android.Content;
using Android.Hardware;
using Ditty.Droid;

namespace Ditty_Droid
{
    /// <summary>
    /// Reads the frames of the device's camera (front or back) into a GL surface texture, with the torch.
    /// </summary>
    public class CameraReader
    {
        // Preview size of the camera
        public static float mWidth = 1280f;
        public static float mHeight = 720f;

        public Camera Camera { get; private set; }
        public SurfaceTextureGL mCameraTexture;

        private readonly Context context;
        private int textureId = -1;

        public CameraReader(Context context)
        {
            this.context = context;
        }

        public bool IsActive
        {
            get { return Camera != null; }
        }

        public void SetTextureObject(int id)
        {
            ClearTextureObject();
            textureId = id;
            mCameraTexture = new SurfaceTextureGL(id);
            if (Camera != null)
            {
                Camera.SetPreviewTexture(mCameraTexture);
            }
        }

        public void ClearTextureObject()
        {
            if (mCameraTexture != null)
            {
                SurfaceTextureManager.RemoveTexture(textureId, mCameraTexture);
                mCameraTexture.Release();
                mCameraTexture = null;
            }
        }

        public void OpenCamera(bool frontFacing)
        {
            CloseCamera();

            int facing = frontFacing ? (int)CameraFacing.Front : (int)CameraFacing.Back;
            int id = 0;
            for (int i = 0; i < Camera.NumberOfCameras; i++)
            {
                var info = new Camera.CameraInfo();
                Camera.GetCameraInfo(i, info);
                if ((int)info.Facing == facing)
                {
                    id = i;
                    break;
                }
            }

            Camera = Camera.Open(id);
            var parameters = Camera.GetParameters();
            parameters.SetPreviewSize((int)mWidth, (int)mHeight);
            Camera.SetParameters(parameters);
            if (mCameraTexture != null)
            {
                Camera.SetPreviewTexture(mCameraTexture);
            }
            Camera.StartPreview();
        }

        public void CloseCamera()
        {
            if (Camera != null)
            {
                Camera.StopPreview();
                Camera.Release();
                Camera = null;
            }
        }

        public void Torch(bool on)
        {
            if (Camera == null)
            {
                return;
            }

            var parameters = Camera.GetParameters();
            parameters.FlashMode = on ? Camera.Parameters.FlashModeTorch : Camera.Parameters.FlashModeOff;
            Camera.SetParameters(parameters);
        }

        /// <summary>
        /// Takes the newest camera frame into the texture (GL thread).
        /// </summary>
        public void UpdateCamera()
        {
            mCameraTexture?.TryUpdateTexture();
        }
    }
}
