// Stand-in for the outside-library members the feed screens call: MvvmLight's Set with a
// broadcast flag, FFImageLoading's image requests (an image "loads" into its view at once and
// the request reports that it succeeded and finished; AsBitmapDrawableAsync loads and decodes it), and the namespaces of ExoPlayer, Refractored, Facebook
// app events and Google APIs (Common.Apis, Tasks) that the app imports.
using System;
using System.Runtime.CompilerServices;

namespace GalaSoft.MvvmLight
{
	public abstract partial class ViewModelBase
	{
		// Sets the property and raises PropertyChanged (no messenger broadcast is made).
		protected bool Set<T> (ref T field, T newValue, bool broadcast, [CallerMemberName] string propertyName = null) => Set (ref field, newValue, propertyName);
	}
}

namespace FFImageLoading
{
	public partial class ImageService
	{
		static readonly ImageService instance = new ImageService ();

		public static ImageService Instance => instance;

		public FFImageLoading.Work.TaskParameter LoadUrl (string url) => new FFImageLoading.Work.TaskParameter (url);
		public FFImageLoading.Work.TaskParameter LoadUrl (string url, TimeSpan? cacheDuration) => new FFImageLoading.Work.TaskParameter (url);
		public FFImageLoading.Work.TaskParameter LoadFile (string filepath) => new FFImageLoading.Work.TaskParameter (filepath);
		public FFImageLoading.Work.TaskParameter LoadCompiledResource (string resourceName) => new FFImageLoading.Work.TaskParameter (resourceName);
	}
}

namespace FFImageLoading.Work
{
	public enum ImageSource
	{
		Filepath,
		Url,
		ApplicationBundle,
		CompiledResource,
	}

	public partial interface IScheduledWork
	{
		bool IsCancelled { get; }
		void Cancel ();
	}

	public partial interface ITransformation
	{
	}

	// One image request: its path and what is done with it once it is loaded.
	public partial class TaskParameter : IScheduledWork
	{
		Action success;
		Action<IScheduledWork> finished;

		internal TaskParameter (string path) { Path = path; }

		public string Path { get; }
		public bool IsCancelled { get; private set; }

		public TaskParameter FadeAnimation (bool enabled, bool? enabledOnCached = null, int? duration = null) => this;
		public TaskParameter Transform (ITransformation transformation) => this;
		public TaskParameter LoadingPlaceholder (string path, ImageSource source = ImageSource.Filepath) => this;
		public TaskParameter DownSample (int width = 0, int height = 0) => this;
		public TaskParameter Retry (int repeat = 0, int millisecondDelay = 0) => this;
		public TaskParameter ErrorPlaceholder (string path, ImageSource source = ImageSource.Filepath) => this;
		public TaskParameter Success (Action action) { success = action; return this; }
		public TaskParameter Error (Action<Exception> action) => this;
		public TaskParameter Finish (Action<IScheduledWork> action) { finished = action; return this; }

		public void Cancel () { IsCancelled = true; }

		public void Preload () => Loaded ();

		public IScheduledWork Into (Android.Widget.ImageView imageView)
		{
			if (!IsCancelled)
				Loaded ();
			return this;
		}

		void Loaded ()
		{
			success?.Invoke ();
			finished?.Invoke (this);
		}
	}
}

namespace FFImageLoading.Transformations
{
	public partial class CircleTransformation : FFImageLoading.Work.ITransformation
	{
	}
}

namespace FFImageLoading
{
	public static partial class TaskParameterPlatformExtensions
	{
		static readonly System.Net.Http.HttpClient http = new System.Net.Http.HttpClient ();

		// Loads the request's image (a URL or a file) and decodes it; an image that cannot be loaded throws.
		public static async System.Threading.Tasks.Task<FFImageLoading.Drawables.SelfDisposingBitmapDrawable> AsBitmapDrawableAsync (this FFImageLoading.Work.TaskParameter parameters)
		{
			var path = parameters.Path;
			var bytes = path != null && (path.StartsWith ("http://") || path.StartsWith ("https://"))
				? await http.GetByteArrayAsync (path)
				: await System.IO.File.ReadAllBytesAsync (path);
			var bitmap = Android.Graphics.BitmapFactory.DecodeByteArray (bytes, 0, bytes.Length);
			if (bitmap == null)
				throw new InvalidOperationException ("Not an image: " + path);
			return new FFImageLoading.Drawables.SelfDisposingBitmapDrawable (bitmap);
		}
	}
}

namespace FFImageLoading.Drawables
{
	public partial class SelfDisposingBitmapDrawable : Android.Graphics.Drawables.BitmapDrawable
	{
		public SelfDisposingBitmapDrawable (Android.Graphics.Bitmap bitmap) : base (bitmap) { }
	}
}

namespace Com.FFImageLoading.Views
{
	// The app imports the binding's namespace; its types are FFImageLoading.Views'.
	public static partial class FFImageLoadingViewsNamespace
	{
	}
}

namespace Com.Refractored.Controls
{
	// The app imports the binding's namespace; its CircleImageView is Refractored.Controls'.
	public static partial class RefractoredControlsNamespace
	{
	}
}

namespace Com.Google.Android.Exoplayer2
{
	// ExoPlayer: the app imports these namespaces; no member of the player is called.
	public partial class SimpleExoPlayer : Java.Lang.Object
	{
	}
}

namespace Com.Google.Android.Exoplayer2.UI
{
	public partial class SimpleExoPlayerView : global::Android.Widget.FrameLayout
	{
		public SimpleExoPlayerView (global::Android.Content.Context context) : base (context) { }
	}
}

namespace Com.Google.Android.Exoplayer2.Util
{
	public partial class Util : Java.Lang.Object
	{
	}
}

namespace Com.Google.Android.Exoplayer2.Source
{
	public partial class ExtractorMediaSource : Java.Lang.Object
	{
	}
}

namespace Com.Google.Android.Exoplayer2.Trackselection
{
	public partial class DefaultTrackSelector : Java.Lang.Object
	{
	}
}

namespace Com.Google.Android.Exoplayer2.Upstream
{
	public partial class DefaultDataSourceFactory : Java.Lang.Object
	{
	}
}

namespace Com.Facebook.Appevents
{
	// The app imports this namespace; no member of the logger is called.
	public partial class AppEventsLogger : Java.Lang.Object
	{
	}
}

namespace Android.Gms.Common.Apis
{
	// The app imports this namespace; no member of the client is called.
	public partial class GoogleApiClient : Java.Lang.Object
	{
	}
}

namespace Android.Gms.Tasks
{
	// DittyActivity imports this namespace; no member of a task is called.
	public partial class Task : Java.Lang.Object
	{
	}
}
