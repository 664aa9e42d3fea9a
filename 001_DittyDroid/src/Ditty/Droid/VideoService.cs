using System;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.Media;
using Java.IO;
using Ditty_Droid;
using Evvitec.Video;
using static Ditty.Common.Locator;
using TweenEngine;

namespace Ditty.Droid
{
    public class VideoService : IVideoService
    {
        VideoReader videoReader;
        VideoWriter videoWriter;
        VideoBlender blender;

        public volatile Task stopTask = null;

        public event EventHandler<bool> VideoEndEvent;

        public VideoService() { }

        public string GetGifPath()
        {
            return GetVideoPath() + "/GIF/";
        }

        public string GetVideoPath()
        {
            File dir = Application.Context.GetExternalFilesDir(null);
            if(dir == null)
            {
                dir = Application.Context.FilesDir;
            }
            return dir.AbsolutePath;
        }

        //PUBLIC VIDEO PLAY METHODS

        //Play video from start to finish (maybe with loop). When the video has ended call EndOfVideo() to trigger the VideoEndEvent.
        public void Play(string videoFilePath, Timeline timeline, bool loop = false, int durationMS = 0)
        {
            DoPlay(videoFilePath, timeline, loop, 0, durationMS);
        }
        //Play video from start to finish (no loop) within the supplied duration.
        public void Play(string videoFilePath, Timeline timeline, int durationMS)
        {
            DoPlay(videoFilePath, timeline, false, 0, durationMS);
        }
        //Play video within the specified range (start and duration).
        public void PlayAt(string videoFilePath, Timeline timeline, int startMS, int durationMS = 0, bool loop = false)
        {
            DoPlay(videoFilePath, timeline, loop, startMS, durationMS);
        }

        private void DoPlay(string videoFilePath, Timeline timeline, bool loop = false, int startMS = 0, int durationMS = 0)
        {
            if(videoReader == null)
            {
                videoReader = new VideoReader(DeviceTextureManager.VideoTextureID);
            }

            //Start with thread running
            if(!videoReader.IsPlaying)
            {
                videoReader.AsyncOpenAndPlay(videoFilePath, timeline, loop, startMS, durationMS);
            }
        }

        public void Pause(bool pause)
        {
            if(IsPlaying())
            {
                videoReader.Pause(pause);
            }
        }

        public void Seek(int seekPosMS, bool precise = true)
        {
            if(IsPlaying())
            {
                videoReader.Seek(seekPosMS, precise);
            }
        }

        public void SyncToTimeline()
        {
            if(IsPlaying())
            {
                videoReader.Sync();
            }
        }

        public void ChangeStartPos(int startPosMS)
        {
            if(IsPlaying())
            {
                videoReader.ChangeStartPos(startPosMS);
            }
        }

        public void ChangeDuration(int durationMS)
        {
            if(IsPlaying())
            {
                videoReader.ChangeDuration(durationMS);
            }
        }

        //Is the player playing
        public bool IsPlaying() 
        {
            return videoReader != null && videoReader.IsPlaying;
        }

        //Check if there are any frames available in storage.
        //Avoids initial black frame.
        public bool PlayIsReady()
        {
            if(videoReader != null)
            {
                if(videoReader.mTexture != null)
                {
                    return videoReader.mTexture.ReadyCount() > 0;
                }
                else if(!IsPlaying() && videoReader.mOldTexture != null)
                {
                    //Video has finished so current player is no longer valid, but we still need to allow flips
                    //check old player to see if we can do our first frame.
                    return videoReader.mOldTexture.ReadyCount() > 0;
                }
            }
            return false;    
        }

        //Check if a new frame is ready to flip.
        //Only allow 4 video frames to buffer ahead before returning true.
        //This is used to sync to the render loop (once per frame minimum).
        public bool FlipIsReady()
        {
            if(videoReader != null)
            {
                if(videoReader.mTexture != null)
                {
                    return (videoReader.mTexture.ReadyCount() > 0 && videoReader.mTexture.ReadyCount() < 5);
                }
                else if(!IsPlaying() && videoReader.mOldTexture != null)
                {
                    //Video has finished so current player is no longer valid, but we still need to allow flips
                    //check old player to see if we can do our first frame.
                    return (videoReader.mOldTexture.ReadyCount() > 0 && videoReader.mOldTexture.ReadyCount() < 5);  
                }
            }
            return false;   
        }

