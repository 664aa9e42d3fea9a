using Android.Opengl;

namespace Ditty_Droid
{
    /// <summary>
    /// The GL textures that the device's decoders and the camera stream into through a SurfaceTexture.
    /// Call from the GL thread.
    /// </summary>
    public static class DeviceTextureManager
    {
        static int videoTextureID = -1;

        /// <summary>
        /// The texture target a SurfaceTexture stream is sampled with by the shaders.
        /// </summary>
        public static int TextureType => GLES11Ext.GlTextureExternalOes;

        /// <summary>
        /// The texture the video player decodes into.
        /// </summary>
        public static int VideoTextureID
        {
            get
            {
                if (videoTextureID < 0)
                {
                    videoTextureID = GenerateDeviceTexure();
                }
                return videoTextureID;
            }
        }

        /// <summary>
        /// A fresh texture for the video player, replacing the one the last video streamed into.
        /// </summary>
        public static int NextVideoTextureID
        {
            get
            {
                RefreshVideoTexture();
                return videoTextureID;
            }
        }

        /// <summary>
        /// Replaces the video texture after its SurfaceTexture was released, so the shader samples a clean one.
        /// </summary>
        public static void RefreshVideoTexture()
        {
            if (videoTextureID >= 0)
            {
                DeleteDeviceTexure(videoTextureID);
            }
            videoTextureID = GenerateDeviceTexure();
        }

        /// <summary>
        /// Unbinds the camera stream from the external texture target once the camera has released it.
        /// </summary>
        public static void RefreshCameraTexture()
        {
            GLES20.GlBindTexture(TextureType, 0);
        }

        /// <summary>
        /// Generates a texture for a SurfaceTexture stream.
        /// </summary>
        public static int GenerateDeviceTexure()
        {
            int[] textures = new int[1];
            GLES20.GlGenTextures(1, textures, 0);

            GLES20.GlBindTexture(TextureType, textures[0]);
            GLES20.GlTexParameterf(TextureType, GLES20.GlTextureMinFilter, GLES20.GlLinear);
            GLES20.GlTexParameterf(TextureType, GLES20.GlTextureMagFilter, GLES20.GlLinear);
            GLES20.GlTexParameteri(TextureType, GLES20.GlTextureWrapS, GLES20.GlClampToEdge);
            GLES20.GlTexParameteri(TextureType, GLES20.GlTextureWrapT, GLES20.GlClampToEdge);
            GLES20.GlBindTexture(TextureType, 0);

            return textures[0];
        }

        public static void DeleteDeviceTexure(int textureID)
        {
            GLES20.GlDeleteTextures(1, new int[] { textureID }, 0);
        }
    }
}
