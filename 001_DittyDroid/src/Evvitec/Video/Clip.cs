using Ditty.Common;
using Ditty.SAL;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using IO = System.IO;
using Evvitec.GiphyAPI.SAL.Objects;
using System.Threading;

namespace Evvitec.Video
{
    public class Clip
    {
        public static float DefaultScale = 0.5f;

        public bool ClipReady;
        public bool IsDefault;
        public bool IsReject;
        public string Path;
        public ShuffledResponse SearchResponse;
        public string SearchString;
        public string Source;
        private float totalTimeUsed;
        public string Url;
        public string Word;

        public float TotalTimeUsed
        {
            get
            {
                if (IsDefault)
                {
                    return totalTimeUsed * DefaultScale;
                }
                return totalTimeUsed;
            }
            set { totalTimeUsed = value; }
        }

        public bool PrepareNewClip()
        {
            if (SearchResponse == null)
            {
                return false;
            }

            Datum hit = SearchResponse.GetGoodClip();
            if (hit == null)
            {
                return false;
            }

            Source = hit.Source;
            Url = hit.Images.Original.Mp4;

            Path = ServiceManager.Instance.VideoService.GetGifPath() + hit.Id + ".mp4";

            return true;
        }

        public async Task<bool> DownloadClip(CancellationToken token)
        {
            if (!ClipReady && !string.IsNullOrEmpty(Url) && !string.IsNullOrEmpty(Path))
            {
                Stopwatch downloadTimer = new Stopwatch();
                downloadTimer.Start();

                int timeout = 1000; // 1 second.
                Uri uri = new Uri(Url);

                // Just in case there is a transient issue, retry a few times.
                byte[] buffer = null;
                int maxCount = 5;
                int count = 0;
                HttpClientWrapper httpWrapper = new HttpClientWrapper();
                while (!token.IsCancellationRequested)
                {
                    Task<byte[]> getBytes = httpWrapper.GetByteArrayAsync(uri);
                    if (getBytes != null)
                    {
                        buffer = await getBytes;
                    }

                    if (buffer != null)
                    {
                        break;
                    }

                    try
                    {
                        await Task.Delay(timeout, token);
                    }
                    catch (TaskCanceledException)
                    {

                    }

                    if (count >= maxCount)
                    {
                        break;
                    }

                    count++;
                }

                if (buffer != null)
                {
                    try
                    {
                        // Copy bytes to storage.
                        IO.FileStream stream = new IO.FileStream(Path, IO.FileMode.Create, IO.FileAccess.Write);
                        stream.Write(buffer, 0, buffer.Length);
                        stream.Close();

                        ClipReady = true;
                        downloadTimer.Stop();
                        Dictionary<string, string> parameters = new Dictionary<string, string>();
                        parameters.Add("Download Time", downloadTimer.ElapsedMilliseconds.ToString());
                        Locator.AnalyticsService.TrackEvent("Giphy", parameters);
                    }
                    catch (Exception)
                    {
                    }
                }

                return ClipReady;
            }

            return false;
        }
    }
}
