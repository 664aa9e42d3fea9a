// Stand-in for the Android members the enhance screen and the video engine call that no other stand-in has:
// the external (camera/video) texture target of GLES 1.1 extensions.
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
