/*
 * Holds a GL texture name and its target. LoadTexture makes a 2D texture with linear filtering and
 * edge clamping and fills it from an image through the OpenGL service. The second constructor
 * adopts a texture made elsewhere, with its own target. Bind always uses unit 0, and Release
 * deletes the texture and sets the id to 0.
 */
using Android.Opengl;

namespace Evvitec.Video
{
	/// <summary>
	/// A GL texture: loaded from an image of the video resources, or one made elsewhere (camera, video frames).
	/// </summary>
	public class Texture
	{
		/// <summary>
		/// 0 means no texture; Shader binds this id directly for its look-up table.
		/// </summary>
		public int mId;
		readonly int target = GLES20.GlTexture2d;

		public Texture()
		{
		}

		public Texture(int id, int textureTarget)
		{
			mId = id;
			target = textureTarget;
		}

		public void LoadTexture(string path)
		{
			var ids = new int[1];
			GLES20.GlGenTextures(1, ids, 0);
			mId = ids[0];

			GLES20.GlBindTexture(target, mId);
			GLES20.GlTexParameteri(target, GLES20.GlTextureMinFilter, GLES20.GlLinear);
			GLES20.GlTexParameteri(target, GLES20.GlTextureMagFilter, GLES20.GlLinear);
			GLES20.GlTexParameteri(target, GLES20.GlTextureWrapS, GLES20.GlClampToEdge);
			GLES20.GlTexParameteri(target, GLES20.GlTextureWrapT, GLES20.GlClampToEdge);
			ServiceManager.Instance.OpenGLService.LoadTexture(path, mId);
		}

		public void Release()
		{
			if (mId != 0)
			{
				GLES20.GlDeleteTextures(1, new[] { mId }, 0);
				mId = 0;
			}
		}

		internal void Bind()
		{
			GLES20.GlActiveTexture(GLES20.GlTexture0);
			// Uses the stored target, so an adopted texture is bound the way it was created.
			GLES20.GlBindTexture(target, mId);
		}
	}
}
