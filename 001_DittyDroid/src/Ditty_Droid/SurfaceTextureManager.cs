using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Opengl;
using Android.Util;
using Evvitec.Video;

namespace Ditty_Droid
{
	//http://stackoverflow.com/questions/16869410/on-frame-available-listener-with-opengl-textures
	/// <summary>
	/// Surface texture manager.  Keeps a dictionary of all active textures.  When a texture update
	/// occurs an event callback automatically adds to an update queue to be processed later.
	/// This works because we are not concerned with synchornization of frames, rather
	/// a pipeline of experation of unused frames in lieu of using the mediacodec timestamp
	/// which  would lose frames on blended quickly decoded video with a timeline event sync write.
	/// </summary>
	public static class SurfaceTextureManager
	{
		/// <summary>
		/// structure to hold all the surface textures constructed
		/// </summary>
		private static System.Collections.Generic.Dictionary<int, SurfaceTextureGL> textureDictionary;
		private static object dictionaryLock;

		static SurfaceTextureManager()
		{
			dictionaryLock = new object ();
			// Create the dictionary at startup
			textureDictionary = new System.Collections.Generic.Dictionary<int, SurfaceTextureGL>();
		}

		/// <summary>
		/// Adds a new textureID event object referenced by texture id
		/// </summary>
		/// <param name="textureID">Texture identifier.</param>
		public static void AddTexture(int textureID, SurfaceTextureGL texture)
		{
			// Monitor locks are reentrant, so the nested lock inside TryGetTexture does not
			// deadlock. An existing entry for the id is replaced.
			lock (dictionaryLock) {
				if ( TryGetTexture(textureID) == null)
					textureDictionary.Add(textureID, texture);
				else
					textureDictionary[textureID] = texture;
			}
		}

		/// <summary>
		/// Removes the texture from the synamic dictionary
		/// </summary>
		/// <param name="textureID">Texture identifier.</param>
		public static void RemoveTexture(int textureID)
		{
			lock (dictionaryLock) {
				textureDictionary.Remove (textureID);
			}
		}
		public static void RemoveTexture(int textureID, SurfaceTextureGL texture)
		{
			lock (dictionaryLock) {
				SurfaceTextureGL val = TryGetTexture (textureID);
				// Removes only when this exact instance is registered, so a stale texture cannot
				// unregister a newer one under the same id.
				if (val != null && object.ReferenceEquals(val, texture))
					textureDictionary.Remove (textureID);
			}
		}

		/// <summary>
		/// Gets the texture registered under the texture id
		/// </summary>
		/// <returns>The texture.</returns>
		/// <param name="textureID">Texture identifier.</param>
		public static SurfaceTextureGL GetTexture(int textureID)
		{
			SurfaceTextureGL val;
			lock (dictionaryLock) {
				// Throws KeyNotFoundException for an unregistered id; TryGetTexture returns null
				// instead.
				val = textureDictionary [textureID];
			}


			return val;
		}
		/// <summary>
		/// Gets the texture registered under the texture id if there is one
		/// </summary>
		/// <returns>The texture, or <c>null</c> if none is registered.</returns>
		/// <param name="textureID">Texture identifier.</param>
		private static SurfaceTextureGL TryGetTexture(int textureID)
		{
			SurfaceTextureGL current = null;
			lock (dictionaryLock) {
				if (textureDictionary.ContainsKey(textureID))
					current = textureDictionary [textureID];
			}
		
			return current;
		}

		public static bool CheckUpdateTexture(int textureID)
		{
			SurfaceTextureGL texture = TryGetTexture (textureID);
			if (texture != null)
				return	texture.TryUpdateTexture ();

			return false;
		   
		}

	}
	/// <summary>
	/// Surface texture gl handler that increments update count for
	/// the device to handle syncromously updating the mTexture from
	/// the specific events as they occur
	/// </summary>
	public class SurfaceTextureGL : SurfaceTexture, SurfaceTexture.IOnFrameAvailableListener
	{
		int id;
		int  updateCount;
		int  readyCount;
		int  removeCount;
		bool newFrame;
		System.Diagnostics.Stopwatch frameTimer;
		long lastCount;
		readonly object countLock = new object ();

		public SurfaceTextureGL(int id) : base (id)
		{
			this.id = id;
			updateCount = 0;
			// Registered before the listener is set, so lookups by id can find it once frames
			// arrive.
			SurfaceTextureManager.AddTexture (id, this);
			SetOnFrameAvailableListener (this);
			this.readyCount = 0;
			this.removeCount = 0;
			this.frameTimer = new System.Diagnostics.Stopwatch ();
			this.frameTimer.Start ();
		}

		public int ReadyCount()
		{
			return this.readyCount;
		} 
		public int RemoveCount()
		{
			return this.removeCount;
		} 

		/// <summary>
		/// Tries the update the texture.
		/// </summary>
		/// <returns><c>true</c>, if update texture was tryed, <c>false</c> otherwise.</returns>
		public bool TryUpdateTexture()
		{
			// Each call latches at most one queued frame. Frames counted before ClearUpdates(true)
			// drain removeCount instead of readyCount: with updateCount 3, ClearUpdates(true) sets
			// removeCount 3, the next three calls only decrement it, and the fourth raises
			// readyCount to 1.
			lock (countLock) {
			if (this.updateCount > 0) {
				try {
					this.UpdateTexImage ();
					newFrame = true;
				} catch (System.Exception) {
				}

				// The pending count drops even when UpdateTexImage throws, so a failed latch is
				// not retried and NewFrame stays as it was.
				this.updateCount--;

				if (this.removeCount > 0)
					this.removeCount--;
				else
					this.readyCount++;

				return true;
			}

			return false;
			}
		}

		/// <summary>
		/// Clears the updates.
		/// </summary>
		/// <param name="wait">If set to <c>true</c> wait.</param>
		public void ClearUpdates(bool wait = false)
		{
			lock (countLock) {
			// With wait, queued frames are still latched later but not counted as ready; without
			// it they are dropped. readyCount restarts at zero either way.
			if (wait)
				this.removeCount = this.updateCount;
			else
				this.updateCount = 0;

			this.readyCount = 0;
			}

			System.Console.WriteLine ("Clearing texture " + removeCount + " " + updateCount);
		}

		/// <summary>
		/// Handles the frame available event - callback when frame is updated
		/// </summary>
		/// <param name="surfaceTexture">Surface texture.</param>
		public void OnFrameAvailable(SurfaceTexture surfaceTexture)
		{
			// Update the surface in the open video player; callback when buffer flips
			lock (countLock) {
				this.updateCount++;
			}
			lastCount = this.frameTimer.ElapsedMilliseconds;
		}
			
		public int Id {
			get { return id; }
		}

		public bool NewFrame{
			get {
				// Reading clears the flag, so each latched frame reports true once.
				bool r = newFrame;
				newFrame = false;
				return r;
			}
		}
	}
}
