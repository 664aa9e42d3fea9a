/*
 * Turns a picked image into an upright profile bitmap. GetPathToImage turns a content URI into a
 * file path: it takes the text after the last colon of the document id and looks that id up among
 * external media images. ProcessProfileImage reads the EXIF orientation from that path, scales the
 * bitmap, then applies the matrix built by GetOrientationMatrix. The static methods share no
 * state.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.IO;
using Android.OS;
using System.Linq;

namespace Ditty_Droid
{
    public class ImageUtils
    {
        public ImageUtils()
        {
        }

        public static Bitmap ProcessProfileImage(Activity activity, Bitmap bitmap, string path)
        {
            // With no path the orientation stays Normal, which GetOrientationMatrix maps to an
            // identity matrix; a file lacking the orientation tag yields 0, which also leaves the
            // image as it is.
            int orientation = (int)Android.Media.Orientation.Normal;
            if (!string.IsNullOrEmpty(path)) 
            {
                var ei = new ExifInterface(path);
                orientation = ei.GetAttributeInt(ExifInterface.TagOrientation, 0);
            }

			// Read in the image. Scale it, while maintaining aspect, so its smaller dimension is 720.
			float widthRatio = 720f / (float)bitmap.Width;
            float heightRatio = 720f / (float)bitmap.Height;
            // Taking the larger ratio puts the smaller side at 720 and also enlarges small images:
            // 1440x960 gives ratios 0.5 and 0.75, so scale 0.75 produces 1080x720.
            float scale = Math.Max(widthRatio, heightRatio);

            bitmap = Bitmap.CreateScaledBitmap(bitmap, (int)((float)bitmap.Width * scale), (int)((float)bitmap.Height * scale), true);

			Matrix matrix = GetOrientationMatrix(orientation);

			// Create a new bitmap with the correct orientation
			bitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);

            return bitmap;
        }

        public static Matrix GetOrientationMatrix(int orientation)
        {
            Matrix matrix = new Matrix();

            // Any value not listed, including Normal and 0, leaves the matrix as identity. The
            // transpose, transverse and vertical-flip cases rotate first, then mirror horizontally
            // with PostScale.
            switch (orientation)
            {
			    case (int)Android.Media.Orientation.FlipHorizontal:
			        matrix.SetScale(-1, 1);
			        break;
				case (int)Android.Media.Orientation.Rotate180:
					matrix.SetRotate(180);
			        break;
			    case (int)Android.Media.Orientation.FlipVertical:
					matrix.SetRotate(180);
			        matrix.PostScale(-1, 1);
			        break;
			    case (int)Android.Media.Orientation.Transpose:
					matrix.SetRotate(90);
			        matrix.PostScale(-1, 1);
			        break;
			    case (int)Android.Media.Orientation.Rotate90:
					matrix.SetRotate(90);
			        break;
			    case (int)Android.Media.Orientation.Transverse:
					matrix.SetRotate(-90);
			        matrix.PostScale(-1, 1);
			        break;
			    case (int)Android.Media.Orientation.Rotate270:
					matrix.SetRotate(-90);
			        break;
            }

            return matrix;
        }

        public static string GetPathToImage(Activity activity, Android.Net.Uri uri)
        {
            string doc_id = String.Empty;
            using (var c1 = activity.ContentResolver.Query(uri, null, null, null, null))
            {
                // Column 0 of the first row is read as the document id. When it holds no colon,
                // LastIndexOf returns -1, so the whole string becomes the id.
                c1.MoveToFirst();
                String document_id = c1.GetString(0);
                int position = document_id.LastIndexOf(":");
                doc_id = document_id.Substring(position + 1);
            }

            string path = null;

            string selection = MediaStore.Images.Media.InterfaceConsts.Id + " =? ";
            using (var cursor = activity.ContentResolver.Query(MediaStore.Images.Media.ExternalContentUri, null, selection, new[] { doc_id }, null))
            {
                // Returns null when no image row matches the id.
                if (cursor == null || cursor.Count <= 0) return path;
                var columnIndex = cursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Data);
                cursor.MoveToFirst();
                path = cursor.GetString(columnIndex);
            }
            return path;
        }
    }
}
