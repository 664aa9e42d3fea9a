using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Ditty.Common
{
	/// <summary>
	/// Keeps the feed's videos in a cache folder: a video is downloaded once, with its progress,
	/// and played from the local file. A Ditty just uploaded goes into the cache from its local file.
	/// </summary>
	public static class DittyVideoCacheManager
	{
		private static readonly HttpClient client = new HttpClient();
		private static readonly object accessLock = new object();
		private static readonly HashSet<string> downloading = new HashSet<string>();
		private static CancellationTokenSource currentDownload;

		/// <summary>
		/// Caches the video at url in cacheDirectory; finished gets the local file (or a path that
		/// does not exist if the download failed), progress the fraction downloaded.
		/// </summary>
		public static void CacheDittyVideoFile(string url, string cacheDirectory, Action<string> finished, Action<float> progress)
		{
			if (string.IsNullOrEmpty(url))
			{
				return;
			}

			// A video that is on the device already
			if (File.Exists(url))
			{
				finished?.Invoke(url);
				return;
			}

			var cachePath = CachePath(url, cacheDirectory);
			if (File.Exists(cachePath))
			{
				progress?.Invoke(1f);
				finished?.Invoke(cachePath);
				return;
			}

			CancellationTokenSource cancel;
			lock (accessLock)
			{
				if (!downloading.Add(url))
				{
					return;
				}
				cancel = currentDownload = new CancellationTokenSource();
			}

			Task.Run(async () =>
			{
				try
				{
					await Download(url, cachePath, progress, cancel.Token);
				}
				catch (Exception)
				{
					File.Delete(cachePath + ".part");
				}

				bool wanted;
				lock (accessLock)
				{
					wanted = downloading.Remove(url);
					if (currentDownload == cancel)
					{
						currentDownload = null;
					}
				}

				if (wanted)
				{
					finished?.Invoke(cachePath);
				}
			});
		}

		/// <summary>
		/// Puts the local file of a Ditty just uploaded in the cache, under the address it now has.
		/// </summary>
		public static void CacheDittyVideoFile(DittyVideo video, string cacheDirectory, string feedName, string localFile)
		{
			if (video == null || string.IsNullOrEmpty(video.VideoUrl) || !File.Exists(localFile))
			{
				return;
			}

			var cachePath = CachePath(video.VideoUrl, cacheDirectory);
			if (!File.Exists(cachePath))
			{
				File.Copy(localFile, cachePath);
			}
		}

		public static void CancelCurrentDownload()
		{
			lock (accessLock)
			{
				currentDownload?.Cancel();
				currentDownload = null;
			}
		}

		/// <summary>
		/// The cell no longer waits for this video: it gets no call when the download ends.
		/// </summary>
		public static void RemoveFromDownloading(string url)
		{
			lock (accessLock)
			{
				downloading.Remove(url);
			}
		}

		private static async Task Download(string url, string cachePath, Action<float> progress, CancellationToken token)
		{
			var partPath = cachePath + ".part";
			using (var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token))
			{
				response.EnsureSuccessStatusCode();
				var length = response.Content.Headers.ContentLength ?? 0;

				using (var input = await response.Content.ReadAsStreamAsync())
				using (var output = File.Create(partPath))
				{
					var buffer = new byte[64 * 1024];
					long total = 0;
					int read;
					while ((read = await input.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
					{
						await output.WriteAsync(buffer, 0, read, token);
						total += read;
						if (length > 0)
						{
							progress?.Invoke((float)total / length);
						}
					}
				}
			}

			File.Move(partPath, cachePath, true);
			progress?.Invoke(1f);
		}

		private static string CachePath(string url, string cacheDirectory)
		{
			Directory.CreateDirectory(cacheDirectory);

			using (var sha = SHA1.Create())
			{
				var hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(url))).Replace("-", string.Empty);
				return Path.Combine(cacheDirectory, hash + Path.GetExtension(new Uri(url, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(url).AbsolutePath : url));
			}
		}
	}
}
