// Stand-in for the image and list libraries the app imports but does not call yet: FFImageLoading,
// Refractored's CircleImageView and RecyclerViewClicks.
using Android.Content;
using Android.Util;

namespace FFImageLoading
{
	public partial class ImageService
	{
	}
}

namespace FFImageLoading.Work
{
	public partial class TaskParameter
	{
	}
}

namespace FFImageLoading.Transformations
{
	public partial class CircleTransformation
	{
	}
}

namespace FFImageLoading.Drawables
{
	public partial class SelfDisposingBitmapDrawable
	{
	}
}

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
