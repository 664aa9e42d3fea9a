// Stand-in for the content providers the app reads (Android.Provider's MediaStore, ContactsContract,
// Settings) and for ContentResolver/CursorLoader over them. Each provider is a table of rows held in
// memory (ContentResolver.Tables, by content URI): the media store gets a row for each file
// MediaScannerConnection.ScanFile scans or Insert adds; the contacts tables are as the device holds them
// (empty unless the start fills ContentResolver.Tables). Queries take "column = ?" selections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Database;
using Android.Net;

namespace Android.Content
{
	public partial class ContentResolver
	{
		// The providers' rows, by the table's content URI; each row maps column to value.
		internal static readonly Dictionary<string, List<Dictionary<string, object>>> Tables = new Dictionary<string, List<Dictionary<string, object>>> ();
		/// <summary>
		/// One id counter serves all tables, so ids start at 1 and never repeat across tables.
		/// </summary>
		static long lastId;

		internal static List<Dictionary<string, object>> Table (Android.Net.Uri uri)
		{
			var key = uri.ToString ().TrimEnd ('/');
			lock (Tables) {
				if (!Tables.TryGetValue (key, out var rows))
					Tables [key] = rows = new List<Dictionary<string, object>> ();
				return rows;
			}
		}

		public ICursor Query (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder)
		{
			// content://.../table/<id> reads one row of the table.
			var id = uri.LastPathSegment;
			List<Dictionary<string, object>> rows;
			// A numeric last segment counts as a row id only when its parent URI already has a
			// table; then .../media/5 gives the row whose _id is 5.
			if (id != null && id.All (char.IsDigit) && Tables.ContainsKey (uri.ToString ().Substring (0, uri.ToString ().LastIndexOf ('/')))) {
				rows = Table (Android.Net.Uri.Parse (uri.ToString ().Substring (0, uri.ToString ().LastIndexOf ('/')))).Where (r => r.TryGetValue ("_id", out var v) && v?.ToString () == id).ToList ();
			} else {
				rows = Table (uri).ToList ();
			}
			lock (Tables) {
				rows = rows.Where (r => Matches (r, selection, selectionArgs)).ToList ();
			}
			// Without a projection, the columns are every key of the matched rows in order of
			// first appearance. sortOrder is ignored, so rows come back in insertion order.
			var columns = projection ?? rows.SelectMany (r => r.Keys).Distinct ().ToArray ();
			var cursor = new MatrixCursor (columns);
			foreach (var r in rows)
				cursor.AddRow (columns.Select (c => r.TryGetValue (c, out var v) ? v : null).ToArray ());
			return cursor;
		}

