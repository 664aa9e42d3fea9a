// Stand-in for the outside libraries the compose screens call: MoonlightGames' ranged observable
// collection and reading a stream's bytes, Glide's image requests.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;

namespace MoonlightGames.Net.Collections
{
	// An observable collection that can take a whole range with one change notice.
	public partial class ObservableCollectionRanged<T> : ObservableCollection<T>
	{
		// Replaces the items with the range, raising one Reset.
		public void AssumeRange (IEnumerable<T> items)
		{
			Items.Clear ();
			foreach (var item in items)
				Items.Add (item);
			OnPropertyChanged (new PropertyChangedEventArgs ("Count"));
			OnPropertyChanged (new PropertyChangedEventArgs ("Item[]"));
			OnCollectionChanged (new NotifyCollectionChangedEventArgs (NotifyCollectionChangedAction.Reset));
		}

		// Adds the range at the end, raising one Reset.
		public void AddRange (IEnumerable<T> items)
		{
			foreach (var item in items)
				Items.Add (item);
			OnPropertyChanged (new PropertyChangedEventArgs ("Count"));
			OnPropertyChanged (new PropertyChangedEventArgs ("Item[]"));
			OnCollectionChanged (new NotifyCollectionChangedEventArgs (NotifyCollectionChangedAction.Reset));
		}
	}
}

namespace MoonlightGames.Net.Collections
{
	public static partial class StreamExtensions
	{
		// The rest of the stream, as bytes.
		public static byte [] ReadAllBytes (this System.IO.Stream stream)
		{
			using (var memory = new System.IO.MemoryStream ()) {
				stream.CopyTo (memory);
				return memory.ToArray ();
			}
		}
	}
}

namespace Com.Bumptech.Glide
{
	public enum Priority
	{
		High,
	}

	public partial class Glide
	{
		public static RequestManager With (Android.Content.Context context) => new RequestManager ();
	}

	// A request of an image into an ImageView: art is a blank placeholder, so the view is left as it is.
	public partial class RequestManager : Java.Lang.Object
	{
		public RequestBuilder AsDrawable () => new RequestBuilder ();
	}

	public partial class RequestBuilder : Java.Lang.Object
	{
		public RequestBuilder Load (byte [] bytes) => this;

		public RequestBuilder Apply (Request.RequestOptions options) => this;

		public RequestBuilder Transition (Load.Resource.Drawable.DrawableTransitionOptions options) => this;

		public void Into (Android.Widget.ImageView view)
		{
		}
	}
}

namespace Com.Bumptech.Glide.Load
{
	public enum DataSource
	{
		MemoryCache,
	}
}

namespace Com.Bumptech.Glide.Load.Engine
{
	public enum DiskCacheStrategy
	{
		All,
	}
}

namespace Com.Bumptech.Glide.Load.Resource.Bitmap
{
	public enum DownsampleStrategy
	{
		AtMost,
	}
}

namespace Com.Bumptech.Glide.Load.Resource.Drawable
{
	public partial class DrawableTransitionOptions
	{
		public static DrawableTransitionOptions With (Request.Transition.ITransitionFactory factory) => new DrawableTransitionOptions ();
	}
}

namespace Com.Bumptech.Glide.Signature
{
	public partial class ObjectKey
	{
		public ObjectKey (object key) { Key = key; }

		public object Key { get; }
	}
}

namespace Com.Bumptech.Glide.Request
{
	public partial class RequestOptions
	{
		public static RequestOptions DiskCacheStrategyOf (Load.Engine.DiskCacheStrategy strategy) => new RequestOptions ();

		public static RequestOptions SignatureOf (Signature.ObjectKey key) => new RequestOptions ();

		public static RequestOptions PriorityOf (Priority priority) => new RequestOptions ();

		public static RequestOptions DownsampleOf (Load.Resource.Bitmap.DownsampleStrategy strategy) => new RequestOptions ();
	}
}

namespace Com.Bumptech.Glide.Request.Transition
{
	public partial interface ITransition
	{
	}

	public partial interface ITransitionFactory
	{
		ITransition Build (Load.DataSource dataSource, bool isFirstResource);
	}

	public partial class NoTransition : ITransition
	{
		public static ITransition Get () => new NoTransition ();
	}

	public partial class DrawableCrossFadeTransition : ITransition
	{
		public DrawableCrossFadeTransition (int duration, bool isCrossFadeEnabled) { }
	}
}
