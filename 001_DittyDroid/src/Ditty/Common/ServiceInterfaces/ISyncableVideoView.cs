/*
 * Contract for a view that syncs to a video time and loads song data under a cancellation token.
 * It also caches a rendered song with its lyrics and bytes, reports readiness, and takes an action
 * to run on load.
 */
using System;
using Ditty.Common;
using System.Threading;
using System.Threading.Tasks;

namespace Ditty.Common.ServiceInterfaces
{
    public interface ISyncableVideoView
    {
        Task SyncVideoTime(double currentTime);

        Task<bool> SetSongData(CancellationToken token);
        void CacheRenderedSong(Song song, string lyrics, byte[] songBytes);
        bool IsReady();
        void SetOnLoadCompletedAction(Action action);
    }
}