		// "a = ? AND b=?" with the arguments in order; no selection matches every row.
		static bool Matches (Dictionary<string, object> row, string selection, string [] args)
		{
			if (string.IsNullOrWhiteSpace (selection))
				return true;
			var n = 0;
			foreach (var term in System.Text.RegularExpressions.Regex.Split (selection, @"\s+AND\s+", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
				// A term that is not of the form column = ?, 'text' or a number is skipped, so it
				// matches every row.
				var m = System.Text.RegularExpressions.Regex.Match (term.Trim (), @"^\(?\s*([\w.]+)\s*=\s*(\?|'[^']*'|\d+)\s*\)?$");
				if (!m.Success)
					continue;
				// Values compare as strings, so a long _id of 5 matches the argument "5". A ? with
				// no argument left matches only a column that is present with a null value.
				var want = m.Groups [2].Value == "?" ? (n < (args?.Length ?? 0) ? args [n++] : null) : m.Groups [2].Value.Trim ('\'');
				if (!row.TryGetValue (m.Groups [1].Value, out var v) || v?.ToString () != want)
					return false;
			}
			return true;
		}

		public Android.Net.Uri Insert (Android.Net.Uri url, ContentValues values)
		{
			var row = new Dictionary<string, object> (values.Values);
			var id = System.Threading.Interlocked.Increment (ref lastId);
			row ["_id"] = id;
			lock (Tables)
				Table (url).Add (row);
			var inserted = Android.Net.Uri.Parse (url.ToString ().TrimEnd ('/') + "/" + id);
			NotifyChange (inserted, null);
			return inserted;
		}

		public int Delete (Android.Net.Uri url, string where, string [] selectionArgs)
		{
			lock (Tables)
				return Table (url).RemoveAll (r => Matches (r, where, selectionArgs));
		}

		public Stream OpenInputStream (Android.Net.Uri uri) => File.OpenRead (PathOf (uri));
		public Stream OpenOutputStream (Android.Net.Uri uri) => File.Create (PathOf (uri));
		/// <summary>
		/// Always null; no MIME type is known for any URI.
		/// </summary>
		public string GetType (Android.Net.Uri url) => null;
		readonly List<(string uri, bool descendants, ContentObserver observer)> observers = new List<(string, bool, ContentObserver)> ();

		// Tells the observers of the URI (and those of its ancestors that asked for descendants) that it changed.
		public void NotifyChange (Android.Net.Uri uri, ContentObserver observer)
		{
			var changed = uri.ToString ();
			(string uri, bool descendants, ContentObserver observer) [] matching;
			lock (observers)
				matching = observers.Where (o => o.observer != observer && (changed == o.uri || o.descendants && changed.StartsWith (o.uri.TrimEnd ('/') + "/"))).ToArray ();
			foreach (var o in matching)
				o.observer.OnChange (false, uri);
		}

		public void RegisterContentObserver (Android.Net.Uri uri, bool notifyForDescendents, ContentObserver observer)
		{
			lock (observers)
				observers.Add ((uri.ToString (), notifyForDescendents, observer));
		}

		public void UnregisterContentObserver (ContentObserver observer)
		{
			lock (observers)
				observers.RemoveAll (o => o.observer == observer);
		}

		// A file: URI is its path; a media store row's URI is the row's _data.
		internal string PathOf (Android.Net.Uri uri)
		{
			if (uri.Scheme == "file" || uri.Scheme == null)
				return uri.Path;
			using (var c = Query (uri, new [] { "_data" }, null, null, null))
				return c.MoveToFirst () ? c.GetString (0) : throw new FileNotFoundException ("No content provider: " + uri);
		}
	}

	public sealed partial class ContentValues : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object> ();
		public ContentValues () { }
		public void Put (string key, string value) => Values [key] = value;
		public void Put (string key, int value) => Values [key] = value;
		public void Put (string key, long value) => Values [key] = value;
		public void Put (string key, bool value) => Values [key] = value;
		public void Put (string key, double value) => Values [key] = value;
		public string GetAsString (string key) => Values.TryGetValue (key, out var v) ? v?.ToString () : null;
		public int Size () => Values.Count;
	}

	public partial class CursorLoader : Java.Lang.Object
	{
		readonly Context context;
		readonly Android.Net.Uri uri;
		readonly string [] projection, selectionArgs;
		readonly string selection, sortOrder;

		public CursorLoader (Context context) { this.context = context; }
		public CursorLoader (Context context, Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder)
		{
			this.context = context; this.uri = uri; this.projection = projection; this.selection = selection; this.selectionArgs = selectionArgs; this.sortOrder = sortOrder;
		}

		/// <summary>
		/// Runs the query at once on the calling thread.
		/// </summary>
		public Java.Lang.Object LoadInBackground () => (Java.Lang.Object) context.ContentResolver.Query (uri, projection, selection, selectionArgs, sortOrder);
	}
}

namespace Android.Media
{
	// Adds each scanned file to the media store's videos or images.
	public partial class MediaScannerConnection : Java.Lang.Object
	{
		static readonly string [] videoTypes = { ".mp4", ".3gp", ".mov", ".m4v", ".webm" };

