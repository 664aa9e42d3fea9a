// Stand-in for Android.Media's codecs, muxer, players and metadata. An encoder with an input surface
// takes a frame for each EGL swap on that surface (see Opengl.cs) and hands out, in order, its
// output format (INFO_OUTPUT_FORMAT_CHANGED), its codec config, one small buffer per frame, and after SignalEndOfInputStream an end-of-stream buffer; a decoder
// decodes each sample queued (while fewer than 4 frames wait) into a frame, which it renders on its output surface when
// released so (the surface's SurfaceTexture hears of it); the decoders running are counted. The muxer writes its file: an MP4 "ftyp" box,
// a "stnd" box with the video's size and duration, and an "mdat" box with the samples written.
// MediaMetadataRetriever reads that "stnd" box back (other files: no metadata). MediaPlayer plays
// nothing: it prepares at once and, once started, completes on the UI loop after its duration (0 when unknown).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Android.Runtime;
using Android.Views;
using Java.Nio;

namespace Android.Media
{
	public enum MediaCodecInfoState { TryAgainLater = -1, OutputFormatChanged = -2, OutputBuffersChanged = -3 }

	public enum MediaCodecCapabilities { Formatsurface = 0x7f000789, Formatyuv420planar = 19, Formatyuv420semiplanar = 21 }

	public enum MediaCodecProfileType { Avcprofilebaseline = 1, Avcprofilemain = 2, Avcprofileextended = 4, Avcprofilehigh = 8 }

	public enum MediaCodecProfileLevel
	{
		Avclevel1 = 1, Avclevel1b = 2, Avclevel11 = 4, Avclevel12 = 8, Avclevel13 = 16, Avclevel2 = 32, Avclevel21 = 64, Avclevel22 = 128,
		Avclevel3 = 256, Avclevel31 = 512, Avclevel32 = 1024, Avclevel4 = 2048, Avclevel41 = 4096, Avclevel42 = 8192, Avclevel5 = 16384, Avclevel51 = 32768,
	}

	public sealed partial class MediaCodec : Java.Lang.Object
	{
		public const int InfoTryAgainLater = -1;
		public const int InfoOutputFormatChanged = -2;
		public const int InfoOutputBuffersChanged = -3;
		public const int BufferFlagEndOfStream = 4;

		readonly bool encoder;
		readonly Queue<(int size, long timeUs, MediaCodecBufferFlags flags)> output = new Queue<(int, long, MediaCodecBufferFlags)> ();
		readonly ByteBuffer [] buffers = Enumerable.Range (0, 4).Select (_ => ByteBuffer.Allocate (64)).ToArray ();
		int nextBuffer;
		bool started, ended, formatTold;
		Surface inputSurface, outputSurface;
		int nextInput;

		// The decoders started and not yet stopped.
		static int decoding;
		internal static int Decoding => Volatile.Read (ref decoding);

		MediaCodec (bool encoder) { this.encoder = encoder; }

		/// <summary>
		/// The MIME type is ignored, so any string gives a working encoder, whereas Android throws
		/// when no codec handles the type.
		/// </summary>
		public static MediaCodec CreateEncoderByType (string type) => new MediaCodec (true);
		public static MediaCodec CreateDecoderByType (string type) => new MediaCodec (false);
		/// <summary>
		/// Whether the codec encodes depends only on the name containing "encoder", whereas Android
		/// looks the name up and throws for an unknown one.
		/// </summary>
		public static MediaCodec CreateByCodecName (string name) => new MediaCodec (name.Contains ("encoder"));
		public MediaCodecInfo CodecInfo { get; } = new MediaCodecInfo ();
		public MediaFormat OutputFormat { get; private set; } = new MediaFormat ();
		public MediaFormat InputFormat => OutputFormat;
		public string Name => encoder ? "OMX.standin.avc.encoder" : "OMX.standin.avc.decoder";

		/// <summary>
		/// The crypto and flags arguments are ignored: whether the codec encodes was fixed when it
		/// was created, and a null format becomes an empty one.
		/// </summary>
		public void Configure (MediaFormat format, Surface surface, MediaCrypto crypto, MediaCodecConfigFlags flags) { OutputFormat = format ?? new MediaFormat (); outputSurface = surface; }
		/// <summary>
		/// This stub allows it in any state, whereas Android allows it only after Configure and
		/// before Start.
		/// </summary>
		public Surface CreateInputSurface () => inputSurface = new Surface { Codec = this };

