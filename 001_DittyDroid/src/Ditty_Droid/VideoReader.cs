/*
 * Plays the video track of a file onto an OpenGL-backed surface texture and paces the frames
 * against a timeline clock, or the wall clock if there is no timeline. Open sets up a
 * MediaExtractor on the video track and a MediaCodec decoder that renders into that surface. Play
 * then runs DecodeToSurface, which feeds samples in, renders decoded frames, and waits until each
 * frame's presentation time is due. Pause, Seek, Sync, ChangeDuration and Stop only set volatile
 * flags, and the decode loop picks them up between frames. When the loop ends, Close releases the
 * codec and the extractor and parks the texture in mOldTexture, which SetupTexture removes before
 * it makes a fresh texture.
 */
using System;
using System.IO;

using Android.Media;
using Android.Views;
using Android.Graphics;
using TweenEngine;
using Android.OS;
using Java.Nio;
using System.Threading.Tasks;
using System.Diagnostics;
using Android.Runtime;
using Evvitec.Video;

namespace Ditty_Droid
{
	public class VideoReader
	{

		volatile MediaExtractor videoExtract;
		int videoTrackIndex = 0, audioTrackIndex = 0;
		volatile MediaCodec decoder;
		/// <summary>
		/// Caller threads write these flags and the decode loop reads them; volatile lets the loop
		/// see the new values without a lock.
		/// </summary>
		volatile bool pausePlayer = false, reseek = false, resync = false, resize = false, forceStop = false;

		int textureID;
		public SurfaceTextureGL mTexture;
		public SurfaceTextureGL mOldTexture;
		Surface mSurface;
		Timeline timeline;
		bool looping;
		/// <summary>
		/// playStartUS is where the clip starts in the file, in µs. playerStartInCurrentTime is a
		/// timeline time in ms taken by AsyncOpenAndPlay, and -1 means no time was taken.
		/// </summary>
		long playStartUS = 0, playerStartInCurrentTime = -1;
		bool startingPlay = false;
		readonly object asyncPlayLock = new object();
		string playingVideoFile;
		long durationUS;
		long clipLengthUS;
		bool eof = false;
		/// <summary>
		/// This is the clock time in ms at which file position 0 would be shown; a frame with time
		/// P is released once the clock passes this value plus P/1000.
		/// </summary>
		long beginPosInCurrentTimeMS;
		long targetStartPresentationTimeUS = 0;
		long currentPresentationTimeUS;

		/// <summary>
		/// DoSeek copies preciseSeek here; while it is true, frames before the target time are
		/// decoded but not drawn.
		/// </summary>
		bool skipFramesForSeek = false;
		int newSeekPosMS;
		bool preciseSeek;
		int newDurationMS;

		public VideoReader (int openglTexture)
        {
			textureID = openglTexture;

			mTexture = new SurfaceTextureGL(textureID);
			// The decoder is configured with this Surface, so decoded frames go straight into the
			// GL texture.
			mSurface = new Surface(mTexture);

			timeline = null;
			looping = false;
			pausePlayer = false;
			reseek = false;
			resync = false;
			resize = false;
			forceStop = false;
        }

		public void Open (string videoFile, Timeline tline = null, int startMS = 0)
        {
			timeline = tline;
			playStartUS = startMS * 1000;

			OpenExtractor (videoFile, playStartUS);
			OpenDecoder ();
				
		}

		/// <summary>
		/// Does nothing unless Close has nulled mTexture. It then removes the parked old texture
		/// and builds a new one under the next video texture ID.
		/// </summary>
		public void SetupTexture()
        {
			if (mTexture == null)
			{
				ClearTextureObject(ref mOldTexture);
				textureID = DeviceTextureManager.NextVideoTextureID;
				mTexture = new SurfaceTextureGL(textureID);
				mSurface = new Surface(mTexture);
			}
		}

		public void Play (bool loop = false, int durationMS = 0)
        {
			// Either object is null when Open failed; Close releases whatever does exist.
			if (videoExtract == null || decoder == null) {
				Close();
				return;
			}
			looping = loop;

			DecodeToSurface (durationMS);	
        }


		public void AsyncOpenAndPlay (string videoFile, Timeline tline = null, bool loop = false, int startMS = 0, int durationMS = 0)
		{
			// Taken before the worker thread starts, and DecodeToSurface anchors to it, so the
			// time spent opening the file counts as already played.
			if (tline != null)
				playerStartInCurrentTime = (long)(tline.GetCurrentTime() * 1000);

			bool startP;
			// The lock makes the test and set of startingPlay atomic, so a second call made while
			// a start is in progress returns without doing anything.
			lock (asyncPlayLock) {
				startP = startingPlay;
				startingPlay = true;
			}
			if (startP)
				return;
			forceStop = false;

			Console.WriteLine ("#^#^#^#^# Starting to play video " + videoFile);

			SetupTexture();

			// DecodeToSurface is async void, so Play returns at its first await that does not
			// finish at once; startingPlay is cleared then, and from that point IsPlaying relies
			// on decoder and videoExtract.
			new Java.Lang.Thread(new Java.Lang.Runnable(() => {
					Open (videoFile, tline, startMS);
					Play (loop, durationMS);
					startingPlay = false;
			})).Start();
		}