		public static void ScanFile (Android.Content.Context context, string [] paths, string [] mimeTypes, IOnScanCompletedListener callback)
		{
			foreach (var path in paths) {
				// The file extension alone picks video or image. mimeTypes is ignored, the
				// recorded type is fixed at video/mp4 or image/jpeg, and duration is always 0.
				var video = videoTypes.Contains (Path.GetExtension (path).ToLowerInvariant ());
				var table = video ? Android.Provider.MediaStore.Video.Media.ExternalContentUri : Android.Provider.MediaStore.Images.Media.ExternalContentUri;
				var rows = Android.Content.ContentResolver.Table (table);
				Android.Net.Uri uri;
				lock (Android.Content.ContentResolver.Tables) {
					var existing = rows.FirstOrDefault (r => r.TryGetValue ("_data", out var d) && (string) d == path);
					uri = existing != null ? Android.Net.Uri.Parse (table + "/" + existing ["_id"]) : null;
				}
				if (uri == null) {
					var values = new Android.Content.ContentValues ();
					var name = Path.GetFileName (path);
					values.Put ("_data", path);
					values.Put ("title", Path.GetFileNameWithoutExtension (path));
					values.Put ("_display_name", name);
					values.Put ("date_modified", File.Exists (path) ? new DateTimeOffset (File.GetLastWriteTimeUtc (path)).ToUnixTimeSeconds () : 0);
					values.Put ("datetaken", Java.Lang.JavaSystem.CurrentTimeMillis ());
					values.Put ("mime_type", video ? "video/mp4" : "image/jpeg");
					if (video) {
						values.Put ("duration", 0L);
						values.Put ("resolution", "");
					}
					uri = context.ContentResolver.Insert (table, values);
				}
				// The callback runs on the calling thread, once for each path, before ScanFile
				// returns.
				callback?.OnScanCompleted (path, uri);
			}
		}

		public partial interface IOnScanCompletedListener : Android.Runtime.IJavaObject
		{
			void OnScanCompleted (string path, Android.Net.Uri uri);
		}
	}
}

namespace Android.Provider
{
	public enum ThumbnailKind { MiniKind = 1, FullScreenKind = 2, MicroKind = 3 }
	public enum VideoThumbnailKind { MiniKind = 1, FullScreenKind = 2, MicroKind = 3 }

	public static partial class MediaStore
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
		public const string ActionVideoCapture = "android.media.action.VIDEO_CAPTURE";
		public const string ExtraOutput = "output";

		public static partial class Images
		{
			public static partial class ImageColumns
			{
				public const string Id = "_id";
				public const string Data = "_data";
				public const string Title = "title";
				public const string DisplayName = "_display_name";
				public const string Orientation = "orientation";
				public const string DateTaken = "datetaken";
			}

			public static partial class Media
			{
				public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse ("content://media/external/images/media");
				public static Android.Net.Uri InternalContentUri { get; } = Android.Net.Uri.Parse ("content://media/internal/images/media");

				public static partial class InterfaceConsts
				{
					public const string Id = "_id";
					public const string Data = "_data";
					public const string Title = "title";
					public const string DisplayName = "_display_name";
					public const string DateTaken = "datetaken";
					public const string DateModified = "date_modified";
					public const string MimeType = "mime_type";
					public const string Orientation = "orientation";
				}

				// Reads the image that the URI names (a file, or a media store row).
				public static Android.Graphics.Bitmap GetBitmap (Android.Content.ContentResolver cr, Android.Net.Uri url)
				{
					using (var s = cr.OpenInputStream (url))
						return Android.Graphics.BitmapFactory.DecodeStream (s);
				}

				public static string InsertImage (Android.Content.ContentResolver cr, string imagePath, string name, string description)
				{
					var v = new Android.Content.ContentValues ();
					// Records imagePath itself as the row's _data and ignores description;
					// Android's InsertImage stores a copy of the image.
					v.Put ("_data", imagePath);
					v.Put ("title", name);
					return cr.Insert (ExternalContentUri, v).ToString ();
				}
			}

			public static partial class Thumbnails
			{
				public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse ("content://media/external/images/thumbnails");
				public const string Data = "_data";
				public static Android.Graphics.Bitmap GetThumbnail (Android.Content.ContentResolver cr, long origId, ThumbnailKind kind, Android.Graphics.BitmapFactory.Options options) => Thumbnail (cr, Media.ExternalContentUri, origId, kind);
			}
		}

		internal static Android.Graphics.Bitmap Thumbnail (Android.Content.ContentResolver cr, Android.Net.Uri table, long origId, ThumbnailKind kind)
		{
			// Gives a blank bitmap, not one drawn from the file: 96 by 72 for MicroKind, else 512
			// by 384 (side * 3 / 4), or null when no row has that id. The options are ignored.
			var side = kind == ThumbnailKind.MicroKind ? 96 : 512;
			using (var c = cr.Query (table, new [] { "_id" }, "_id = ?", new [] { origId.ToString () }, null))
				return c.Count > 0 ? Android.Graphics.Bitmap.CreateBitmap (side, side * 3 / 4, Android.Graphics.Bitmap.Config.Argb8888) : null;
		}