		public void Start ()
		{
			if (!encoder && !started)
				Interlocked.Increment (ref decoding);
			started = true;
			if (encoder)
				lock (output)
					output.Enqueue ((8, 0, MediaCodecBufferFlags.CodecConfig));
		}

		/// <summary>
		/// The codec stays configured, so Start may follow without Configure, whereas in Android
		/// Stop returns the codec to its uninitialized state.
		/// </summary>
		public void Stop () { if (!encoder && started) Interlocked.Decrement (ref decoding); started = false; lock (output) output.Clear (); }
		/// <summary>
		/// The codec stays usable after Release here, whereas Android rejects any later call.
		/// </summary>
		public void Release () { Stop (); if (inputSurface != null) inputSurface.Codec = null; }
		public void Flush () { lock (output) output.Clear (); }
		public void Reset () => Stop ();

		// A frame drawn on the input surface.
		internal void QueueFrame (long timeUs)
		{
			if (started && !ended)
				lock (output)
					output.Enqueue ((16, timeUs, MediaCodecBufferFlags.KeyFrame));
		}

		public void SignalEndOfInputStream ()
		{
			if (ended)
				return;
			ended = true;
			lock (output)
				output.Enqueue ((0, output.Count > 0 ? output.Last ().timeUs : 0, MediaCodecBufferFlags.EndOfStream));
		}

		public ByteBuffer [] GetInputBuffers () => buffers;
		public ByteBuffer [] GetOutputBuffers () => buffers;
		public ByteBuffer GetInputBuffer (int index) => buffers [index];
		public ByteBuffer GetOutputBuffer (int index) => buffers [index];
		/// <summary>
		/// The timeout is never waited on: an encoder always gets TryAgainLater, and a decoder gets
		/// an index only while fewer than four outputs wait.
		/// </summary>
		public int DequeueInputBuffer (long timeoutUs)
		{
			lock (output)
				return started && !encoder && output.Count < buffers.Length ? nextInput++ % buffers.Length : InfoTryAgainLater;
		}

		// A decoder decodes each sample into a frame; an encoder here takes its frames from its input surface.
		public void QueueInputBuffer (int index, int offset, int size, long presentationTimeUs, MediaCodecBufferFlags flags)
		{
			if (!encoder || (flags & MediaCodecBufferFlags.EndOfStream) != 0)
				lock (output)
					output.Enqueue ((encoder ? 0 : size, presentationTimeUs, flags));
		}

		public int DequeueOutputBuffer (BufferInfo info, long timeoutUs)
		{
			(int size, long timeUs, MediaCodecBufferFlags flags) next;
			lock (output) {
				if (!started || output.Count == 0)
					return InfoTryAgainLater;
				// an encoder first tells its output format (what a muxer's track is made of)
				if (encoder && !formatTold) {
					formatTold = true;
					return InfoOutputFormatChanged;
				}
				next = output.Dequeue ();
			}
			// The four buffers are handed out in turn whether or not they were released, whereas
			// in Android a dequeued buffer stays with the caller until ReleaseOutputBuffer.
			var index = nextBuffer;
			nextBuffer = (nextBuffer + 1) % buffers.Length;
			var buffer = buffers [index];
			buffer.Clear ();
			for (int i = 0; i < next.size; i++)
				buffer.Data [i] = (byte) (next.flags == MediaCodecBufferFlags.CodecConfig ? 0x67 : 0x65 + i);
			info.Set (0, next.size, next.timeUs, next.flags);
			return index;
		}

		public void ReleaseOutputBuffer (int index, bool render) { if (render) outputSurface?.Texture?.FrameAvailable (); }
		/// <summary>
		/// This overload renders nothing, whereas Android renders the buffer to the output surface
		/// at that time.
		/// </summary>
		public void ReleaseOutputBuffer (int index, long renderTimestampNs) { }

		public sealed partial class BufferInfo : Java.Lang.Object
		{
			public BufferInfo () { }
			public int Offset { get; set; }
			public int Size { get; set; }
			public long PresentationTimeUs { get; set; }
			public MediaCodecBufferFlags Flags { get; set; }
			public void Set (int newOffset, int newSize, long newTimeUs, MediaCodecBufferFlags newFlags) { Offset = newOffset; Size = newSize; PresentationTimeUs = newTimeUs; Flags = newFlags; }
		}

