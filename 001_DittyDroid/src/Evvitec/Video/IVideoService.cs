/*
 * Video contract covering playback tied to a tween timeline, writing output through a write
 * surface with an audio file, and queries such as duration and info. An end-of-video event carries
 * a bool.
 */
using System;
using System.Threading.Tasks;
using TweenEngine;

namespace Evvitec.Video
{
    public interface IVideoService
    {
        event EventHandler<bool> VideoEndEvent;

        /// <summary>
        /// A call with only a path and a timeline matches this overload, with loop false and
        /// duration zero; an int third argument matches the next overload instead.
        /// </summary>
        void Play( string videoFilePath, Timeline timeline, bool loop = false, int durationMS = 0 );
        void Play( string videoFilePath, Timeline timeline, int durationMS );

        void PlayAt( string videoFilePath, Timeline timeline, int startMS, int durationMS = 0, bool loop = false );

        void Pause( bool pause );

        Task Rewind();

        void Seek( int seekPosMS, bool precise = true );

        void SyncToTimeline();

        void ChangeStartPos( int startPosMS );
        void ChangeDuration( int durationMS );

        bool IsPlaying();

        bool PlayIsReady();

        bool FlipIsReady();

        Task<bool> Stop( bool wait = false );

        void ClosePlayer();

        void EndOfVideo( bool looping );

        string OpenForWrite( string filename, string audioFilePath, bool highCompress );
        void CloseWrite( bool cancel = false );

        void SwapWriteSurface();

        string GetGifPath();
        string GetVideoPath();

        int GetVideoDuration( string videoFilePath );

        VideoInfo GetVideoInfo( string videoFilePath );

        /// <summary>
        /// Both pass flags default to true, so a single-pass caller can pass no arguments to either
        /// call.
        /// </summary>
        void BindWriteSurface(bool firstpass = true);

        void UnbindWriteSurface(bool finalpass = true);

        bool IsWriting();

        /// <summary>
        /// The callback defaults to null, so callers may omit it.
        /// </summary>
        void WriteWatermarkVideo( string origVideoFile, string newVideoFile, Action<bool> finished = null );

        String DeviceName();
    }
}
