// Stand-in for the members of Android.Media the app calls (EXIF, formats, extractor; the codecs, muxer,
// players and metadata are in Codecs.cs). An extractor reads a file the stand-in's muxer wrote (its "stnd" box)
// as one video track of a frame every 1/30 s up to its duration (other files: no tracks); EXIF tags answer their defaults.
using System;
using System.Collections.Generic;
using Android.Views;
using Java.Nio;

namespace Android.Media
{
	public enum Orientation
	{
		Normal = 1,
		FlipHorizontal = 2,
		Rotate180 = 3,
		FlipVertical = 4,
		Transpose = 5,
		Rotate90 = 6,
		Transverse = 7,
		Rotate270 = 8,
	}

	public partial class ExifInterface : Java.Lang.Object
	{
		public const string TagOrientation = "Orientation";
		public ExifInterface (string filename) { }
		/// <summary>
		/// The default is returned for every tag and file, whereas Android reads the tag from the
		/// file's EXIF data.
		/// </summary>
		public int GetAttributeInt (string tag, int defaultValue) => defaultValue;
	}

	public enum BitrateMode
	{
		Vbr = 1,
	}

	[Flags]
	public enum MediaCodecConfigFlags
	{
		None = 0,
		Encode = 1,
	}

	[Flags]
	public enum MediaCodecBufferFlags
	{
		None = 0,
		KeyFrame = 1,
		SyncFrame = 1,
		CodecConfig = 2,
		EndOfStream = 4,
		PartialFrame = 8,
	}

	public enum MuxerOutputType
	{
		Mpeg4 = 0,
	}

	public enum MediaExtractorSeekTo
	{
		PreviousSync = 0,
		NextSync = 1,
		ClosestSync = 2,
	}

	[Flags]
	public enum MediaExtractorSampleFlags
	{
		None = 0,
		Sync = 1,
		Encrypted = 2,
	}

	public sealed partial class MediaFormat : Java.Lang.Object
	{
		public const string MimetypeVideoAvc = "video/avc";
		public const string KeyBitRate = "bitrate";
		public const string KeyFrameRate = "frame-rate";
		public const string KeyCaptureRate = "capture-rate";
		public const string KeyColorFormat = "color-format";
		public const string KeyIFrameInterval = "i-frame-interval";
		public const string KeyBitrateMode = "bitrate-mode";

		readonly System.Collections.Generic.Dictionary<string, int> integers = new System.Collections.Generic.Dictionary<string, int> ();

		public const string KeyMime = "mime";
		public const string KeyWidth = "width";
		public const string KeyHeight = "height";
		public const string KeyDuration = "durationUs";
		public const string KeyRotation = "rotation-degrees";
		public const string KeySampleRate = "sample-rate";
		public const string KeyChannelCount = "channel-count";
		public const string KeyMaxInputSize = "max-input-size";
		public const string MimetypeAudioAac = "audio/mp4a-latm";

		readonly System.Collections.Generic.Dictionary<string, string> strings = new System.Collections.Generic.Dictionary<string, string> ();
		readonly System.Collections.Generic.Dictionary<string, long> longs = new System.Collections.Generic.Dictionary<string, long> ();

		public MediaFormat () { }
		public static MediaFormat CreateVideoFormat (string mime, int width, int height)
		{
			var f = new MediaFormat ();
			f.SetString (KeyMime, mime);
			f.SetInteger (KeyWidth, width);
			f.SetInteger (KeyHeight, height);
			return f;
		}
		public static MediaFormat CreateAudioFormat (string mime, int sampleRate, int channelCount)
		{
			var f = new MediaFormat ();
			f.SetString (KeyMime, mime);
			f.SetInteger (KeySampleRate, sampleRate);
			f.SetInteger (KeyChannelCount, channelCount);
			return f;
		}
		public void SetInteger (string name, int value) => integers [name] = value;
		public void SetString (string name, string value) => strings [name] = value;
		public void SetLong (string name, long value) => longs [name] = value;
		/// <summary>
		/// The float is stored as a truncated integer, so 29.97 reads back from GetInteger as 29.
		/// </summary>
		public void SetFloat (string name, float value) => integers [name] = (int) value;
		public int GetInteger (string name) => integers.TryGetValue (name, out var v) ? v : throw new Java.Lang.NullPointerException (name);
		public string GetString (string name) => strings.TryGetValue (name, out var v) ? v : null;
		public long GetLong (string name) => longs.TryGetValue (name, out var v) ? v : throw new Java.Lang.NullPointerException (name);
		public bool ContainsKey (string name) => integers.ContainsKey (name) || strings.ContainsKey (name) || longs.ContainsKey (name);
		public override string ToString () => "{" + string.Join (", ", System.Linq.Enumerable.Concat (System.Linq.Enumerable.Select (strings, p => p.Key + "=" + p.Value), System.Linq.Enumerable.Select (integers, p => p.Key + "=" + p.Value))) + "}";
	}

