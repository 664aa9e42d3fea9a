/*
 * Plays one song's preview at a time, with player and playingSong as shared state guarded by
 * playerLock. PlayPreview first stops whatever plays, marks the new song as playing, copies its
 * attachment to a temp file across awaits, then starts a MediaPlayer only if that song is still
 * the current one. StopPreview releases the player and clears the song's IsPlaying, whether it is
 * called directly, on completion or on failure.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Media;

namespace Ditty.Common
{
    // Plays the preview of a song (its "preview" audio attachment in the content database), one
    // at a time: playing another song or leaving the page stops the one playing. The song's
    // IsPlaying follows, so its play/pause icons do too.
    public class SongPlayer
    {
        public const string AttachmentName_Preview = "preview";

        private static readonly SongPlayer instance = new SongPlayer();

        public static SongPlayer Instance
        {
            get { return instance; }
        }

        private readonly object playerLock = new object();
        private MediaPlayer player;
        private Song playingSong;

        private SongPlayer()
        {
        }

        public async void PlayPreview(Song song)
        {
            StopPreview();

            if (song == null)
            {
                return;
            }

            lock (playerLock)
            {
                // The song is marked before the awaits, so a StopPreview or another PlayPreview
                // arriving meanwhile can clear or replace it.
                playingSong = song;
                song.IsPlaying = true;
            }

            try
            {
                // Each song reuses one temp file named by its DatabaseId, which is overwritten on
                // each play.
                string file = Path.Combine(Path.GetTempPath(), "preview_" + song.DatabaseId);
                using (var stream = await DataAccess.Instance.GetAttachmentStream(song.DatabaseId, AttachmentName_Preview))
                {
                    if (stream == null)
                    {
                        lock (playerLock)
                        {
                            if (playingSong == song)
                            {
                                // Monitor locks are reentrant, so StopPreview can take playerLock
                                // again while it is held here.
                                StopPreview();
                            }
                        }
                        return;
                    }

                    using (var output = File.Create(file))
                    {
                        await stream.CopyToAsync(output);
                    }
                }

                lock (playerLock)
                {
                    // Another call changed playingSong during the awaits, so this older request
                    // quietly drops out without touching the newer song.
                    if (playingSong != song)
                    {
                        return;
                    }

                    player = new MediaPlayer();
                    player.SetDataSource(file);
                    player.Prepare();
                    player.Completion += (sender, e) =>
                    {
                        // Comparing with song keeps a late completion event from stopping a newer
                        // preview.
                        if (playingSong == song)
                        {
                            StopPreview();
                        }
                    };
                    player.Start();
                }
            }
            catch (Exception ex)
            {
                lock (playerLock)
                {
                    if (playingSong == song)
                    {
                        StopPreview();
                    }
                }
                Locator.CrashLogService.Report(ex);
            }
        }

        public void StopPreview()
        {
            lock (playerLock)
            {
                if (player != null)
                {
                    try
                    {
                        // Stop can throw IllegalStateException in some player states; the player
                        // is still released below either way.
                        player.Stop();
                    }
                    catch (Java.Lang.IllegalStateException)
                    {
                    }
                    player.Release();
                    player = null;
                }

                if (playingSong != null)
                {
                    playingSong.IsPlaying = false;
                    playingSong = null;
                }
            }
        }
    }
}
