// Stand-in for the image and list views the app imports: FFImageLoading's ImageViewAsync,
// Refractored's CircleImageView and RecyclerViewClicks (FFImageLoading's requests are in Needs/Feed.cs).
using Android.Content;
using Android.Util;

namespace FFImageLoading.Views
{
	public partial class ImageViewAsync : Android.Widget.ImageView
	{
		public ImageViewAsync (Context context) : base (context) { }
		public ImageViewAsync (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace Refractored.Controls
{
	public partial class CircleImageView : Android.Widget.ImageView
	{
		public CircleImageView (Context context) : base (context) { }
		public CircleImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace RecyclerViewClicks
{
	public static partial class RecyclerViewExtensions
	{
	}
}