	public sealed partial class MediaCrypto : Java.Lang.Object
	{
		MediaCrypto () { }
	}

	public sealed partial class MediaCodecInfo : Java.Lang.Object
	{
		internal MediaCodecInfo () { }
		public CodecCapabilities GetCapabilitiesForType (string type) => new CodecCapabilities ();

		public string Name => "OMX.standin.avc.encoder";
		/// <summary>
		/// This always describes the stub's AVC encoder, even when the info belongs to a decoder.
		/// </summary>
		public bool IsEncoder => true;
		public string [] GetSupportedTypes () => new [] { MediaFormat.MimetypeVideoAvc };

		public sealed partial class CodecCapabilities : Java.Lang.Object
		{
			internal CodecCapabilities () { }
			public EncoderCapabilities EncoderCapabilities { get; } = new EncoderCapabilities ();
			public IList<CodecProfileLevel> ProfileLevels { get; } = new [] {
				new CodecProfileLevel { Profile = MediaCodecProfileType.Avcprofilebaseline, Level = MediaCodecProfileLevel.Avclevel41 },
				new CodecProfileLevel { Profile = MediaCodecProfileType.Avcprofilemain, Level = MediaCodecProfileLevel.Avclevel41 },
				new CodecProfileLevel { Profile = MediaCodecProfileType.Avcprofilehigh, Level = MediaCodecProfileLevel.Avclevel41 },
			};
			public int [] ColorFormats { get; } = { (int) MediaCodecCapabilities.Formatsurface };
		}

		public sealed partial class CodecProfileLevel : Java.Lang.Object
		{
			public CodecProfileLevel () { }
			public MediaCodecProfileType Profile { get; set; }
			public MediaCodecProfileLevel Level { get; set; }
		}

		public sealed partial class EncoderCapabilities : Java.Lang.Object
		{
			internal EncoderCapabilities () { }
			/// <summary>
			/// Every mode is reported as supported.
			/// </summary>
			public bool IsBitrateModeSupported (BitrateMode mode) => true;
		}
	}

	public sealed partial class MediaExtractor : Java.Lang.Object
	{
		const long FrameUs = 1000000 / 30;
		MediaFormat format;
		long durationUs, sampleUs = -1;
		public MediaExtractor () { }
		public int TrackCount => format == null ? 0 : 1;
		public long SampleTime => sampleUs;
		// The app assigns it to MediaCodec.BufferInfo.Flags, with and without a cast: so it is of that type here.
		public MediaCodecBufferFlags SampleFlags => MediaCodecBufferFlags.None;
		public void SetDataSource (Java.IO.FileDescriptor fd, long offset, long length) => SetDataSource (fd.Path);

		/// <summary>
		/// A file without this stub's "stnd" box leaves the extractor with no tracks, whereas
		/// Android throws an IOException.
		/// </summary>
		public void SetDataSource (string path)
		{
			var info = path == null ? null : MediaMuxer.ReadInfo (path);
			if (info == null)
				return;
			format = MediaFormat.CreateVideoFormat (MediaFormat.MimetypeVideoAvc, int.Parse (info ["width"]), int.Parse (info ["height"]));
			durationUs = long.Parse (info ["durationMs"]) * 1000;
			format.SetLong (MediaFormat.KeyDuration, durationUs);
		}

		public void SelectTrack (int index) { if (index >= TrackCount) throw new ArgumentOutOfRangeException (nameof (index)); sampleUs = 0; }
		public MediaFormat GetTrackFormat (int index) => index < TrackCount ? format : throw new ArgumentOutOfRangeException (nameof (index));
		// A seek lands on the frame at or before the time (at most the last frame).
		public void SeekTo (long timeUs, MediaExtractorSeekTo mode) { if (format != null) sampleUs = Math.Min (Math.Max (0, timeUs), durationUs) / FrameUs * FrameUs; }
		/// <summary>
		/// Nothing is copied into the buffer, and 16 bytes are reported for every sample.
		/// </summary>
		public int ReadSampleData (ByteBuffer byteBuf, int offset) => sampleUs < 0 ? -1 : 16;
		public bool Advance () { sampleUs = sampleUs < 0 || sampleUs + FrameUs > durationUs ? -1 : sampleUs + FrameUs; return sampleUs >= 0; }
		/// <summary>
		/// This is always -1, even while a sample is available, whereas Android gives that sample's
		/// track.
		/// </summary>
		public int SampleTrackIndex => -1;
		public void UnselectTrack (int index) { }
		/// <summary>
		/// These two overloads ignore their source and leave the extractor as it was.
		/// </summary>
		public void SetDataSource (Android.Content.Res.AssetFileDescriptor afd) { }
		public void SetDataSource (Java.IO.FileDescriptor fd) { }
		public void Release () { }
	}
}
