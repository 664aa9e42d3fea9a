// Stand-in for the Android members the enhance screen and the video engine call that no other stand-in has:
// the external (camera/video) texture target of GLES 1.1 extensions; the device's videos (AddVideoToGallery);
// whether its user confirms messages at once.
namespace Android.Opengl
{
	public static partial class GLES11Ext
	{
		public const int GlTextureExternalOes = 0x8D65;
	}
}

namespace Android.Graphics
{
	public partial class SurfaceTexture
	{
		public void Release () { }
	}
}

namespace Android.Support.V7.Widget
{
	public partial class RecyclerView
	{
		// The adapter position of the item whose view this is (or that contains it), or -1.
		public int GetChildAdapterPosition (Android.Views.View child)
		{
			var holder = holders.Find (h => h.ItemView == child);
			return holder?.AdapterPosition ?? -1;
		}
	}

	// A grid of spanCount columns: lays its items out like a list (the stand-in shows no geometry).
	public partial class GridLayoutManager : LinearLayoutManager
	{
		public GridLayoutManager (Android.Content.Context context, int spanCount) : base (context)
		{
			SpanCount = spanCount;
		}

		public int SpanCount { get; set; }
	}
}

namespace Android.Device
{
	public sealed partial class StandInDevice
	{
		// The device's user taps a confirm/cancel message's confirm button at once (the dialog service answers true);
		// false: the message waits for a tap on one of its buttons.
		public static bool ConfirmsAtOnce = true;

		// Puts a video of this length (a file as the device's muxer writes it) in the device's Movies folder
		// and its media store; returns its path.
		public string AddVideoToGallery (string name, int durationMs)
		{
			var folder = Android.OS.Environment.GetExternalStoragePublicDirectory (Android.OS.Environment.DirectoryMovies).AbsolutePath;
			System.IO.Directory.CreateDirectory (folder);
			var path = System.IO.Path.Combine (folder, name);
			var muxer = new Android.Media.MediaMuxer (path, Android.Media.MuxerOutputType.Mpeg4);
			var track = muxer.AddTrack (Android.Media.MediaFormat.CreateVideoFormat ("video/avc", 640, 480));
			muxer.Start ();
			var frame = new Android.Media.MediaCodec.BufferInfo ();
			frame.Set (0, 1, durationMs * 1000L, 0);
			muxer.WriteSampleData (track, Java.Nio.ByteBuffer.Allocate (1), frame);
			muxer.Stop ();
			muxer.Release ();
			var values = new Android.Content.ContentValues ();
			values.Put ("_data", path);
			values.Put ("mime_type", "video/mp4");
			values.Put ("title", System.IO.Path.GetFileNameWithoutExtension (name));
			values.Put ("_display_name", name);
			values.Put ("duration", (long) durationMs);
			values.Put ("date_modified", System.DateTimeOffset.UtcNow.ToUnixTimeSeconds ());
			Application.ContentResolver.Insert (Android.Provider.MediaStore.Video.Media.ExternalContentUri, values);
			return path;
		}
	}
}