		public partial class CodecException : Java.Lang.IllegalStateException
		{
			public CodecException (string message) : base (message) { }
		}
	}

	// Writes an MP4-shaped file: ftyp, a "stnd" box (JSON: width, height, durationMs, rotation, tracks) and mdat.
	public sealed partial class MediaMuxer : Java.Lang.Object
	{
		readonly string path;
		readonly List<MediaFormat> formats = new List<MediaFormat> ();
		readonly MemoryStream samples = new MemoryStream ();
		long lastTimeUs;
		int rotation;
		bool started, stopped;

		public MediaMuxer (string path, MuxerOutputType format)
		{
			this.path = path;
			File.WriteAllBytes (path, new byte [0]);
		}

		public int AddTrack (MediaFormat format)
		{
			if (started)
				throw new Java.Lang.IllegalStateException ("Muxer is not initialized.");
			formats.Add (format);
			return formats.Count - 1;
		}

		/// <summary>
		/// Any number is taken, whereas Android accepts only 0, 90, 180 or 270, and only before
		/// Start.
		/// </summary>
		public void SetOrientationHint (int degrees) { rotation = degrees; }
		public void Start () { started = true; }

		public void WriteSampleData (int trackIndex, ByteBuffer byteBuf, MediaCodec.BufferInfo bufferInfo)
		{
			if (!started || stopped)
				throw new Java.Lang.IllegalStateException ("Can't write, muxer is not started");
			if (trackIndex < 0 || trackIndex >= formats.Count)
				throw new Java.Lang.IllegalArgumentException ("trackIndex is invalid");
			if ((bufferInfo.Flags & MediaCodecBufferFlags.CodecConfig) != 0 || bufferInfo.Size <= 0)
				return;
			lock (samples)
				samples.Write (byteBuf.Data, bufferInfo.Offset, Math.Min (bufferInfo.Size, byteBuf.Data.Length - bufferInfo.Offset));
			lastTimeUs = Math.Max (lastTimeUs, bufferInfo.PresentationTimeUs);
		}

		/// <summary>
		/// A "stnd" box of JSON is written where Android writes a moov box, so only this stub's
		/// readers find the size and duration.
		/// </summary>
		public void Stop ()
		{
			if (!started || stopped)
				throw new Java.Lang.IllegalStateException ("Can't stop, muxer is not started");
			stopped = true;
			var video = formats.FirstOrDefault (f => f.GetString (MediaFormat.KeyMime)?.StartsWith ("video/") == true) ?? formats.FirstOrDefault ();
			int Int (string key) => video != null && video.ContainsKey (key) ? video.GetInteger (key) : 0;
			var info = "{\"width\":" + Int (MediaFormat.KeyWidth) + ",\"height\":" + Int (MediaFormat.KeyHeight) + ",\"durationMs\":" + lastTimeUs / 1000 + ",\"rotation\":" + rotation + ",\"tracks\":" + formats.Count + "}";
			using (var f = File.Create (path)) {
				Box (f, "ftyp", Encoding.ASCII.GetBytes ("isom\0\0\u0002\0isomiso2avc1mp41"));
				Box (f, "stnd", Encoding.UTF8.GetBytes (info));
				lock (samples)
					Box (f, "mdat", samples.ToArray ());
			}
		}

		public void Release () { }

		static void Box (System.IO.Stream s, string type, byte [] body)
		{
			var size = body.Length + 8;
			s.Write (new [] { (byte) (size >> 24), (byte) (size >> 16), (byte) (size >> 8), (byte) size });
			s.Write (Encoding.ASCII.GetBytes (type));
			s.Write (body);
		}

		// The "stnd" box of a file the muxer wrote, or null.
		internal static Dictionary<string, string> ReadInfo (string path)
		{
			try {
				using (var f = File.OpenRead (path)) {
					var head = new byte [8];
					while (f.Read (head, 0, 8) == 8) {
						var size = (head [0] << 24) | (head [1] << 16) | (head [2] << 8) | head [3];
						var type = Encoding.ASCII.GetString (head, 4, 4);
						if (size < 8)
							return null;
						if (type == "stnd") {
							var body = new byte [size - 8];
							f.Read (body, 0, body.Length);
							return System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, System.Text.Json.JsonElement>> (body).ToDictionary (p => p.Key, p => p.Value.ToString ());
						}
						f.Seek (size - 8, SeekOrigin.Current);
					}
				}
			} catch (IOException) { } catch (UnauthorizedAccessException) { } catch (System.Text.Json.JsonException) { }
			return null;
		}
	}

