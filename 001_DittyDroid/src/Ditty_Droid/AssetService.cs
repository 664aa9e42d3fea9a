/*
 * Loads the device's media store into VideoManager. A scan first queries external videos, then
 * external images, and adds one VideoItem per row whose path does not contain "Ditty/". It ends by
 * calling VideoManager.Instance.Finish, so a full pass starts at LoadMediaList or GetVideoList.
 * Video durations come from the cursor and, where the file can be read, from the file's own
 * metadata. A single MediaObserver can be registered on the external video URI. Thumbnails are
 * looked up by media store id, either as a file path or as a micro bitmap.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using Ditty;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Ioc;
using Java.IO;
using Ditty.Common;
using JimBobBennett.MvvmLight.AppCompat;

using System.Diagnostics;

namespace Ditty_Droid
{
	public class AssetService : IAssetService
	{

		const string DITTY_DIRECTORY = "Ditty";

		/// <summary>
		/// Set from the application context in the constructor, so the service does not depend on
		/// any one activity.
		/// </summary>
		Context context;
		/// <summary>
		/// Only set and cleared inside GetThumbnailPath, and it is null again when that method
		/// returns.
		/// </summary>
		Bitmap dataHolder;

		public AssetService ()
		{
			context = Android.App.Application.Context;
		}


		public void LoadMediaList()
		{
			GetVideoList();
		}

		/// <summary>
		/// At most one observer exists at a time; null means none is registered.
		/// </summary>
		Ditty.Droid.MediaObserver mediaObserver;

		// The video list follows the device's media store while the library is shown.
		public void RegisterMediaObserver()
		{
			if (mediaObserver != null)
				return;
			// The Handler on the main looper makes the observer's change callbacks run on the UI
			// thread.
			mediaObserver = new Ditty.Droid.MediaObserver(this, new Handler(Looper.MainLooper));
			// Passing true also reports changes to URIs below the external video URI.
			context.ContentResolver.RegisterContentObserver(MediaStore.Video.Media.ExternalContentUri, true, mediaObserver);
		}

		public void UnregisterMediaObserver()
		{
			if (mediaObserver == null)
				return;
			context.ContentResolver.UnregisterContentObserver(mediaObserver);
			// Clearing the field lets RegisterMediaObserver register a new observer later.
			mediaObserver = null;
		}

		public void GetVideoList()
		{
			var contentResolver = context.ContentResolver;
			string[] ourQueryFields = new[]
			{
				MediaStore.Video.VideoColumns.Id,
				MediaStore.Video.VideoColumns.Duration,
				MediaStore.Video.VideoColumns.Title,
				MediaStore.Video.VideoColumns.DateModified,
				MediaStore.Video.VideoColumns.DisplayName,
				MediaStore.Video.Media.InterfaceConsts.Resolution,
				MediaStore.Video.VideoColumns.Data
			};

			// With no selection and no sort order, every external video row is returned in the
			// provider's default order.
			ICursor videoCursor = contentResolver.Query(MediaStore.Video.Media.ExternalContentUri, ourQueryFields, null, null, null);

			if (videoCursor.MoveToFirst())
			{
				bool run = true;
				while (run)
				{
					//Id
					var id = videoCursor.GetInt(videoCursor.GetColumnIndex(MediaStore.Video.VideoColumns.Id));
					//Path, seems to be the only way to make it function
					var path = videoCursor.GetString(videoCursor.GetColumnIndex(MediaStore.Video.VideoColumns.Data));
					//Name
					var name = videoCursor.GetString(videoCursor.GetColumnIndex(MediaStore.Video.VideoColumns.Title));
					//Date
					var date = videoCursor.GetLong(videoCursor.GetColumnIndex(MediaStore.Video.VideoColumns.DateModified));
					//Duration
					long duration = videoCursor.GetLong(videoCursor.GetColumnIndex(MediaStore.Video.VideoColumns.Duration));
					// The cursor gives the duration in milliseconds, so 12500 becomes 12.5
					// seconds. This value is kept if the metadata read below fails.
					float d = duration / 1000f;
					string cid = id.ToString();

					// Rows whose path contains Ditty/ are skipped entirely and never added.
					bool isDittyVideo = path.Contains ("Ditty/");
					if (!isDittyVideo) 
					{
						try 
						{
							FileInputStream fs = new FileInputStream (path);
							MediaMetadataRetriever retriever = null;
							try
							{
								retriever = new MediaMetadataRetriever();
								retriever.SetDataSource(fs.FD);

								String metaRetriever = retriever.ExtractMetadata(MetadataKey.Duration);
								// The file's own metadata duration, also in milliseconds, replaces
								// the cursor value when it parses.
								d = float.Parse(metaRetriever) / 1000f;
							}
							finally
							{
								// Runs whether or not the read succeeded, so the retriever and the
								// stream are released on every path out of the try.
								if (retriever != null)
									retriever.Release();
								fs.Close();
							}
						}
						catch(System.Exception ex) 
						{
							// A failure to open, read or parse is only logged, and the item is
							// still added with the cursor duration.
							System.Console.WriteLine ("Can't find length of video file " + path + ": " + ex.Message);
						}

						// Videos are added with ImageType.None and orientation 0.
						VideoManager.Instance.AddMedia (new VideoItem(path, name, date, d, cid, ImageType.None, 0));
					}

					//decide to keep looping
					run = videoCursor.MoveToNext();
				}
			}
			videoCursor.Close();

			// The image scan runs after every video scan, even when the video cursor had no rows.
			GetImagesList ();
		}


		/// <summary>
		/// key is the video's media store id as text. The method returns the path of that video's
		/// thumbnail file, or an empty string when neither store has a thumbnail for it.
		/// </summary>
		public string GetThumbnailPath(string key)
		{
			ContentResolver cr = context.ContentResolver;
			string[] thumbColumns = {
				MediaStore.Video.Thumbnails.Data,
				MediaStore.Video.Thumbnails.VideoId,
				MediaStore.Video.Thumbnails.InterfaceConsts.Id};

			if (dataHolder == null) 
			{
				int vidIntKey;
				if (int.TryParse (key, out vidIntKey)) 
				{
					// The micro thumbnail is requested by id before the query runs. The returned
					// bitmap is disposed at once and the field reset, so only the call itself has
					// any effect here.
					dataHolder = MediaStore.Video.Thumbnails.GetThumbnail (cr, vidIntKey, VideoThumbnailKind.MicroKind, null);
					if (dataHolder != null)
						dataHolder.Dispose ();
					dataHolder = null;
				}
			}
			    
			// The external thumbnail store is searched first, and the internal store only when
			// that search finds no path.
			ICursor thumbCursor = cr.Query (MediaStore.Video.Thumbnails.ExternalContentUri, thumbColumns, MediaStore.Video.Thumbnails.VideoId + " = ?", new[] { key }, null);
			string thumbFile = string.Empty;
			if (thumbCursor.MoveToFirst ()) 
			{
				thumbFile = thumbCursor.GetString (thumbCursor.GetColumnIndex (MediaStore.Video.Thumbnails.Data));
			}
			thumbCursor.Close ();

			if (string.IsNullOrEmpty (thumbFile)) 
			{
				thumbCursor = cr.Query (MediaStore.Video.Thumbnails.InternalContentUri , thumbColumns, MediaStore.Video.Thumbnails.VideoId + " = ?", new[] { key }, null);
				if (thumbCursor.MoveToFirst ()) 
				{
					thumbFile = thumbCursor.GetString (thumbCursor.GetColumnIndex (MediaStore.Video.Thumbnails.Data));
				}
				thumbCursor.Close ();
			}

			return thumbFile;
		}


		/// <summary>
		/// Returns the micro thumbnail for a numeric id. It returns null when key is not an integer
		/// or when the media store call throws. The bitmap is not kept by this service.
		/// </summary>
		public Bitmap GetThumbnailBitmap(string key)
		{
			ContentResolver cr = context.ContentResolver;
			try
			{
				int vidIntKey;
				if (int.TryParse (key, out vidIntKey)) 
				{
					return MediaStore.Video.Thumbnails.GetThumbnail (cr, vidIntKey, VideoThumbnailKind.MicroKind, null);
				}
			}
			catch(Exception e) 
			{
				System.Console.WriteLine (e.Message + "\n" + e.StackTrace);
			}
			return null;
		}


		/// <summary>
		/// Adds every external image as a VideoItem with duration 1.0, ImageType.Image and its
		/// orientation, skipping Ditty/ paths as the video scan does. It then calls Finish to close
		/// the pass started in GetVideoList.
		/// </summary>
		public void GetImagesList()
		{
			var contentResolver = context.ContentResolver;
			string[] ourQueryFields = new[]
			{
				MediaStore.Images.ImageColumns.Id,
				MediaStore.Images.ImageColumns.Title,
				MediaStore.Video.VideoColumns.DateModified,
				MediaStore.Video.VideoColumns.DisplayName,
				MediaStore.Images.ImageColumns.Orientation,
				MediaStore.Video.VideoColumns.Data
			};

			ICursor videoCursor = contentResolver.Query(MediaStore.Images.Media.ExternalContentUri, ourQueryFields, null, null, null);

			if (videoCursor.MoveToFirst())
			{
				bool run = true;
				while (run)
				{
					//Id
					var id = videoCursor.GetInt(videoCursor.GetColumnIndex(MediaStore.Images.ImageColumns.Id));
					//Path, seems to be the only way to make it function
					var path = videoCursor.GetString(videoCursor.GetColumnIndex(MediaStore.Video.VideoColumns.Data));
					//Name
					var name = videoCursor.GetString(videoCursor.GetColumnIndex(MediaStore.Images.ImageColumns.Title));
					//Date
					var date = videoCursor.GetLong(videoCursor.GetColumnIndex(MediaStore.Video.VideoColumns.DateModified));
					int orientation = videoCursor.GetInt (videoCursor.GetColumnIndex (MediaStore.Images.ImageColumns.Orientation));
					string cid = id.ToString();

					bool isDittyVideo = path.Contains ("Ditty/");
					if (!isDittyVideo) 
					{
						VideoManager.Instance.AddMedia (new VideoItem (path, name, date, 1.0f, cid, ImageType.Image, orientation));
					}

					//decide to keep looping
					run = videoCursor.MoveToNext();
				}
			}
			videoCursor.Close();

			// Called once per scan, after both videos and images have been added.
			VideoManager.Instance.Finish ();
		} 
	}
}
