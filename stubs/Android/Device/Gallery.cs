// The stand-in device's gallery: images it holds in its Pictures folder, each a media store row
// (_data = the file). An ACTION_PICK / ACTION_GET_CONTENT intent for images (itself or in a chooser)
// started for a result is answered as Android's picker does: with the chosen image (GalleryChoice,
// else the first gallery image) as a documents-provider URI "content://com.android.providers.media.documents/document/image:<id>",
// or Canceled when the gallery is empty.
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;

namespace Android.Device
{
	public sealed partial class StandInDevice
	{
		const string Documents = "content://com.android.providers.media.documents/document/";

		// The gallery image the picker answers with next (a path AddToGallery gave), or null for the first.
		public string GalleryChoice { get; set; }

		// Puts a real PNG of this size in the device's Pictures folder and its media store; returns its path.
		public string AddToGallery (string name, int width, int height)
		{
			var folder = Android.OS.Environment.GetExternalStoragePublicDirectory (Android.OS.Environment.DirectoryPictures).AbsolutePath;
			Directory.CreateDirectory (folder);
			var path = Path.Combine (folder, name);
			File.WriteAllBytes (path, Android.Graphics.BitmapFactory.BlankImage (width, height, false));
			var values = new ContentValues ();
			values.Put ("_data", path);
			values.Put ("mime_type", "image/png");
			values.Put ("_display_name", name);
			Application.ContentResolver.Insert (Android.Provider.MediaStore.Images.Media.ExternalContentUri, values);
			return path;
		}

		static bool IsImagePick (Intent intent) =>
			(intent.Action == Intent.ActionPick || intent.Action == Intent.ActionGetContent) &&
			((intent.Type?.StartsWith ("image/") ?? false) || (intent.Data?.ToString ().StartsWith (Android.Provider.MediaStore.Images.Media.ExternalContentUri.ToString ()) ?? false));

		// Answers an image pick (or a chooser over one) for a result; false if the intent is no such pick.
		bool AnswerImagePick (Intent intent, Activity from, int requestCode)
		{
			var target = intent.Action == Intent.ActionChooser ? (intent.Extras?.Extras.TryGetValue (Intent.ExtraIntent, out var t) == true ? t as Intent : null) : intent;
			if (target == null || !IsImagePick (target) || from == null || requestCode < 0)
				return false;
			var pictures = Android.OS.Environment.GetExternalStoragePublicDirectory (Android.OS.Environment.DirectoryPictures).AbsolutePath;
			var rows = ContentResolver.Table (Android.Provider.MediaStore.Images.Media.ExternalContentUri);
			System.Collections.Generic.Dictionary<string, object> row;
			lock (ContentResolver.Tables)
				row = rows.FirstOrDefault (r => r.TryGetValue ("_data", out var d) && d is string p && File.Exists (p) && (GalleryChoice == null ? p.StartsWith (pictures) : p == GalleryChoice));
			Intent data = null;
			if (row != null) {
				var documentId = "image:" + row ["_id"];
				var uri = Android.Net.Uri.Parse (Documents + documentId);
				var document = ContentResolver.Table (uri);
				lock (ContentResolver.Tables) {
					document.Clear ();
					document.Add (new System.Collections.Generic.Dictionary<string, object> { ["document_id"] = documentId, ["_data"] = row ["_data"], ["mime_type"] = row.TryGetValue ("mime_type", out var m) ? m : "image/*" });
				}
				data = new Intent { Data = uri };
			}
			log.WriteLine ("(device) the gallery answers the image pick with " + (data?.Data?.ToString () ?? "nothing (no images)"));
			if (!results.TryGetValue (from, out var list))
				results [from] = list = new System.Collections.Generic.List<(int, Result, Intent)> ();
			list.Add ((requestCode, data != null ? Result.Ok : Result.Canceled, data));
			// the picker came over the caller and went: the caller pauses and resumes with the result
			if (TopActivity == from) {
				Lower (from, State.Started);
				MoveTo (from, State.Resumed);
			}
			return true;
		}
	}
}