		public static partial class Video
		{
			public static partial class VideoColumns
			{
				public const string Id = "_id";
				public const string Data = "_data";
				public const string Title = "title";
				public const string DisplayName = "_display_name";
				public const string Duration = "duration";
				public const string DateModified = "date_modified";
				public const string Resolution = "resolution";
			}

			public static partial class Media
			{
				public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse ("content://media/external/video/media");
				public static Android.Net.Uri InternalContentUri { get; } = Android.Net.Uri.Parse ("content://media/internal/video/media");

				public static partial class InterfaceConsts
				{
					public const string Id = "_id";
					public const string Data = "_data";
					public const string Title = "title";
					public const string DisplayName = "_display_name";
					public const string Duration = "duration";
					public const string DateModified = "date_modified";
					public const string DateTaken = "datetaken";
					public const string Resolution = "resolution";
					public const string MimeType = "mime_type";
					public const string Size = "_size";
				}
			}

			public static partial class Thumbnails
			{
				public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse ("content://media/external/video/thumbnails");
				public static Android.Net.Uri InternalContentUri { get; } = Android.Net.Uri.Parse ("content://media/internal/video/thumbnails");
				public const string Data = "_data";
				public const string VideoId = "video_id";
				public const string Kind = "kind";

				public static partial class InterfaceConsts
				{
					public const string Id = "_id";
					public const string Data = "_data";
				}

				public static Android.Graphics.Bitmap GetThumbnail (Android.Content.ContentResolver cr, long origId, VideoThumbnailKind kind, Android.Graphics.BitmapFactory.Options options) =>
					Thumbnail (cr, Media.ExternalContentUri, origId, (ThumbnailKind) kind);
			}
		}
	}

	public static partial class ContactsContract
	{
		public static partial class Contacts
		{
			public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse ("content://com.android.contacts/contacts");

			public static partial class InterfaceConsts
			{
				public const string Id = "_id";
				public const string DisplayName = "display_name";
				public const string HasPhoneNumber = "has_phone_number";
				public const string PhotoUri = "photo_uri";
				public const string PhotoThumbnailUri = "photo_thumb_uri";
			}

			// The contact's photo, when its row names a photo file; else null.
			public static Stream OpenContactPhotoInputStream (Android.Content.ContentResolver cr, Android.Net.Uri contactUri)
			{
				using (var c = cr.Query (contactUri, new [] { InterfaceConsts.PhotoUri }, null, null, null)) {
					var path = c.MoveToFirst () ? c.GetString (0) : null;
					return path != null && File.Exists (Android.Net.Uri.Parse (path).Path ?? path) ? File.OpenRead (Android.Net.Uri.Parse (path).Path ?? path) : null;
				}
			}

			public static Stream OpenContactPhotoInputStream (Android.Content.ContentResolver cr, Android.Net.Uri contactUri, bool preferHighres) => OpenContactPhotoInputStream (cr, contactUri);
		}

		public static partial class CommonDataKinds
		{
			public static partial class Email
			{
				public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse ("content://com.android.contacts/data/emails");
				public const string Address = "data1";

				public static partial class InterfaceConsts
				{
					public const string Data = "data1";
					public const string Data1 = "data1";
					public const string ContactId = "contact_id";
					public const string DisplayName = "display_name";
				}
			}

			public static partial class Phone
			{
				public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse ("content://com.android.contacts/data/phones");
				public const string Number = "data1";

				public static partial class InterfaceConsts
				{
					public const string Data = "data1";
					public const string Data1 = "data1";
					public const string ContactId = "contact_id";
					public const string DisplayName = "display_name";
				}
			}
		}
	}

	public static partial class Settings
	{
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
		public const string ActionSettings = "android.settings.SETTINGS";

		public sealed partial class Secure : Java.Lang.Object
		{
			public const string AndroidId = "android_id";
			// The stand-in device's own id, the same on every run.
			public static string GetString (Android.Content.ContentResolver resolver, string name) => name == AndroidId ? "5714e2b0c0de0001" : null;
		}
	}
}
