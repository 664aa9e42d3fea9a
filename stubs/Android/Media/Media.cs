// Stand-in for the members of Android.Media the app calls. There are no codecs here: an encoder
// accepts its input and never has output ready, an extractor finds no tracks, a muxer writes nothing,
// and EXIF tags answer their defaults.
using System;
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
		public int GetAttributeInt (string tag, int defaultValue) => defaultValue;
	}

	public enum BitrateMode
	{
		Vbr = 1,
	}

	[Flags]
	public enum MediaCodecConfigFlags
	{
		Encode = 1,
	}

	[Flags]
	public enum MediaCodecBufferFlags
	{
		CodecConfig = 2,
	}

	public enum MuxerOutputType
	{
		Mpeg4 = 0,
	}

	public enum MediaExtractorSeekTo
	{
		ClosestSync = 2,
	}

	[Flags]
	public enum MediaExtractorSampleFlags
	{
		None = 0,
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

		public MediaFormat () { }
		public static MediaFormat CreateVideoFormat (string mime, int width, int height) => new MediaFormat ();
		public void SetInteger (string name, int value) => integers [name] = value;
	}

	public sealed partial class MediaCrypto : Java.Lang.Object
	{
		MediaCrypto () { }
	}

	public sealed partial class MediaCodecInfo : Java.Lang.Object
	{
		internal MediaCodecInfo () { }
		public CodecCapabilities GetCapabilitiesForType (string type) => new CodecCapabilities ();

		public sealed partial class CodecCapabilities : Java.Lang.Object
		{
			internal CodecCapabilities () { }
			public EncoderCapabilities EncoderCapabilities { get; } = new EncoderCapabilities ();
		}

		public sealed partial class EncoderCapabilities : Java.Lang.Object
		{
			internal EncoderCapabilities () { }
			public bool IsBitrateModeSupported (BitrateMode mode) => true;
		}
	}

	public sealed partial class MediaCodec : Java.Lang.Object
	{
		const int InfoTryAgainLater = -1;

		MediaCodec () { }

		public static MediaCodec CreateEncoderByType (string type) => new MediaCodec ();
		public MediaCodecInfo CodecInfo { get; } = new MediaCodecInfo ();
		public MediaFormat OutputFormat { get; } = new MediaFormat ();

		public void Configure (MediaFormat format, Surface surface, MediaCrypto crypto, MediaCodecConfigFlags flags) { }
		public Surface CreateInputSurface () => new Surface ();
		public void Start () { }
		public void Stop () { }
		public void Release () { }
		public ByteBuffer [] GetOutputBuffers () => new ByteBuffer [0];
		public ByteBuffer GetOutputBuffer (int index) => null;
		public int DequeueOutputBuffer (BufferInfo info, long timeoutUs) => InfoTryAgainLater;
		public void ReleaseOutputBuffer (int index, bool render) { }

		public sealed partial class BufferInfo : Java.Lang.Object
		{
			public BufferInfo () { }
			public int Offset { get; set; }
			public int Size { get; set; }
			public long PresentationTimeUs { get; set; }
			public MediaCodecBufferFlags Flags { get; set; }
		}
	}

	public sealed partial class MediaMuxer : Java.Lang.Object
	{
		int tracks;
		public MediaMuxer (string path, MuxerOutputType format) { }
		public int AddTrack (MediaFormat format) => tracks++;
		public void Start () { }
		public void Stop () { }
		public void Release () { }
		public void WriteSampleData (int trackIndex, ByteBuffer byteBuf, MediaCodec.BufferInfo bufferInfo) { }
	}

	public sealed partial class MediaExtractor : Java.Lang.Object
	{
		public MediaExtractor () { }
		public int TrackCount => 0;
		public long SampleTime => -1;
		public MediaExtractorSampleFlags SampleFlags => MediaExtractorSampleFlags.None;
		public void SetDataSource (Java.IO.FileDescriptor fd, long offset, long length) { }
		public void SetDataSource (string path) { }
		public void SelectTrack (int index) => throw new ArgumentOutOfRangeException (nameof (index));
		public MediaFormat GetTrackFormat (int index) => throw new ArgumentOutOfRangeException (nameof (index));
		public void SeekTo (long timeUs, MediaExtractorSeekTo mode) { }
		public int ReadSampleData (ByteBuffer byteBuf, int offset) => -1;
		public bool Advance () => false;
	}
}
