/*
 * Downloads an image from a URL through FFImageLoading, re-encodes the bitmap as JPEG at full
 * quality into memory and hands the bytes to the edit-profile view model to post to the server.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Ditty.Common;
using FFImageLoading;
using Microsoft.Practices.ServiceLocation;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Ditty_Droid
{
	public class FacebookImageHandler : IFacebookImageHandler
	{
		/// <summary>
		/// Resolved from the service locator on every access.
		/// </summary>
		private EditProfileViewModel ViewModelEditProfile => ServiceLocator.Current.GetInstance<EditProfileViewModel>();

		public FacebookImageHandler()
		{

		}
		public async System.Threading.Tasks.Task DownloadProfileImageAndPostToServer(string imageUrl)
		{
			BitmapDrawable drawable = await ImageService.Instance.LoadUrl(imageUrl).AsBitmapDrawableAsync();
			int byteCount = drawable.Bitmap.ByteCount;
			MemoryStream stream = new MemoryStream();
			// Quality 100 is the highest JPEG quality setting.
			drawable.Bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
			byte[] profileImageBytes = stream.ToArray();
			await ViewModelEditProfile.ConvertBitmapToByteArrayAndPostToServer(profileImageBytes);
		}
	}
}
