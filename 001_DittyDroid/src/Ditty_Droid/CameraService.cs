/*
 * Wraps a CameraReader to give the app's renderer a camera preview texture, torch control, camera
 * switching and recording through a CameraCodecWriter. Callers run Create once and then Start with
 * a GL texture id. SetUVs must run before GetUVArray so the quad coordinates exist. While
 * recording, each RenderCamera call hands a frame to the codec writer, and StopRecord finishes
 * that rendering and closes the file.
 */
using System;
using System.Drawing;

using Android.Graphics;
using Android.OS;

using OpenTK;

using Evvitec.Video;

namespace Ditty_Droid
{
	public class CameraService : ICameraService
	{
		CameraReader reader;
		CameraWriter writer;
		CameraCodecWriter cwriter;

		Vector2[] backUVs, frontCameraUVs, frontVideoUVs;

		public CameraService ()
		{
		}

		public void SetUVs(bool nexus6Hack)
		{
			// This is the fraction of the frame width to crop so that the visible part is square,
			// with half taken off each side. For a 1280x720 frame it is 560/1280 = 0.4375, so U
			// runs from 0.21875 to 0.78125, a span of 720 pixels.
			float texWScale = ((float)CameraReader.mWidth - (float)CameraReader.mHeight) / (float)CameraReader.mWidth;

			backUVs = new Vector2[] {
				new Vector2 (texWScale / 2, 1.0f),
				new Vector2 (1 - (texWScale / 2), 1.0f),
				new Vector2 (1 - (texWScale / 2), 0f),
				new Vector2 (texWScale / 2, 0f),
			};

			// With the flag set, the front preview flips V and front video uses the back layout.
			// Otherwise both front sets swap U to mirror the image, and front video also flips V.
			if (nexus6Hack) {
				frontCameraUVs = new Vector2[] {
					new Vector2 (texWScale / 2, 0f),
					new Vector2 (1 - (texWScale / 2), 0.0f),
					new Vector2 (1 - (texWScale / 2), 1.0f),
					new Vector2 (texWScale / 2, 1.0f),
				};

				frontVideoUVs = new Vector2[] {
					new Vector2 (texWScale / 2, 1.0f),
					new Vector2 (1 - (texWScale / 2), 1.0f),
					new Vector2 (1 - (texWScale / 2), 0f),
					new Vector2 (texWScale / 2, 0f),
				};
			}
			else {
				frontCameraUVs = new Vector2[] {
					new Vector2 (1 - (texWScale / 2), 1.0f),
					new Vector2 (texWScale / 2, 1.0f),
					new Vector2 (texWScale / 2, 0f),
					new Vector2 (1 - (texWScale / 2), 0f),
				};

				frontVideoUVs = new Vector2[] {
					new Vector2 (1 - (texWScale / 2), 0f),
					new Vector2 (texWScale / 2, 0f),
					new Vector2 (texWScale / 2, 1.0f),
					new Vector2 (1 - (texWScale / 2), 1.0f),
				};
			}
		}

        public void Create()
        {
            if (reader == null)
                reader = new CameraReader(Android.App.Application.Context);
        }

        /// <summary>
        /// Create must have run, because reader is used here without a null check. A negative texID
        /// skips binding a texture, and the back camera is always the one opened.
        /// </summary>
        public void Start(int texID)
        {
            if (texID >= 0)
            {
                reader.SetTextureObject(texID);
            }

            reader.OpenCamera(false);
        }


        public void Stop()
		{
			// The shared camera texture is refreshed even when no reader exists.
			if (reader != null) {
				reader.CloseCamera ();
				reader.ClearTextureObject ();
			}

			DeviceTextureManager.RefreshCameraTexture ();
		}

		/// <summary>
		/// This also depends on CameraSwitchIsReady, so a just-opened camera reads as not ready
		/// until its texture's ready count passes 1.
		/// </summary>
		public bool IsReady()
		{
			if (reader != null)
				return reader.IsActive && CameraSwitchIsReady();
			return false;
		}

		public bool HasTorch()
		{
			// This reports a torch for every device without asking the camera.
			return true;
		}

		public bool IsTorchOn()
		{
			if (reader != null && reader.Camera != null) {
				return reader.Camera.GetParameters().FlashMode == "torch" || reader.Camera.GetParameters().FlashMode == "on";
			}
			return false;
		}

		public void Torch(bool torchOn)
		{
			if (reader != null)
				reader.Torch(torchOn);
		}

        public void SetTextureObject(Texture cameraTexture)
        {
            if (reader != null)
                reader.SetTextureObject (cameraTexture.mId);
        }

        public void SizeChanged(Rectangle bounds)
		{
			if (reader != null) {
				reader.UpdateCamera ();
			}
		}

		public void SwitchCamera(bool frontFacing)
		{
			if (reader != null)
				reader.OpenCamera(frontFacing);
		}

		public bool CheckUpdateTexture(int id) {
			return SurfaceTextureManager.CheckUpdateTexture(id);
		}

		public void GetTextureMatrix(int id, float[] matrix) {
			SurfaceTextureManager.GetTexture(id).GetTransformMatrix(matrix);
		}

		public bool CameraSwitchIsReady ()
		{
			if (reader != null && reader.mCameraTexture != null)
				return reader.mCameraTexture.ReadyCount () > 1;
			return false;
		}

		/// <summary>
		/// This returns null if SetUVs has not run; back-facing uses one set for both preview and
		/// video.
		/// </summary>
		public Vector2[] GetUVArray(bool frontFacing, bool video)
		{
			if (frontFacing) {
				if (video)
					return frontVideoUVs;
				else
					return frontCameraUVs;
			} else {
				return backUVs;
			}
		}

		/// <summary>
		/// One codec writer is made lazily and reused while it exists. The result of Open is
		/// returned, or an empty string when Create has not run.
		/// </summary>
		public string StartRecord(string filename)
		{
			if (reader != null) {
                if (cwriter == null)
                    cwriter = new CameraCodecWriter ();
                return cwriter.Open (reader.Camera, reader.mCameraTexture, filename);
            }
			return String.Empty;
		}

		public void RenderCamera(SceneGraphObject cameraObject, Matrix4 perspectiveMatrix)
		{
            if (cwriter != null)
                cwriter.RenderSurface(cameraObject, perspectiveMatrix);
		}

		public int StopRecord()
		{
            // cwriter is cleared first so that IsRecording turns false and RenderCamera stops
            // feeding frames before the writer is finished and closed. If both writers exist, the
            // codec writer's size replaces the other. The method returns 0 when nothing was
            // recording.
            CameraCodecWriter tempCwriter = cwriter;
            cwriter = null;
            int filesize = 0;
			if (writer != null) {
				filesize = writer.Close ();
				writer.Release ();
				writer = null;
			}
            if (tempCwriter != null)
            {
                tempCwriter.FinishRender();
                filesize = tempCwriter.Close();
            }

			return filesize;
		}

		public bool IsRecording()
		{
			return cwriter != null;
		}
	}
}