	public enum MetadataKey
	{
		CdTrackNumber = 0, Album = 1, Artist = 2, Author = 3, Composer = 4, Date = 5, Genre = 6, Title = 7, Year = 8, Duration = 9,
		NumTracks = 10, Writer = 11, Mimetype = 12, Albumartist = 13, DiscNumber = 14, Compilation = 15, HasAudio = 16, HasVideo = 17,
		VideoWidth = 18, VideoHeight = 19, Bitrate = 20, Location = 23, VideoRotation = 24, CaptureFramerate = 25,
	}

	public enum Option { PreviousSync = 0, NextSync = 1, ClosestSync = 2, Closest = 3 }

	// Reads what the stand-in's muxer recorded about a video; other files have no metadata (null).
	public partial class MediaMetadataRetriever : Java.Lang.Object
	{
		Dictionary<string, string> info;
		public MediaMetadataRetriever () { }

		/// <summary>
		/// A file that can't be read or has no "stnd" box gives empty metadata here, whereas
		/// Android throws IllegalArgumentException.
		/// </summary>
		public void SetDataSource (string path) => info = MediaMuxer.ReadInfo (Android.Net.Uri.Parse (path).Scheme == "file" ? Android.Net.Uri.Parse (path).Path : path) ?? new Dictionary<string, string> ();
		public void SetDataSource (string uri, IDictionary<string, string> headers) => info = new Dictionary<string, string> ();
		public void SetDataSource (Java.IO.FileDescriptor fd) => info = fd.Path != null ? MediaMuxer.ReadInfo (fd.Path) ?? new Dictionary<string, string> () : new Dictionary<string, string> ();
		public void SetDataSource (Java.IO.FileDescriptor fd, long offset, long length) => SetDataSource (fd);
		public void SetDataSource (Android.Content.Context context, Android.Net.Uri uri) => SetDataSource (context.ContentResolver.PathOf (uri));

		/// <summary>
		/// Only the keys below get answers; every other key gives null, even for a file this stub's
		/// muxer wrote.
		/// </summary>
		public string ExtractMetadata (MetadataKey keyCode)
		{
			if (info == null)
				throw new Java.Lang.IllegalStateException ("No data source");
			string Get (string k) => info.TryGetValue (k, out var v) ? v : null;
			return keyCode switch {
				MetadataKey.Duration => Get ("durationMs"),
				MetadataKey.VideoWidth => Get ("width"),
				MetadataKey.VideoHeight => Get ("height"),
				MetadataKey.VideoRotation => Get ("rotation"),
				MetadataKey.HasVideo => info.Count > 0 ? "yes" : null,
				MetadataKey.Mimetype => info.Count > 0 ? "video/mp4" : null,
				_ => null,
			};
		}

		// A frame: a blank bitmap of the video's size.
		public Android.Graphics.Bitmap GetFrameAtTime (long timeUs, Option option)
		{
			// The time and option are ignored and the bitmap is blank, whereas Android decodes a
			// frame of the video.
			var w = int.TryParse (ExtractMetadata (MetadataKey.VideoWidth), out var x) ? x : 0;
			var h = int.TryParse (ExtractMetadata (MetadataKey.VideoHeight), out var y) ? y : 0;
			return w > 0 && h > 0 ? Android.Graphics.Bitmap.CreateBitmap (w, h, Android.Graphics.Bitmap.Config.Argb8888) : null;
		}

		public Android.Graphics.Bitmap GetFrameAtTime (long timeUs) => GetFrameAtTime (timeUs, Option.ClosestSync);
		public Android.Graphics.Bitmap GetFrameAtTime () => GetFrameAtTime (0, Option.ClosestSync);
		public void Release () { }
	}

