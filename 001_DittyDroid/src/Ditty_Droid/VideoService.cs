using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Android.Hardware;
using Android.Media;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Util;
using Java.IO;
using Java.Nio;
using Java.Lang;
using Java.Lang.Reflect;
using Java.Util;
using Math = Java.Lang.Math;
using Evvitec.Video;
using TweenEngine;

namespace Ditty_Droid
{
	public class VideoService : IVideoService
	{
		private VideoReader      videoReader;
		private VideoWriter      videoWriter;
		private VideoBlender     blender;
		public  volatile bool    isStoping;

		public VideoService()
		{

		}

		public event EventHandler<bool> VideoEndEvent;

		public string GetGifPath()
		{
			return GetVideoPath() + "/GIF/";
		}

		public string GetVideoPath()
		{
			File dir = Android.App.Application.Context.GetExternalFilesDir (null);
			if (dir == null)
				dir = Android.App.Application.Context.FilesDir;

			return dir.AbsolutePath;
		}

		// Open a video file for playback
		public void Play(string videoFilePath, Timeline timeline, bool loop = false, int durationMS = 0)
		{
			DoPlay(videoFilePath, timeline, loop, 0, durationMS);
		}

		/// <summary>
		/// Do the play on a thread
		/// </summary>
		/// <param name="videoFilePath">Video file path.</param>
		/// <param name="timeline">Timeline.</param>
		private void DoPlay(string videoFilePath, Timeline timeline, bool loop = false, int startMS = 0, int durationMS = 0)
		{
			if (videoReader == null)
				videoReader = new VideoReader (DeviceTextureManager.VideoTextureID);

			if (videoReader.IsPlaying) {
				Console.WriteLine ("*** Error: Already playing a video file");
				return;
			}

			videoReader.AsyncOpenAndPlay(videoFilePath, timeline, loop, startMS, durationMS);
		}

		// Start playing at the beginning for the specified duration
		public void Play(string videoFilePath, Timeline timeline, int durationMS)
		{
			DoPlay(videoFilePath, timeline, false, 0, durationMS);
		}

		/// <summary>
		/// Play at a specific location for an optional duration
		/// </summary>
		/// <param name="startMS">Start M.</param>
		/// <param name="durationMS">Duration M.</param>
		public void PlayAt(string videoFilePath, Timeline timeline, int startMS, int durationMS = 0, bool loop = false)
		{
			DoPlay(videoFilePath, timeline, loop, startMS, durationMS);
		}
				
		// Pause playing
		public void Pause(bool pause)
		{
			if (IsPlaying ())
				videoReader.Pause (pause);
		}

		// Seek to a location in the video
		public void Seek(int seekPosMS, bool precise = true)
		{
			if (IsPlaying ())
				videoReader.Seek (seekPosMS, precise);
		}

		/// <summary>
		/// Syncs to timeline.
		/// </summary>
		public void SyncToTimeline()
		{
			if (IsPlaying ())
				videoReader.Sync ();
		}

		/// <summary>
		/// Change start position
		/// </summary>
		/// <param name="startPosMS">Start position M.</param>
		public void ChangeStartPos(int startPosMS)
		{
			if (IsPlaying ())
				videoReader.ChangeStartPos (startPosMS);
		}

		public void ChangeDuration(int durationMS)
		{
			if (IsPlaying ())
				videoReader.ChangeDuration (durationMS);
		}

		// check if it is actually playing
		public bool IsPlaying()
		{
			if (videoReader != null)
				return videoReader.IsPlaying;
			return false;
		}

		public bool PlayIsReady()
		{
			if (videoReader != null) {
				if (videoReader.mTexture != null) {
					return videoReader.mTexture.ReadyCount () > 0;
				} else if (!IsPlaying () && videoReader.mOldTexture != null) {
					return videoReader.mOldTexture.ReadyCount () > 0;
				}
			}

			return false;
		}

		public bool FlipIsReady()
		{
			if (videoReader != null) {
				if (videoReader.mTexture != null) {
					return videoReader.mTexture.ReadyCount () > 0 && videoReader.mTexture.ReadyCount () < 5;
				} else if (!IsPlaying () && videoReader.mOldTexture != null) {
					return videoReader.mOldTexture.ReadyCount () > 0 && videoReader.mOldTexture.ReadyCount () < 5;
				}
			}

			return false;
		}

		public async Task<bool>Stop(bool wait = false)
		{
			if (videoReader != null && !isStoping) {
				isStoping = true;
				await videoReader.Stop (wait);
				isStoping = false;
			}

			return !isStoping;
		}

