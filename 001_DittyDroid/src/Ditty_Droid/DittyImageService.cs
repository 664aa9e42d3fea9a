using Evvitec.Video;
using Android.Graphics;
using Android.Media;
using System;

namespace Ditty_Droid {
	public class DittyImageService : IDittyImageService {
		public DittyImageService ()
		{
		}

		/// <summary>
		/// Used to inspect an image file and return the size and rotation.
		/// </summary>
		/// <param name="imageFilePath">Local path to image.</param>
		/// <returns>The image info.</returns>
		public VideoInfo GetImageInfo (string imageFilePath) {
			VideoInfo info = new VideoInfo ();
			int rotation = 0;

			// Get image size manually - xamarin was not retrieving it correctly.
			ExifInterface exif = new ExifInterface (imageFilePath);
			if (exif != null) {
				// read the dimensions
				BitmapFactory.Options bitmapOptions = new BitmapFactory.Options ();
				// just get the dimensions, not the content
				bitmapOptions.InJustDecodeBounds = true; 
				BitmapFactory.DecodeFile (imageFilePath, bitmapOptions);

				info.width = bitmapOptions.OutWidth;
				info.height = bitmapOptions.OutHeight;

				// We stored the orientation of the file in the exif data
				int orientation = exif.GetAttributeInt(ExifInterface.TagOrientation, 1);
				switch (orientation) {
				case 8:
					rotation = 270;
					break;
				case 3:
					rotation = 180;
					break;
				case 6:
					rotation = 90;
					break;
				default: // orientation=1 assume correct
					break;
				}
				info.rotation = rotation;
			}

			Console.WriteLine ("Found Image with filename " + imageFilePath + " and title " + "Not Found" + " of size (" + info.width + ", " + info.height + ") and orientation " + info.rotation);

			return info;
		}
	}
}
