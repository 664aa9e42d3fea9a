// Stand-in for the outside-library members the feed screens call: MvvmLight's Set with a
// broadcast flag, FFImageLoading's image requests (an image "loads" into its view at once and
// the request reports that it finished), and the namespaces of ExoPlayer, Refractored, Facebook
// app events and Google APIs that the feed's files import.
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
		Action<IScheduledWork> finished;

		internal TaskParameter (string path) { Path = path; }

		public string Path { get; }
		public bool IsCancelled { get; private set; }

		public TaskParameter FadeAnimation (bool enabled, bool? enabledOnCached = null, int? duration = null) => this;
		public TaskParameter Transform (ITransformation transformation) => this;
		public TaskParameter LoadingPlaceholder (string path, ImageSource source = ImageSource.Filepath) => this;
		public TaskParameter DownSample (int width = 0, int height = 0) => this;
		public TaskParameter Finish (Action<IScheduledWork> action) { finished = action; return this; }

		public void Cancel () { IsCancelled = true; }

		public void Preload () => finished?.Invoke (this);

		public IScheduledWork Into (Android.Widget.ImageView imageView)
		{
			if (!IsCancelled)
				finished?.Invoke (this);
			return this;
		}
	}
}

namespace FFImageLoading.Transformations
{
	public partial class CircleTransformation : FFImageLoading.Work.ITransformation
	{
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
