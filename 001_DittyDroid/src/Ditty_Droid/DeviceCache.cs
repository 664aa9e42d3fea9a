/*
 * Maps a URL or object name to a file in the app's external cache directory and saves downloaded
 * bytes there. Both the lookup and the download go through GetValidPath, so a URL passed to
 * DownloadFileAndCache is later found by CheckCache with the same string. A cache hit returns a
 * Uri parsed from the bare path, while a fresh download returns a file Uri built from a
 * Java.IO.File.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.Provider;
using Android.Widget;
using Ditty.SAL;
using Environment = System.Environment;
using Object = Java.Lang.Object;
using Uri = Android.Net.Uri;

namespace Ditty_Droid
{
    public static class DeviceCache
    {

        /// <summary>
        /// Returns null on a cache miss, so callers can fall back to DownloadFileAndCache.
        /// </summary>
        public static Uri CheckCache(string objectName)
        {
            var path = GetValidPath(objectName);

            return File.Exists(path) ? Uri.Parse(path) : null;
        }

        public static async Task<Uri> DownloadFileAndCache(string url)
        {
            var httpClient = new HttpClientWrapper();
            var bytes = await httpClient.GetByteArrayAsync(new System.Uri(url));
            // A null byte array from the wrapper yields null and writes no file.
            if (bytes != null)
            {
                var result = CacheToDevice(url, bytes);
                return result;
            }

            return null;
        }

        private static string GetValidPath(string name)
        {
            //remove any path formatting issues
            name = name.Replace("https://", string.Empty);

            // Characters invalid in file names become '_' so that URL separators collapse into one
            // flat name under the cache directory.
            var invalidFileNameChars = Path.GetInvalidFileNameChars();
            foreach (char c in invalidFileNameChars)
                name = name.Replace(c, '_');

            var path = Path.Combine(Android.App.Application.Context.ExternalCacheDir.AbsolutePath, name);
            return path;
        }

        private static Uri CacheToDevice(string cacheVideoName, byte[] bytes)
        {
            //Path of the created file
            var path = GetValidPath(cacheVideoName);

            //Ensure file does not exist
            if (File.Exists(path))
                File.Delete(path);

            //get resulting file
            var javaFile = new Java.IO.File(path);
            var tempName = javaFile.AbsolutePath;

            //save it
            File.WriteAllBytes(tempName, bytes);

            //make it visible to media player
            MediaScannerConnection.ScanFile(Android.App.Application.Context, new[] { tempName },
                null, null);

            //return video's android's uri
            var result = Android.Net.Uri.FromFile(javaFile);
            return result;
        }
    }
}
