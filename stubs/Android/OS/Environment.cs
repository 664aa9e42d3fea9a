// Stand-in for Android.OS.Environment: the shared storage folders, under the app's data folder.
using System.IO;

namespace Android.OS
{
	public static partial class Environment
	{
		public const string MediaMounted = "mounted";
		public static string DirectoryDcim => "DCIM";
		public static string DirectoryPictures => "Pictures";
		public static string DirectoryMovies => "Movies";
		public static string DirectoryMusic => "Music";
		public static string DirectoryDownloads => "Download";
		public static string ExternalStorageState => MediaMounted;

		/// <summary>
		/// Creates the folder on every call; Android's Environment returns these paths without
		/// creating them.
		/// </summary>
		static Java.IO.File Folder (string path) { Directory.CreateDirectory (path); return new Java.IO.File (path); }
		public static Java.IO.File ExternalStorageDirectory => Folder (Path.Combine (Android.Content.Context.DataRoot, "sdcard"));
		public static Java.IO.File DataDirectory => Folder (Android.Content.Context.DataRoot);
		public static Java.IO.File GetExternalStoragePublicDirectory (string type) => Folder (Path.Combine (ExternalStorageDirectory.AbsolutePath, type ?? ""));
		public static string GetExternalStorageState (Java.IO.File path) => MediaMounted;
	}
}
