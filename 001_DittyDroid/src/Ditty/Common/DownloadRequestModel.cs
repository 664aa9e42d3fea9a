/*
 * Holds the state of one download request: its id, source URL, wait handle and expected byte
 * count, which defaults to 0. The cache path, task and still-needed check start as null and are
 * filled in later.
 */
using System;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;

namespace Ditty.Common
{
	public class DownloadRequestModel
	{
		public string Id;
		public string sourceUrl;
		public string cacheUrl;
		public Task<string> downloadTask;
		public EventWaitHandle downloadStarted;
		public int bytesToDownload;
		public Func<bool> StillNeeded;

		public DownloadRequestModel (string id, string source, EventWaitHandle eventWait, int size = 0)
		{
			this.Id = id;
			this.sourceUrl = source;
			this.downloadStarted = eventWait;
			this.bytesToDownload = size;
			this.cacheUrl = null;
			this.downloadTask = null;
			this.StillNeeded = null;
		}
	}
}