	public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }

	public partial class AudioManager : Java.Lang.Object
	{
		internal AudioManager () { }
		/// <summary>
		/// The volumes, ringer mode and music state are fixed values, not the device's.
		/// </summary>
		public int GetStreamVolume (Stream streamType) => 10;
		public int GetStreamMaxVolume (Stream streamType) => 15;
		public RingerMode RingerMode => RingerMode.Normal;
		public bool MusicActive => false;
	}

	public enum RingerMode { Silent = 0, Vibrate = 1, Normal = 2 }

	[Flags] public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4, All = 7 }

	public partial class RingtoneManager : Java.Lang.Object
	{
		public static Android.Net.Uri GetDefaultUri (RingtoneType type) => Android.Net.Uri.Parse ("content://settings/system/" + type.ToString ().ToLowerInvariant () + "_sound");
	}

	public enum MediaError { Unknown = 1, ServerDied = 100 }
	public enum MediaInfo { Unknown = 1, VideoRenderingStart = 3, VideoTrackLagging = 700, BufferingStart = 701, BufferingEnd = 702, BadInterleaving = 800, NotSeekable = 801, MetadataUpdate = 802, UnsupportedSubtitle = 901, SubtitleTimedOut = 902 }

	// Plays nothing: prepares at once, and once started completes after its duration.
	public partial class MediaPlayer : Java.Lang.Object
	{
		enum State { Idle, Initialized, Prepared, Started, Paused, Completed }
		State state;
		int position;

		public MediaPlayer () { }

		public event EventHandler Prepared;
		public event EventHandler Completion;
		public event EventHandler SeekComplete;
		/// <summary>
		/// Error, Info and BufferingUpdate are never raised here, so their listeners never run.
		/// </summary>
		public event EventHandler<ErrorEventArgs> Error;
		public event EventHandler<InfoEventArgs> Info;
		public event EventHandler<BufferingUpdateEventArgs> BufferingUpdate;

		public bool IsPlaying => state == State.Started;
		public bool Looping { get; set; }
		public int Duration { get; private set; }
		/// <summary>
		/// The position does not advance during play: only SeekTo, Stop, Reset and completion
		/// change it, and completion sets it to Duration.
		/// </summary>
		public int CurrentPosition => position;
		public int VideoWidth { get; private set; }
		public int VideoHeight { get; private set; }
		internal float Volume { get; private set; } = 1;
		internal string DataSource { get; private set; }

		void SetSource (string path)
		{
			DataSource = path;
			var info = path == null ? null : MediaMuxer.ReadInfo (path);
			Duration = info != null && int.TryParse (info.GetValueOrDefault ("durationMs"), out var d) ? d : 0;
			VideoWidth = info != null && int.TryParse (info.GetValueOrDefault ("width"), out var w) ? w : 0;
			VideoHeight = info != null && int.TryParse (info.GetValueOrDefault ("height"), out var h) ? h : 0;
			state = State.Initialized;
		}

		public void SetDataSource (string path) => SetSource (Android.Net.Uri.Parse (path).Scheme == "file" ? Android.Net.Uri.Parse (path).Path : path);
		public void SetDataSource (Java.IO.FileDescriptor fd) => SetSource (fd.Path);
		public void SetDataSource (Java.IO.FileDescriptor fd, long offset, long length) => SetSource (fd.Path);
		public void SetDataSource (Android.Content.Context context, Android.Net.Uri uri) => SetSource (uri.Scheme == "file" || uri.Scheme == null ? uri.Path : uri.ToString ());
		public void SetDataSource (Android.Content.Res.AssetFileDescriptor afd) => SetSource (afd.FileDescriptor.Path);
		/// <summary>
		/// Surface, display, stream type and screen-on settings are ignored, and SetVolume keeps
		/// only the left volume.
		/// </summary>
		public void SetSurface (Surface surface) { }
		public void SetDisplay (ISurfaceHolder sh) { }
		public void SetAudioStreamType (Stream streamtype) { }
		public void SetVolume (float leftVolume, float rightVolume) { Volume = leftVolume; }
		public void SetScreenOnWhilePlaying (bool screenOn) { }

		public void Prepare ()
		{
			if (state != State.Initialized && state != State.Prepared)
				throw new Java.Lang.IllegalStateException ("prepare called in state " + state);
			state = State.Prepared;
			Android.OS.Looper.MainLooper.Post (() => Prepared?.Invoke (this, EventArgs.Empty), 0);
		}

		public void PrepareAsync () => Prepare ();

		public void Start ()
		{
			// Android starts only a prepared player, whereas here a player that only has a data
			// source starts too.
			if (state == State.Idle)
				throw new Java.Lang.IllegalStateException ("start called in state Idle");
			if (state == State.Started)
				return;
			state = State.Started;
			var started = this.startCount = startCount + 1;
			Android.OS.Looper.MainLooper.Post (() => {
				if (state != State.Started || startCount != started)
					return;
				if (Looping)
					return;
				position = Duration;
				state = State.Completed;
				Completion?.Invoke (this, EventArgs.Empty);
			}, Math.Max (0, Duration - position));
		}

		int startCount;
		public void Pause () { if (state == State.Started) state = State.Paused; }
		/// <summary>
		/// Android moves the player to a stopped state that needs Prepare before Start; here the
		/// player counts as prepared again.
		/// </summary>
		public void Stop () { state = State.Prepared; position = 0; }
		public void Reset () { state = State.Idle; position = 0; DataSource = null; }
		/// <summary>
		/// The player stays usable after Release, as after Reset, whereas Android rejects any later
		/// call.
		/// </summary>
		public void Release () => Reset ();

		public void SeekTo (int msec)
		{
			position = Math.Max (0, Math.Min (msec, Duration));
			Android.OS.Looper.MainLooper.Post (() => SeekComplete?.Invoke (this, EventArgs.Empty), 0);
		}

		public void SetOnPreparedListener (IOnPreparedListener listener) { if (listener != null) Prepared += (s, e) => listener.OnPrepared (this); }
		public void SetOnCompletionListener (IOnCompletionListener listener) { if (listener != null) Completion += (s, e) => listener.OnCompletion (this); }
		public void SetOnErrorListener (IOnErrorListener listener) { if (listener != null) Error += (s, e) => e.Handled = listener.OnError (this, e.What, e.Extra); }
		public void SetOnInfoListener (IOnInfoListener listener) { if (listener != null) Info += (s, e) => e.Handled = listener.OnInfo (this, e.What, e.Extra); }
		public void SetOnBufferingUpdateListener (IOnBufferingUpdateListener listener) { if (listener != null) BufferingUpdate += (s, e) => listener.OnBufferingUpdate (this, e.Percent); }
		public void SetOnSeekCompleteListener (IOnSeekCompleteListener listener) { if (listener != null) SeekComplete += (s, e) => listener.OnSeekComplete (this); }

		public partial interface IOnPreparedListener : IJavaObject { void OnPrepared (MediaPlayer mp); }
		public partial interface IOnCompletionListener : IJavaObject { void OnCompletion (MediaPlayer mp); }
		public partial interface IOnErrorListener : IJavaObject { bool OnError (MediaPlayer mp, MediaError what, int extra); }
		public partial interface IOnInfoListener : IJavaObject { bool OnInfo (MediaPlayer mp, MediaInfo what, int extra); }
		public partial interface IOnBufferingUpdateListener : IJavaObject { void OnBufferingUpdate (MediaPlayer mp, int percent); }
		public partial interface IOnSeekCompleteListener : IJavaObject { void OnSeekComplete (MediaPlayer mp); }

		public partial class ErrorEventArgs : EventArgs
		{
			public ErrorEventArgs (bool handled, MediaPlayer mp, MediaError what, int extra) { Handled = handled; Mp = mp; What = what; Extra = extra; }
			public bool Handled { get; set; }
			public MediaPlayer Mp { get; }
			public MediaError What { get; }
			public int Extra { get; }
		}

		public partial class InfoEventArgs : EventArgs
		{
			public InfoEventArgs (bool handled, MediaPlayer mp, MediaInfo what, int extra) { Handled = handled; Mp = mp; What = what; Extra = extra; }
			public bool Handled { get; set; }
			public MediaPlayer Mp { get; }
			public MediaInfo What { get; }
			public int Extra { get; }
		}

		public partial class BufferingUpdateEventArgs : EventArgs
		{
			public BufferingUpdateEventArgs (MediaPlayer mp, int percent) { Mp = mp; Percent = percent; }
			public MediaPlayer Mp { get; }
			public int Percent { get; }
		}
	}
}

namespace Android.Views
{
	public partial class Surface
	{
		internal Android.Media.MediaCodec Codec { get; set; }
		internal Android.Graphics.SurfaceTexture Texture { get; }
		internal void QueueFrame (long timeUs) => Codec?.QueueFrame (timeUs);
	}
}
