/*
 * Plays one local audio source at a time through a single Android MediaPlayer and keeps an
 * attached video view in step with it. Most methods take playerLock and report exceptions to the
 * crash log instead of throwing. Play either resumes the same paused source or stops and releases
 * the old player, then prepares a new one on a worker thread, starts it and polls its position
 * once a second for the video view. Callbacks registered through AddFinishPlayCallBack are raised
 * when a track completes and also whenever Stop releases a player. SaveFile writes raw bytes to a
 * fixed file and returns its path.
 */
using Android.Media;
using System;
using System.IO;
using System.Diagnostics;
using System.Threading.Tasks;
using Android.Content.Res;
using Java.Lang;
using static Ditty.Common.Locator;
using Java.IO;

namespace Ditty_Droid
{
	public class MediaController : Ditty.IMediaController
	{
		/// <summary>
		/// Null means nothing is loaded; IsReady reports exactly that.
		/// </summary>
		private MediaPlayer audioPlayer;
		/// <summary>
		/// Path of the current source. Play compares it to decide between resuming and restarting,
		/// and Stop deletes this file.
		/// </summary>
		private string audioFile;
		private Stopwatch watch;
        private readonly string folderLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
        /// <summary>
        /// C# locks are re-entrant, so Play can call Continue or Stop while already holding this
        /// lock.
        /// </summary>
        private object playerLock;       
        private const string startupFile = "Audio/Click.mp3";
		/// <summary>
		/// Either 0.6 or 0 when muted; applied to each new player in Play.
		/// </summary>
		private float localVolume;
		/// <summary>
		/// Track length in seconds. It is zeroed at the start of each Play and set once prepare
		/// finishes.
		/// </summary>
		private float duration;
        private EventHandler endPlayEvent;
        /// <summary>
        /// Set by the player's Error event. Once true, completion no longer raises the finish
        /// callbacks, and nothing shown resets it.
        /// </summary>
        private bool error;

		public MediaController()
		{
			this.audioPlayer = null;
			this.watch = new Stopwatch();
			this.playerLock = new object();
			this.localVolume = 0.6f;
		}

		/// <summary>
		/// Prepares a throwaway MediaPlayer on the bundled click asset and releases it at once;
		/// nothing is played or kept.
		/// </summary>
		public void Init()
		{
			var player = new MediaPlayer();

			AssetFileDescriptor afd = Android.App.Application.Context.Assets.OpenFd(startupFile);
			if (afd != null)
			{
				player.SetDataSource(afd.FileDescriptor, afd.StartOffset, afd.Length);
				player.Prepare();
				// Reset then Release frees the player's native resources.
				player.Reset();
				player.Release();
				player = null;
			}
            else
            {
                System.Console.WriteLine("Init file does not exist:Audio/Click.mp3");
            }
		}

