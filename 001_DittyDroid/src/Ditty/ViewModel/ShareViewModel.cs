/*
 * Drives the share screen. Each share option string picks a path: Share pauses playback, blurs the
 * preview and has ShareController render the Ditty while it reports progress, then posts it
 * publicly, saves it privately and records it on the server, or gives the file to another app
 * through ShareTo. FeedShare starts from a Ditty of a feed instead: it takes a private Ditty's own
 * URL, or the cached download of a public one, and calls the same ShareTo.
 * ShareController.Instance.videoRendering is the shared guard, and Share, TogglePlay and
 * BackPressed all do nothing while it is set. CreateWrapper resets the result state and the
 * hashtag each time the screen is built, and EnterWrapper and LeaveWrapper keep the replay button
 * and the player in step.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.Droid;
using Ditty.SAL.Social;

using GalaSoft.MvvmLight.Command;

using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty.ViewModel
{
    /// <summary>
    /// The share screen (Locator.Share): the caption, the look the Ditty is rendered with, and the
    /// ways it leaves the screen: posted publicly, saved privately, or handed to another app of the
    /// device. A Ditty of a feed is shared to other apps from its cell (FeedShare).
    /// </summary>
    public class ShareViewModel : GenericViewModel
    {
        #region Sharing options
        /// <summary>
        /// The option keys a view passes as the command parameter. Share and ShareTo compare the
        /// parameter with these exact strings, so a key that matches none of them still renders the
        /// video and sets ShareComplete, but sends the file nowhere.
        /// </summary>
        public readonly string sharePublic = "public";
        public readonly string sharePrivate = "private";
        public readonly string shareInstagram = "instagram";
        public readonly string shareMessenger = "messenger";
        public readonly string shareOtherApp = "more";
        public readonly string shareCameraRoll = "download";
        public readonly string shareFacebook = "facebook";
        public readonly string shareTwitter = "twitter";
        #endregion

        #region Fields
        private string captionText = string.Empty;
        private bool hashtagDittyEnabled;
        private string hashTagText = string.Empty;
        private bool blurGL;
        private float currentProgress;
        private string currentSharingOption;
        private bool shareComplete;
        private bool purchaseBarEnabled;
        /// <summary>
        /// Turns away a second FeedShare call while one is still fetching; its finally block clears
        /// it.
        /// </summary>
        private bool feedSharing;
        private DittyVideo feedShareVideo;
        /// <summary>
        /// Starts as Transparent, the look used while playing; EnterWrapper then sets it from the
        /// player's real state.
        /// </summary>
        private ReplayButtonState replayButtonStateProperty = ReplayButtonState.Transparent;

        private RelayCommand<string> shareCommand;
        private RelayCommand<string> shareIfLoggedInCommand;
        private RelayCommand togglePlay;
        #endregion

        #region Properties
        /// <summary>
        /// Locator.ShareService cast with as, so it is null if the registered service is not a
        /// ShareVideo; CreateWrapper uses ?. on it.
        /// </summary>
        private ShareVideo ShareService => Locator.ShareService as ShareVideo;

        public string CaptionText
        {
            get { return captionText; }
            // A null from the view is stored as the empty string, so CaptionText never returns
            // null.
            set { Set(ref captionText, value ?? string.Empty); }
        }

        public bool HashtagDittyEnabled
        {
            get { return hashtagDittyEnabled; }
            set { Set(ref hashtagDittyEnabled, value); }
        }

        public string HashTagText
        {
            get { return hashTagText; }
            set { Set(ref hashTagText, value); }
        }

        /// <summary>
        /// The Ditty is being rendered: the preview is covered and the buttons are off.
        /// </summary>
        public bool BlurGL
        {
            get { return blurGL; }
            set { Set(ref blurGL, value); }
        }

        /// <summary>
        /// The progress of the render, 0 to 1.
        /// </summary>
        public float CurrentProgress
        {
            get { return currentProgress; }
            set { Set(ref currentProgress, value); }
        }

        /// <summary>
        /// The app the Ditty is being handed to, or null.
        /// </summary>
        public string CurrentSharingOption
        {
            get { return currentSharingOption; }
            set { Set(ref currentSharingOption, value); }
        }

        public bool ShareComplete
        {
            get { return shareComplete; }
            set { Set(ref shareComplete, value); }
        }

        public bool PurchaseBarEnabled
        {
            get { return purchaseBarEnabled; }
            set { Set(ref purchaseBarEnabled, value); }
        }

        /// <summary>
        /// A Ditty of a feed is being fetched and handed to another app.
        /// </summary>
        public bool FeedSharing
        {
            get { return feedSharing; }
            set { Set(ref feedSharing, value); }
        }

        public DittyVideo FeedShareVideo
        {
            get { return feedShareVideo; }
            set { Set(ref feedShareVideo, value); }
        }

        public ReplayButtonState ReplayButtonStateProperty
        {
            get { return replayButtonStateProperty; }
            set { Set(ref replayButtonStateProperty, value); }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Renders the Ditty and sends it the way the parameter names.
        /// </summary>
        public RelayCommand<string> ShareCommand
        {
            get
            {
                // Built once and cached. RelayCommand does not await the lambda, so the Task that
                // Share returns is never observed by the command.
                return shareCommand ?? (shareCommand = new RelayCommand<string>(async (option) => await Share(option)));
            }
        }

        /// <summary>
        /// Posting and saving are for signed-in users; the share screen asks a guest to sign up.
        /// </summary>
        public RelayCommand<string> ShareIfLoggedInCommand
        {
            get
            {
                return shareIfLoggedInCommand ?? (shareIfLoggedInCommand = new RelayCommand<string>((option) =>
                {
                    // For a guest nothing runs here; only a signed-in user reaches ShareCommand.
                    if (SessionManager.Instance.IsLoggedIn)
                    {
                        ShareCommand.Execute(option);
                    }
                }));
            }
        }

        public RelayCommand TogglePlay
        {
            get
            {
                return togglePlay ?? (togglePlay = new RelayCommand(() =>
                {
                    // While a render runs the preview player is left alone, so a tap cannot start
                    // playback over it.
                    if (ShareController.Instance.videoRendering)
                    {
                        return;
                    }

                    var opengl = Locator.OpenGLViewModel;
                    // The button shows the play icon while paused and goes transparent while
                    // playing.
                    if (opengl.IsPlaying)
                    {
                        opengl.Pause();
                        ReplayButtonStateProperty = ReplayButtonState.PlayIcon;
                    }
                    else
                    {
                        opengl.Play();
                        ReplayButtonStateProperty = ReplayButtonState.Transparent;
                    }
                }));
            }
        }
        #endregion

        #region Share
        private async Task Share(string option)
        {
            // A null or empty option, or a render already in progress, is ignored.
            if (string.IsNullOrEmpty(option) || ShareController.Instance.videoRendering)
            {
                return;
            }

            // Public and private leave CurrentSharingOption untouched; only the targets that hand
            // the file to an app set it.
            if (option != sharePublic && option != sharePrivate)
            {
                CurrentSharingOption = option;
            }

            // Playback stops and the replay button is disabled before the render; progress
            // restarts at 0 and the blur covers the preview until RenderVideo returns.
            Locator.OpenGLViewModel.Pause();
            ReplayButtonStateProperty = ReplayButtonState.Disable;
            ShareComplete = false;
            CurrentProgress = 0f;
            BlurGL = true;

            // The callback writes each progress value straight into CurrentProgress for the bound
            // view. A null or empty path means the render gave no file.
            string videoPath = await ShareController.Instance.RenderVideo(progress => CurrentProgress = progress);

            BlurGL = false;
            ReplayButtonStateProperty = ReplayButtonState.PlayIcon;

            // After a failed render the app target is cleared and ShareComplete stays false, so
            // the screen stays where it is.
            if (string.IsNullOrEmpty(videoPath))
            {
                CurrentSharingOption = null;
                return;
            }

            // Public and private report success through the service's failure checks, which are
            // read right after each call.
            if (option == sharePublic)
            {
                ShareService.UploadPublic(videoPath);
                ShareComplete = !ShareService.SavePublicFailed();
            }
            else if (option == sharePrivate)
            {
                ShareService.SavePrivate(videoPath);
                ShareComplete = !ShareService.SavePrivateFailed();
                // The server record is written only after the private save succeeded, because
                // SavePrivateRecord reads the Ditty back from the private path.
                if (ShareComplete)
                {
                    await SavePrivateRecord();
                }
            }
            else
            {
                // An app target counts as complete as soon as the file is handed off, and returns
                // early, so it never navigates to the feed.
                ShareTo(option, videoPath);
                ShareComplete = true;
                CurrentSharingOption = null;
                return;
            }

            // A completed public or private share goes on to the main feed; a failed one stays on
            // this screen.
            if (ShareComplete)
            {
                Locator.NavigationService.NavigateTo("MainFeedView");
            }
        }

        /// <summary>
        /// A Ditty of a feed, handed to another app: its file (a public one is fetched to the cache first).
        /// </summary>
        public async void FeedShare(DittyVideo video, string option)
        {
            // A null Ditty, or a feed share still in flight, is dropped.
            if (video == null || FeedSharing)
            {
                return;
            }

            FeedShareVideo = video;
            FeedSharing = true;
            try
            {
                // A private Ditty's VideoUrl is used as the file path directly. A public one is
                // downloaded into DeviceCache if it is not there yet, and its cached path is then
                // looked up again, which can still come back null.
                string videoPath = video.IsPrivate ? video.VideoUrl : null;
                if (!video.IsPrivate)
                {
                    if (DeviceCache.CheckCache(video.VideoUrl) == null)
                    {
                        await DeviceCache.DownloadFileAndCache(video.VideoUrl);
                    }
                    videoPath = DeviceCache.CheckCache(video.VideoUrl)?.Path;
                }

                if (!string.IsNullOrEmpty(videoPath))
                {
                    // The service is cleared before the hand-off, as CreateWrapper does for the
                    // share screen.
                    ShareService.Clear();
                    ShareTo(option, videoPath);
                }
            }
            catch (Exception exception)
            {
                // Download and hand-off errors are reported and not rethrown; as an async void
                // method, nothing could catch them.
                Locator.CrashLogService.Report(exception);
            }
            finally
            {
                // Reset on every exit path, so the next FeedShare call is accepted.
                FeedSharing = false;
            }
        }

        /// <summary>
        /// Maps an option key to one ShareVideo call; a key that matches none of the six does
        /// nothing.
        /// </summary>
        private void ShareTo(string option, string videoPath)
        {
            if (option == shareInstagram)
            {
                ShareService.ShareInstagram(videoPath);
            }
            else if (option == shareMessenger)
            {
                ShareService.ShareMessenger(videoPath);
            }
            else if (option == shareOtherApp)
            {
                ShareService.ShareToOtherApp(videoPath);
            }
            else if (option == shareCameraRoll)
            {
                ShareService.SaveToCameraRoll(videoPath);
            }
            else if (option == shareFacebook)
            {
                ShareService.ShareFacebook(videoPath);
            }
            else if (option == shareTwitter)
            {
                ShareService.ShareTwitter(videoPath);
            }
        }

        /// <summary>
        /// The server keeps the record of the Ditty just saved privately (its files stay on the device).
        /// </summary>
        private async Task SavePrivateRecord()
        {
            try
            {
                // The first Ditty loaded from the private path is taken as the one just saved; if
                // none is found, no record is sent.
                var saved = DittyVideoManager.Instance.LoadPrivateDittyVideos(ShareService.GetVideoPrivatePath()).FirstOrDefault();
                if (saved != null)
                {
                    await SocialService.Instance.SavePrivateDitty(saved.ToDictionary());
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged, since the private save itself has already succeeded.
                Locator.CrashLogService.Report(exception);
            }
        }
        #endregion

        #region Navigation
        public void BackPressed()
        {
            // Back does nothing during a render. Leaving asks the player to rebuild the song and
            // turns off the filter.
            if (ShareController.Instance.videoRendering)
            {
                return;
            }

            Locator.OpenGLViewModel.RebuildSong = true;
            Locator.OpenGLViewModel.EnableFilter = false;
            Locator.NavigationService.GoBack();
        }
        #endregion

        #region Wrapper Implementation
        public override void CreateWrapper()
        {
            base.CreateWrapper();

            // Each fresh share screen starts from a cleared service, with no result, no target and
            // zero progress.
            ShareService?.Clear();
            ShareComplete = false;
            CurrentSharingOption = null;
            CurrentProgress = 0f;

            var song = DittySession.Instance.CurrentSong;
            // "#Ditty", followed by the song's extra hashtag when it has one; for example, an
            // extra "#summer" gives "#Ditty #summer". With no current song, the purchase bar stays
            // off.
            HashTagText = string.IsNullOrEmpty(song?.ExtraHashTag) ? "#Ditty" : "#Ditty " + song.ExtraHashTag;
            PurchaseBarEnabled = song != null && !song.FreeOrOwned;

            // Turned on for the share screen; BackPressed turns it off again.
            Locator.OpenGLViewModel.EnableFilter = true;
        }

        public override void EnterWrapper()
        {
            base.EnterWrapper();
            // On entry the button follows the player: transparent if playing, the play icon if
            // not.
            ReplayButtonStateProperty = Locator.OpenGLViewModel.IsPlaying ? ReplayButtonState.Transparent : ReplayButtonState.PlayIcon;
        }

        public override void LeaveWrapper()
        {
            base.LeaveWrapper();
            // Playback stops whenever the screen is left.
            Locator.OpenGLViewModel.Pause();
        }
        #endregion
    }
}