		public void Pause(bool pause)
        {
			pausePlayer = pause;
		}

		/// <summary>
		/// Only records the request; the decode loop applies it through CheckForUpdates and DoSeek.
		/// </summary>
		public void Seek (int seekPosMS, bool precise = true)
        {
			newSeekPosMS = seekPosMS;
			preciseSeek = precise;
			reseek = true;
		}

		/// <summary>
		/// The loop then seeks to playStartUS plus CurrentTime, with frames drawn right away rather
		/// than skipped.
		/// </summary>
		public void Sync()
		{
			resync = true;
			preciseSeek = false;
		}

		/// <summary>
		/// The decode loop reads this value live for its clip-length checks and its loop restarts,
		/// and DoSync reads it too.
		/// </summary>
		public void ChangeStartPos (int startPosMS)
		{
			playStartUS = startPosMS * 1000;
		}

		public void ChangeDuration (int durationMS)
        {
			newDurationMS = durationMS;
			resize = true;
        }

		/// <summary>
		/// Clearing the pause lets the wait loop see forceStop. With wait set, this polls every 10
		/// ms until DecodeToSurface clears forceStop after Close, or until nothing is playing.
		/// </summary>
		public async Task Stop (bool wait = false)
        {

			if (IsPlaying) {
				forceStop = true;
				pausePlayer = false;
			}
			if (wait) {
				while (IsPlaying && forceStop)
					await Task.Delay (10);
			}

		}

		/// <summary>
		/// Unregisters the texture under its Id and nulls the caller's field through ref.
		/// </summary>
		void ClearTextureObject(ref SurfaceTextureGL texture)
		{
			if (texture != null)
			{
				SurfaceTextureManager.RemoveTexture(texture.Id, texture);
				texture = null;
			}
		}

		public void ClearTextureObject ()
		{
			ClearTextureObject(ref mTexture);
		}

		public void OpenExtractor (string videoFile, long startUS)
		{
			playingVideoFile = videoFile;

			try {
				var file = new Java.IO.File(videoFile);
				var inputFile = new Java.IO.FileInputStream(videoFile);
				videoExtract = new MediaExtractor();

				try {
					videoExtract.SetDataSource(inputFile.FD, 0, file.Length());
				} catch (System.Exception ex) {
                    Console.WriteLine(ex.Message + System.Environment.NewLine + ex.StackTrace);

				}
				Console.WriteLine("Video found tracks " + videoExtract.TrackCount);
				// The last video track found is the one used; only that track is ever selected.
				for (int i = 0; i < videoExtract.TrackCount; i++) {
					if (videoExtract.GetTrackFormat(i).GetString(MediaFormat.KeyMime).StartsWith("video/")) {
						videoTrackIndex = i;
					} else {
						audioTrackIndex = i;
					}
				}

				MediaFormat format = null;
				try {
					format = videoExtract.GetTrackFormat(videoTrackIndex);
				} catch (System.Exception ex) {
					Console.WriteLine(ex.Message + System.Environment.NewLine + ex.StackTrace);

				}

				
				if (format != null) {
					videoExtract.SelectTrack(videoTrackIndex);
					// A nonzero start seeks to the sync frame at or before it, so decoding can
					// reach the start; the decode loop deals with the earlier frames.
					videoExtract.SeekTo(startUS, startUS > 0 ? MediaExtractorSeekTo.PreviousSync : MediaExtractorSeekTo.ClosestSync);
				}


			} catch (System.Exception ex) {
                // A null extractor makes OpenDecoder set the decoder to null and makes Play close.
                Console.WriteLine(ex.Message + System.Environment.NewLine + ex.StackTrace);

                videoExtract = null;
			}
		}