		/// <summary>
		/// Event that we are at the end of the video looping is true and false if end of play
		/// </summary>
		/// <param name="looping">EventArgs.e.</param>
		public void EndOfVideo(bool looping)
		{
			if (this.VideoEndEvent != null)
				VideoEndEvent (this, looping);
		}

		/// <summary>
		/// Releases the player, waiting for last frame to flush
		/// </summary>
		public void ClosePlayer()
		{
			if (videoReader != null) {
				videoReader.Stop (false);
				videoReader.ClearTextureObject();
				videoReader = null;
			}

			DeviceTextureManager.RefreshVideoTexture ();
		}

		public int GetVideoDuration(string filePath)
		{
			VideoInfo info = GetVideoInfo (filePath);
			return info.duration;
		}

		/// <summary>
		/// Gets the video information
		/// </summary>
		/// <returns>The video information.</returns>
		/// <param name="videoFilePath">Video file path.</param>
		public VideoInfo GetVideoInfo(string videoFilePath)
		{
			VideoInfo videoInfo = new VideoInfo ();

			FileInputStream inputFile;
			try {
				inputFile = new FileInputStream (videoFilePath);
			} catch {
				return videoInfo;
			}

			MediaMetadataRetriever metaRetriever = new MediaMetadataRetriever ();
			metaRetriever.SetDataSource (inputFile.FD);

			string s_rotation = metaRetriever.ExtractMetadata (MetadataKey.VideoRotation);
			string s_width = metaRetriever.ExtractMetadata (MetadataKey.VideoWidth);
			string s_height = metaRetriever.ExtractMetadata (MetadataKey.VideoHeight);
			string s_duration = metaRetriever.ExtractMetadata (MetadataKey.Duration);

			try {
				videoInfo.width = int.Parse (s_width);
				videoInfo.height = int.Parse (s_height);
				videoInfo.duration = int.Parse(s_duration);
				videoInfo.rotation = int.Parse (s_rotation);
			} catch (System.Exception ex) {
				System.Console.WriteLine ("Media parse error: " + ex.Message);
			}

			System.Console.WriteLine ("Got orientation " + videoInfo.rotation);

			metaRetriever.Release ();
			metaRetriever = null;

			inputFile.Close();

			return videoInfo;
		}

		public string OpenForWrite(string filename, string audioFilePath, bool highCompress)
		{
			if (videoWriter == null) {
				videoWriter = new VideoWriter ();
				return videoWriter.Open (filename, audioFilePath);
			}

			return string.Empty;
		}

		/// <summary>
		/// Closes the write.
		/// </summary>
		public void CloseWrite(bool cancel = false)
		{
			if (videoWriter != null) {

				videoWriter.Close (false);
				videoWriter = null;
			}
		}

		/// <summary>
		/// Binds the write surface.
		/// </summary>
		public void BindWriteSurface(bool firstpass = true)
		{
			if (videoWriter != null)
				videoWriter.BindSurface (firstpass);
		}

		/// <summary>
		/// Un-binds the write surface.
		/// </summary>
		public void UnbindWriteSurface(bool finalpass = true)
		{
			if (videoWriter != null)
				videoWriter.UnbindSurface (finalpass);
		}

		/// <summary>
		/// Swaps the write surface.
		/// </summary>
		public void SwapWriteSurface()
		{
			if (videoWriter != null)
				videoWriter.SwapSurface ();
		}

		public bool IsWriting()
		{
			return videoWriter != null;
		}

		/// <summary>
		/// Writes the watermark video.  Open one video and write to a new with blending.
		/// </summary>
		/// <param name="origVideoFile">Orig video file.</param>
		/// <param name="newVideoFile">New video file.</param>
		/// <param name="finished">Finished.</param>
		public void WriteWatermarkVideo(string origVideoFile, string newVideoFile, Action<bool> finished = null)
		{
			if (blender == null)
				blender = new VideoBlender ();

			blender.Open (origVideoFile, string.Empty, newVideoFile, finished);
		}

		/// <summary>
		/// Gets the device name.
		/// </summary>
		/// <returns>The device name.</returns>
		public string DeviceName()
		{
			return Build.Model;
		}

		public static string GetVideoFilePath(string videoName) 
		{
			string filepath = null;
			File dir = Android.App.Application.Context.GetExternalFilesDir (null);
			if (dir != null) {
				dir = new File (dir.AbsolutePath, "Ditty");
				dir.Mkdirs ();
				filepath = System.IO.Path.Combine (dir.AbsolutePath, videoName);
			}

			return filepath;
		}
	}
}