        public async Task Rewind()
        {
            if(videoReader != null)
            {
                videoReader.Seek(0);
            }
        }

        public async Task<bool> Stop(bool wait = false)
        {
            if(videoReader != null)
            {
                if(stopTask == null)
                {
                    stopTask = videoReader.Stop(wait);
                    //Wait for stop to finish from IO operations
                    await stopTask;
                    stopTask = null;
                }
                else
                {
                    await stopTask;
                }
            }    
            return true;
        }

        public void EndOfVideo(bool looping)
        {
            if(VideoEndEvent != null)
            {
                VideoEndEvent(this, looping);
            }
        }

        public async void ClosePlayer()
        {
            if(videoReader != null)
            {
                //Stop everything and clean up arrays
                await videoReader.Stop(false); 
                videoReader.ClearTextureObject();     
                videoReader = null; 
            }

            //Restore video texture for shader
            DeviceTextureManager.RefreshVideoTexture();
        }

        public int GetVideoDuration(string filePath)
        {
            VideoInfo info = GetVideoInfo(filePath);
            return info.duration;
        }

        public VideoInfo GetVideoInfo(string videoFilePath)
        {
            VideoInfo info = new VideoInfo();

            FileInputStream fs;
            try
            {
                fs = new FileInputStream(videoFilePath);
            }
            catch (Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Log("VideoFile Not found Exception: " + ex.StackTrace);
                return info;
            }
            //MediaMetadataRetriever is a 'reasonably' lightweight class
            MediaMetadataRetriever metaRetrieverMedia = new MediaMetadataRetriever();
            metaRetrieverMedia.SetDataSource(fs.FD);
            string rot = metaRetrieverMedia.ExtractMetadata(MetadataKey.VideoRotation);
            string w = metaRetrieverMedia.ExtractMetadata(MetadataKey.VideoWidth);
            string h = metaRetrieverMedia.ExtractMetadata(MetadataKey.VideoHeight);
            string d = metaRetrieverMedia.ExtractMetadata(MetadataKey.Duration);
            try
            {
                info.width = Int32.Parse(w);
                info.height = Int32.Parse(h);
                info.duration = Int32.Parse(d);
                info.rotation = Int32.Parse(rot);
            }
            catch (Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Log("Media Parse Exeption: " + ex.StackTrace);
            }
            metaRetrieverMedia.Release();
            metaRetrieverMedia = null;
            fs.Close();
            return info;
        }

        public string OpenForWrite(string filename, string audioFilePath, bool highCompress)
        {
            if(videoWriter == null)
            {
                videoWriter = new VideoWriter();
                return videoWriter.Open(filename, audioFilePath); 
            }
            return String.Empty;
        }

        public void CloseWrite(bool cancel = false)
        {
            if(videoWriter != null)
            {
                videoWriter.Close(false);
                videoWriter = null;
            }
        }

        public void BindWriteSurface(bool firstpass = true)
        {
            if(videoWriter != null)
            {
                videoWriter.BindSurface(firstpass);
            }
        }

        public void UnbindWriteSurface(bool finalpass = true)
        {
            if(videoWriter != null)
            {
                videoWriter.UnbindSurface(finalpass);
            }
        }

        public void SwapWriteSurface()
        {
            if(videoWriter != null)
            {
                videoWriter.SwapSurface();
            }
        }

        public bool IsWriting()
        {
            return (videoWriter != null);
        }

        //Add watermark image
        public void WriteWatermarkVideo(string origVideoFile, string newVideoFile, Action<bool> finished = null)
        {
            if(blender == null)
            {
                blender = new VideoBlender();
            }
            blender.Open(origVideoFile, String.Empty, newVideoFile, finished);
        }

        public string DeviceName()
        {
            return Android.OS.Build.Model;
        }

        public static string GetVideoFilePath(string videoName)
        {
            string path = null;
            File dir = Application.Context.GetExternalFilesDir(null);
            if (dir != null)
            {
                dir = new File(dir.AbsolutePath, "Ditty");
                dir.Mkdirs();
                path = System.IO.Path.Combine(dir.AbsolutePath, videoName);
            }
            return path;
        }
    }
}