		public void OpenDecoder ()
        {

			if (videoExtract == null) {
				decoder = null;
				return;
			}

			try {
				MediaFormat format = videoExtract.GetTrackFormat(videoTrackIndex);
				string mime = format.GetString(MediaFormat.KeyMime);

				decoder = MediaCodec.CreateDecoderByType(mime);
				decoder.Configure(format, mSurface, null, 0);
				decoder.Start();

			}
			catch (System.Exception ex) {
                Console.WriteLine(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }

		}


		/// <summary>
		/// Each pass queues at most one sample and takes at most one output buffer, each with a 100
		/// µs timeout. The pass then applies any pending requests and decides whether to stop, loop
		/// or go on.
		/// </summary>
		public async void DecodeToSurface (int durationMS)
        {
			bool firstFrame = true;
			ByteBuffer[] inputBuffers = null;
            // Before Lollipop the input buffers are fetched once as an array; later versions ask
            // for each buffer by index.
            if ((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.Lollipop)
            {
				try {
					inputBuffers = decoder.GetInputBuffers();
				} catch (Exception ex) {
					System.Console.WriteLine ("Error: " + ex.Message);
					decoder.Stop();
					decoder.Release();
					return;
				}
            }

			targetStartPresentationTimeUS = playStartUS;
			// Example: a clock of 5000 ms with a 2000 ms start gives 3000, so the frame at 2.5 s
			// is held until the clock passes 5500.
			beginPosInCurrentTimeMS = CurrentTime() - targetStartPresentationTimeUS / 1000;
			durationUS = durationMS * 1000;
			clipLengthUS = 0;
			if (playerStartInCurrentTime >= 0) {
				beginPosInCurrentTimeMS = playerStartInCurrentTime - targetStartPresentationTimeUS / 1000;
				playerStartInCurrentTime = -1;
			}
			var info = new MediaCodec.BufferInfo();
			bool isInput = false;
			eof = false;
			while (!isInput) {
				if (!eof) {
					int inputBufferId = -1;
					try {
						inputBufferId = decoder.DequeueInputBuffer(100);

					} catch (System.Exception ex) {
						System.Console.WriteLine ("DequeueInputBuffer Error: " + ex.Message);

					}
					if (inputBufferId >= 0) {

						ByteBuffer inputBuffer;
                        if ((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.Lollipop)
                        {
							inputBuffer = inputBuffers[inputBufferId];
						}
						else
						{
							inputBuffer = decoder.GetInputBuffer(inputBufferId);
						}
						var sampleSize = videoExtract.ReadSampleData(inputBuffer, 0);

						var isAdvance = !eof;
						long presentationTimeUs = 0;

						// A negative size means the extractor is out of samples; an empty buffer
						// is then queued with the end-of-stream flag.
						if (sampleSize < 0) {
							eof = true;
							isAdvance = false;
							sampleSize = 0;
						} else {
							// Example: start 2 s, duration 3 s, sample at 5.1 s gives a clip
							// length of 3.1 s, so this sample is queued as the last one.
							var clipLength = videoExtract.SampleTime - playStartUS;
							if (durationUS > 0 && durationUS < clipLength) {
								System.Console.WriteLine ("Stopping video read " + videoExtract.SampleTime + " " + playStartUS + " and duration " + durationUS);
								eof = true;
							}
							presentationTimeUs = videoExtract.SampleTime;
							// Keeps the longest span reached; the end-of-stream branch compares it
							// with durationUS.
							clipLengthUS = Math.Max (clipLength, clipLengthUS);
						}
              

						try {
							int flags = eof ? (int)MediaCodecBufferFlags.EndOfStream : 0;

							decoder.QueueInputBuffer(inputBufferId, 0, sampleSize, presentationTimeUs, (MediaCodecBufferFlags) flags);
						} catch (System.Exception ex) {
							System.Console.WriteLine ("QueueInputBuffer Error: " + ex.Message);
						}

						if (isAdvance) {
							videoExtract.Advance();
						}
					}
				}

				int decoderStatus = -1;
				try {
					decoderStatus = decoder.DequeueOutputBuffer(info, 100);

				} catch (System.Exception ex) {
					System.Console.WriteLine ("DequeueOutputBuffer Error: " + ex.Message);
				}
				if (decoderStatus >= 0) {

					bool doRender = true;
					currentPresentationTimeUS = info.PresentationTimeUs;

					// A frame earlier than the target either comes from a precise seek and is
					// dropped, or it comes from a PreviousSync seek and the clock is re-anchored
					// so that this frame is on time.
					if (currentPresentationTimeUS < targetStartPresentationTimeUS) {
						if (skipFramesForSeek) {
							doRender = false;
						} else {
							UpdatePlayerValuesToSeek(currentPresentationTimeUS);
						}
						System.Console.WriteLine ("Skipping output frame " + skipFramesForSeek);
					}

					decoder.ReleaseOutputBuffer(decoderStatus, doRender);

					// Holds while paused or while the frame is not yet due. The first drawn frame
					// is not held, and stop, seek and sync requests break out at once.
					while (pausePlayer || (!firstFrame && currentPresentationTimeUS / 1000 >= CurrentTime () - beginPosInCurrentTimeMS)) {
						if (forceStop || reseek || resync)
							break;
						try {
							await Task.Delay(10);

						} catch (System.Exception ex) {
							System.Console.WriteLine ("Error: " + ex.Message);
							break;
						}
					}

					// firstFrame stays true until a frame is actually drawn; frames dropped during
					// a seek do not count.
					firstFrame = firstFrame && !doRender;

					if ((info.Flags & MediaCodecBufferFlags.EndOfStream) != 0) {
						isInput = true;
						System.Console.WriteLine ("Hit EOF");
					}
				} else if (decoderStatus == (int)MediaCodec.InfoOutputBuffersChanged) {
				} else if (decoderStatus == (int)MediaCodec.InfoOutputFormatChanged) {
					System.Console.WriteLine ("Output format has changed to " + decoder.OutputFormat);
				}

				// An applied request clears isInput, so an end-of-stream reached together with a
				// seek does not end playback.
				var doUpdate = this.CheckForUpdates ();
				if (doUpdate) {
					isInput = false;
				}

				if (isInput) {
					System.Console.WriteLine ("Got to Done");
					App.Locator.VideoService.EndOfVideo(looping);
					// With no looping, a duration longer than the clip replays it and reduces
					// durationUS; for example, 10 s over a 4 s clip plays 4 s, 4 s and then 2 s.
					if (looping || (durationUS > clipLengthUS)) {
						videoExtract.SeekTo (playStartUS, MediaExtractorSeekTo.PreviousSync);
						decoder.Flush ();
						eof = isInput = false;

						UpdatePlayerValuesToSeek (playStartUS);
						System.Console.WriteLine ("Looping to " + (playStartUS / 1000));
						if (!looping && durationUS > 0)
							durationUS -= clipLengthUS;
					}
				} else if (forceStop && !firstFrame) {
					isInput = true;
				}
			}
			Close ();
			System.Console.WriteLine ("### Done Playing video " + playingVideoFile);
			// Clearing forceStop here is what Stop(wait) waits for.
			forceStop = false;

		}


		/// <summary>
		/// Applies the requests in this order: resize, seek, sync. It returns true if any were
		/// applied.
		/// </summary>
		bool CheckForUpdates ()
		{
			bool wasUpdated = false;
			if (resize) {
				DoChangeDuration ();
				resize = false;
				wasUpdated = true;
				System.Console.WriteLine("Resize");
			}
			if (reseek) {
				DoSeek();
				eof = false;
				reseek = false;
				wasUpdated = true;
				System.Console.WriteLine("Reseek");

			}
			if (resync) {
				DoSync();
				eof = false;
				resync = false;
				wasUpdated = true;
                System.Console.WriteLine("Resync");
            }

			return wasUpdated;
		}

		void DoSeek ()
		{
			long seekPosUS = newSeekPosMS * 1000;
			skipFramesForSeek = preciseSeek;
			UpdatePlayerValuesToSeek (seekPosUS);
			System.Console.WriteLine ("****** Seeking to " + newSeekPosMS + " with time " + CurrentTime());

			// Flushing drops samples and frames already queued from the old position.
			videoExtract.SeekTo(seekPosUS, seekPosUS > 0 ? MediaExtractorSeekTo.PreviousSync : MediaExtractorSeekTo.ClosestSync);
			if (decoder != null)
				decoder.Flush();
		}

		void UpdatePlayerValuesToSeek(long seekPosUS)
        {
			targetStartPresentationTimeUS = seekPosUS;
			beginPosInCurrentTimeMS = CurrentTime() - targetStartPresentationTimeUS / 1000;
		}

		void DoSync ()
		{
			// The clock value counts as milliseconds elapsed in the clip, and the clip offset is
			// added to give a file position.
			newSeekPosMS = (int)CurrentTime() + (int)(playStartUS / 1000);
			DoSeek();
		}


		void DoChangeDuration ()
		{
			durationUS = newDurationMS * 1000;
		}

		void Close ()
		{
			// The texture is parked rather than removed; SetupTexture removes it before the next
			// play.
			if (mTexture != null)
			{
				mOldTexture = mTexture;
				mTexture = null;
			}
			if (decoder != null) {
				try {
					decoder.Stop();
				} catch (System.Exception ex) {
					System.Console.WriteLine ("Decoder stop error: " + ex.Message);
				}

				decoder.Release();
			}
			if (videoExtract != null)
				videoExtract.Release();

			decoder = null;
			videoExtract = null;

		}

		/// <summary>
		/// Gives milliseconds: the timeline value times 1000, or else the wall clock.
		/// </summary>
		long CurrentTime ()
		{
			if (timeline != null)
				return (long)(timeline.GetCurrentTime () * 1000);
			return Java.Lang.JavaSystem.CurrentTimeMillis ();
		}

		/// <summary>
		/// True from a pending AsyncOpenAndPlay until Close nulls both the codec and the extractor.
		/// </summary>
		public bool IsPlaying {
			get {
				return decoder != null || videoExtract != null || startingPlay;
			}
		}

	}
}