        public void Pause()
		{
            try
            {
                lock (playerLock)
                {
                    if (audioPlayer != null)
                    {
                        if (audioPlayer.IsPlaying)
                            audioPlayer.Pause();
                        // OnPause(true) is reported whenever a player exists, even if it was not
                        // playing.
                        Ditty.Common.DittyManager.Instance.OnPause(true);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
            }
		}

		public void Continue()
		{
            try
            {
                lock (playerLock)
                {
                    // Only a loaded, non-playing player is started, so a repeated Continue does
                    // not notify twice.
                    if (audioPlayer != null && !audioPlayer.IsPlaying)
                    {
                        audioPlayer.Start();
                        Ditty.Common.DittyManager.Instance.OnPause(false);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
            }
		}

		public void Stop()
		{
            try
            {
                lock (playerLock)
                {
                    if (audioPlayer != null)
                    {
                        // A released MediaPlayer cannot be reused, so the field is nulled right
                        // after.
                        audioPlayer.Stop();
                        audioPlayer.Reset();
                        audioPlayer.Release();
                        audioPlayer = null;
                        // The source file is removed from disk together with the player.
                        if (System.IO.File.Exists(audioFile))
                            System.IO.File.Delete(audioFile);
                        // Stopping counts as finishing for the registered callbacks, which run
                        // while playerLock is held.
                        if (endPlayEvent != null)
                            endPlayEvent(this, EventArgs.Empty);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
            }
		}

        public void Rewind()
        {
            try
            {
                lock (playerLock)
                {
                    if (audioPlayer != null)
                    {
                        try
                        {
                            // IllegalStateException is caught here so the outer catch only sees
                            // other failures.
                            audioPlayer.SeekTo(0);
                        }
                        catch (Java.Lang.IllegalStateException ex)
                        {
                            Ditty.Common.Locator.CrashLogService.Report(ex);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
            }
        }

        public void Seek(double time)
        {
            try
            {
                lock (playerLock)
                {
                    if (audioPlayer != null)
                    {
                        try
                        {
                            // Seconds become whole milliseconds, clamped to [0, Duration]. For
                            // example, 12.3456 gives 12345, −2 gives 0, and 999 on a 180000ms
                            // track gives 180000.
                            time = (int)(time * 1000.0);
                            if (time < 0.0)
                                time = 0.0;
                            else if (time > audioPlayer.Duration)
                                time = audioPlayer.Duration;
                            audioPlayer.SeekTo((int)time);
                        }
                        catch (IllegalStateException ex)
                        {
                            Ditty.Common.Locator.CrashLogService.Report(ex);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
            }
        }

        /// <summary>
        /// Returns false both when nothing is loaded and when the query throws.
        /// </summary>
        public bool IsPlaying()
        {
            try
            {
                lock (playerLock)
                {
                    if (audioPlayer != null)
                        return audioPlayer.IsPlaying;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
                return false;
            }
        }

        public bool IsReady()
        {
            try
            {
                lock (playerLock)
                {
                    return audioPlayer != null;
                }
            }
            catch (System.Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
                return false;
            }
        }

		public void ChangeMute(bool muted)
		{
            try
            {
                lock (playerLock)
                {
                    // Unmuting always restores the fixed 0.6, not any earlier level.
                    localVolume = muted ? 0.0f : 0.6f;
                    if (audioPlayer != null)
                        audioPlayer.SetVolume(localVolume, localVolume);
                }
            }
            catch (System.Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
            }
		}

        /// <summary>
        /// Starts a new Java thread, raises it to urgent-audio priority and calls Play without
        /// awaiting it.
        /// </summary>
        public void PlayThreaded(Ditty.LocalAudioRequest audioRequest)
        {
            new Java.Lang.Thread(new Java.Lang.Runnable(() =>
            {
                var id = Android.OS.Process.MyTid();
                var priority = Android.OS.Process.GetThreadPriority(id);
                System.Console.WriteLine("####### Starting audio thread " + id + " that had priority " + priority);

                Android.OS.Process.SetThreadPriority(Android.OS.ThreadPriority.UrgentAudio);
                Play(audioRequest);
            })).Start();
        }

        public async Task Play(Ditty.LocalAudioRequest audioRequest)
		{
			this.duration = 0.0f;

            // The comparison is made before taking the lock.
            var sameAudioFile = audioRequest.Src == this.audioFile;

            // Limit access to this block in case of race conditions
			lock (playerLock) 
			{
                // The resume path needs the same source, a live player and a paused state. Asking
                // for the source that is already playing goes through Stop and restarts it from
                // scratch.
                if (sameAudioFile && audioPlayer != null && !audioPlayer.IsPlaying)
                {
                    // continue playing
                    Continue();

                    SyncWebView(audioPlayer, audioRequest);

                    // Clears any load-completed action left over from an earlier Play.
                    audioRequest.syncableVideoView.SetOnLoadCompletedAction(null);

                    return;
                }
                else
                {
                    // If a player existed, Stop also raises the finish callbacks before the new
                    // track starts.
                    Stop();
                }
			}

            // Updated only after Stop, so Stop deletes the previous file and not the new one.
            this.audioFile = audioRequest.Src;

            try
            {
                var player = new MediaPlayer();

                player.SetDataSource(this.audioFile);
                 
                // Prepare blocks until the source is ready, so it runs on a thread-pool thread.
                await System.Threading.Tasks.Task.Run(()=> 
                    player.Prepare());               

                // Milliseconds become seconds, e.g. 183500 gives 183.5.
                this.duration = player.Duration / 1000.0f;

                player.Start();

                bool seekingComplete = false;
                player.SeekComplete += (sender, e) =>
                {
                    seekingComplete = true;
                };

                player.SetVolume(localVolume, localVolume);

                // Without looping, the player is rewound and paused so it stays loaded at the
                // start; both calls take playerLock.
                player.Completion += (sender, e) =>
                {
                    if (!audioRequest.mLoop)
                    {
                        this.Rewind();
                        this.Pause();
                    }
                    if (!this.error && endPlayEvent != null)
                        endPlayEvent(sender, System.EventArgs.Empty);
                };
                player.Error += (sender, e) =>
                {
                    this.error = true;
                };

                // The new player is assigned without holding playerLock.
                audioPlayer = player;

                // If a video view is attached but not loaded yet, starting and syncing wait until
                // its load completes.
                if (audioRequest.syncableVideoView?.IsReady() == false)
                {
                    audioRequest.syncableVideoView.SetOnLoadCompletedAction(() =>
                    {
                        player.Start();

                        this.SyncWebView(player, audioRequest);
                    });
                }
                else
                {
                    this.SyncWebView(player, audioRequest);
                }
            }
            catch(System.Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
            }
		}

		/// <summary>
		/// A null callback is ignored, both here and on removal.
		/// </summary>
		public void AddFinishPlayCallBack(EventHandler callBack)
		{
            if(callBack != null)
                endPlayEvent += callBack;
		}

        public void RemoveFinishPlayCallBack(EventHandler callBack)
        {
            if (callBack != null)
                endPlayEvent -= callBack;
        }

		/// <summary>
		/// Returns the played fraction, e.g. 45000/180000 = 0.25. It is 0 with no player or a
		/// non-positive duration, and it reads without playerLock.
		/// </summary>
		public float GetSongProgress()
		{
			if (audioPlayer != null)
			{				
				var duration = audioPlayer.Duration;
				if (duration > 0)
				{
                    var val = (float)audioPlayer.CurrentPosition / duration;
					return val;
				}
			}
			return 0.0f;
		}

		public float GetSongDuration()
		{
            // Seconds from the last Play; 0 until its prepare step has finished.
            return this.duration;
		}

        /// <summary>
        /// While the player reports playing, sends its position in seconds to the video view about
        /// once a second. The loop ends when playback stops, and only Play starts it again.
        /// Exceptions are only written to the console.
        /// </summary>
        private async void SyncWebView(MediaPlayer mediaPlayer, Ditty.LocalAudioRequest localAudioRequest)
        {
            double currentPosition;

            try
            {
                while (mediaPlayer != null && mediaPlayer.IsPlaying)
				{
					currentPosition = mediaPlayer.CurrentPosition;					
                    localAudioRequest.syncableVideoView.SyncVideoTime(currentPosition / 1000.0);
					await System.Threading.Tasks.Task.Delay(1000);
				}
            }
            catch(System.Exception ex)
            {
                System.Console.WriteLine("SyncWebView stopped " + ex.Message);
            }
        }

        public string SaveFile(byte[] audioBuffer)
        {
            // The fixed file name means each call replaces the previous file.
            var path = System.IO.Path.Combine(folderLocation,"ditty.mp4");

            if (System.IO.File.Exists(path))
                System.IO.File.Delete(path);
            
            var os = new FileOutputStream(path);
            os.Write(audioBuffer);
            os.Flush();
            os.Close();

            return path;
        }

        /// <summary>
        /// Returns milliseconds as a double, whereas Seek takes seconds; dividing the int position
        /// by 1.0 converts it to a double.
        /// </summary>
        public double GetCurrentTime()
        {
            if (audioPlayer != null)
                return (double)(audioPlayer.CurrentPosition / 1.0);
            return 0.0;
        }
	}
}
