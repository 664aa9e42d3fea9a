/*
 * Runs the enhance screen around the song that OpenGLViewModel builds and plays. CreateWrapper
 * starts BuildDitty, which keeps the loading overlay blocking and the tabs disabled until the song
 * is ready; songReady then gates playback, shuffling, recording and export. Recorded camera clips
 * and placed library videos go into the VideoStitcher held by OpenGLViewModel. Its
 * CollectionChanged event reruns UpdateClipState, which derives TimelineFull, the Next highlight
 * and the cancel/delete button from the stitcher and the current preview. The camera is started
 * and stopped with the camera tab and the page's resume, leave and destroy calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using CommonServiceLocator;
using Ditty.Common;
using Ditty.Common.Enums;
using Evvitec.Video;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty.ViewModel
{
    /// <summary>
    /// The enhance screen: plays the Ditty the engine builds for the words, and puts clips on it from
    /// three tabs: GIFs picked for the words (add, shuffle), the videos of the device's library (pick, trim)
    /// and clips recorded from the camera (hold to record, torch, karaoke). The last clip can be deleted.
    /// </summary>
    public class EnhanceViewModel : GenericViewModel
    {
        /// <summary>
        /// Tab indexes compared with TabSelectedIndex; the torch setter, StartRecording, SelectTab
        /// and UpdateClipState branch on CameraTab, LibraryTab and GifTab.
        /// </summary>
        public const int GifTab = 0;
        public const int LibraryTab = 1;
        public const int CameraTab = 2;

        /// <summary>
        /// Local preference key; once DismissEnhanceTutorialOverlay saves true, CreateWrapper stops
        /// showing the tutorial overlay.
        /// </summary>
        private const string EnhanceTutorialViewedKey = "enhanceTutorialViewed";

        #region Properties

        /// <summary>
        /// These helpers look the shared view models and the camera service up again on each access
        /// instead of keeping a field.
        /// </summary>
        private OpenGLViewModel OpenGL
        {
            get { return Locator.OpenGLViewModel; }
        }

        private VisualTimeLineBarViewModel TimeLineBar
        {
            get { return ServiceLocator.Current.GetInstance<VisualTimeLineBarViewModel>(); }
        }

        private RangeSliderViewModel RangeSlider
        {
            get { return ServiceLocator.Current.GetInstance<RangeSliderViewModel>(); }
        }

        private ICameraService Camera
        {
            get { return ServiceLocator.Current.GetInstance<ICameraService>(); }
        }

        private GifSelectionType selectedGifType = GifSelectionType.Picker;
        public GifSelectionType SelectedGifType
        {
            get { return selectedGifType; }
            set { Set(ref selectedGifType, value); }
        }

        private ReplayButtonState replayButtonState = ReplayButtonState.PlayIcon;
        public ReplayButtonState ReplayButtonStateProperty
        {
            get { return replayButtonState; }
            set { Set(ref replayButtonState, value); }
        }

        private LoadingOverlayState loadingOverlayState = LoadingOverlayState.Block;
        public LoadingOverlayState LoadingOverlayStateProperty
        {
            get { return loadingOverlayState; }
            set { Set(ref loadingOverlayState, value); }
        }

        private DeleteButtonState cancelButtonState = DeleteButtonState.Hide;
        public DeleteButtonState CancelButtonState
        {
            get { return cancelButtonState; }
            set { Set(ref cancelButtonState, value); }
        }

        /// <summary>
        /// -1 means no library cell is selected; CreateWrapper and ResetSelectedVideoCell set it
        /// back to -1.
        /// </summary>
        private int selectedLibraryVideo = -1;
        public int SelectedLibraryVideo
        {
            get { return selectedLibraryVideo; }
            set { Set(ref selectedLibraryVideo, value); }
        }

        /// <summary>
        /// Counts successful shuffles since CreateWrapper last reset it to 0.
        /// </summary>
        private int shuffleCount;
        public int ShuffleCount
        {
            get { return shuffleCount; }
            set { Set(ref shuffleCount, value); }
        }

        private int tabSelectedIndex;
        public int TabSelectedIndex
        {
            get { return tabSelectedIndex; }
            set { Set(ref tabSelectedIndex, value); }
        }

        private string gifOverlayText;
        public string GifOverlayText
        {
            get { return gifOverlayText; }
            set { Set(ref gifOverlayText, value); }
        }

        private bool blurGLVisible;
        public bool BlurGLVisible
        {
            get { return blurGLVisible; }
            set { Set(ref blurGLVisible, value); }
        }

        private bool cameraModeSelectionVisible;
        public bool CameraModeSelectionVisible
        {
            get { return cameraModeSelectionVisible; }
            set { Set(ref cameraModeSelectionVisible, value); }
        }

        private bool enableEnhanceCleanspeakOverlay;
        public bool EnableEnhanceCleanspeakOverlay
        {
            get { return enableEnhanceCleanspeakOverlay; }
            set { Set(ref enableEnhanceCleanspeakOverlay, value); }
        }

        private bool enableEnhanceTutorialOverlay;
        public bool EnableEnhanceTutorialOverlay
        {
            get { return enableEnhanceTutorialOverlay; }
            set { Set(ref enableEnhanceTutorialOverlay, value); }
        }

        private bool enableTouchCancelOverlay;
        public bool EnableTouchCancelOverlay
        {
            get { return enableTouchCancelOverlay; }
            set { Set(ref enableTouchCancelOverlay, value); }
        }

        private bool karaokeButtonVisible;
        public bool KaraokeButtonVisible
        {
            get { return karaokeButtonVisible; }
            set { Set(ref karaokeButtonVisible, value); }
        }

        private bool karaokeEnabled;
        public bool KaraokeEnabled
        {
            get { return karaokeEnabled; }
            set { Set(ref karaokeEnabled, value); }
        }

        private bool torchButtonVisible;
        public bool TorchButtonVisible
        {
            get { return torchButtonVisible; }
            set { Set(ref torchButtonVisible, value); }
        }

        private bool torchEnabled;
        public bool TorchEnabled
        {
            get { return torchEnabled; }
            set
            {
                // MvvmLight's Set returns true only when the value changed, so the camera torch is
                // switched only on a real change and only on the camera tab; on other tabs just
                // the flag changes.
                if (Set(ref torchEnabled, value) && TabSelectedIndex == CameraTab)
                {
                    Camera.Torch(value);
                }
            }
        }

        private bool trimButtonEnabled;
        public bool TrimButtonEnabled
        {
            get { return trimButtonEnabled; }
            set { Set(ref trimButtonEnabled, value); }
        }

        private bool rangeSliderEnabled;
        public bool RangeSliderEnabled
        {
            get { return rangeSliderEnabled; }
            set { Set(ref rangeSliderEnabled, value); }
        }

        private bool nextButtonHighlighted;
        public bool NextButtonHighlighted
        {
            get { return nextButtonHighlighted; }
            set { Set(ref nextButtonHighlighted, value); }
        }

        /// <summary>
        /// Turned off with TabEnabled while a clip is recording so the pager cannot leave the
        /// camera; StopRecording turns both back on.
        /// </summary>
        private bool pagerScrollEnabled = true;
        public bool PagerScrollEnabled
        {
            get { return pagerScrollEnabled; }
            set { Set(ref pagerScrollEnabled, value); }
        }

        private bool purchaseBarEnabled;
        public bool PurchaseBarEnabled
        {
            get { return purchaseBarEnabled; }
            set { Set(ref purchaseBarEnabled, value); }
        }

        private bool tabEnabled = true;
        public bool TabEnabled
        {
            get { return tabEnabled; }
            set { Set(ref tabEnabled, value); }
        }

        private bool timelineFull;
        /// <summary>
        /// Mirrors VideoStitcher.IsFull through UpdateClipState; while true, StartRecording and
        /// PreviewLibraryVideo refuse to add anything.
        /// </summary>
        public bool TimelineFull
        {
            get { return timelineFull; }
            set { Set(ref timelineFull, value); }
        }

        #endregion

        #region Commands

        public RelayCommand GifButtonCommand { get; private set; }
        public RelayCommand RecordDown { get; private set; }
        public RelayCommand RecordUp { get; private set; }
        public RelayCommand RaiseDeleteCommand { get; private set; }
        public RelayCommand CancelDeleteCommand { get; private set; }
        public RelayCommand ToggleTrim { get; private set; }
        public RelayCommand ToggleTorch { get; private set; }
        public RelayCommand ToggleKaraoke { get; private set; }
        public RelayCommand TogglePlay { get; private set; }
        public RelayCommand DismissLoadingOverlay { get; private set; }
        public RelayCommand DismissEnhanceTutorialOverlay { get; private set; }
        public RelayCommand DismissCleanspeakOverlay { get; private set; }
        public RelayCommand NavigateBackCommand { get; private set; }
        public RelayCommand NavigateToShareCommand { get; private set; }
        public RelayCommand<int> SelectTabCommand { get; private set; }

        #endregion

        // the library video shown on the Ditty before it is placed
        private VideoItem previewVideo;
        /// <summary>
        /// Start and length of the previewed part in seconds, as the range slider gives them; they
        /// are multiplied by 1000 only when the clip is placed (2.5 s becomes 2500 ms).
        /// </summary>
        private double previewStart;
        private double previewLength;

        // the clip being recorded
        private string recordPath;
        /// <summary>
        /// The recorded clip's length is taken from this wall clock, restarted in StartRecording
        /// and stopped in StopRecording, not read from the written file.
        /// </summary>
        private readonly Stopwatch recordWatch = new Stopwatch();

        /// <summary>
        /// True only after BuildDitty succeeds; Play, ShuffleGifs, StartRecording and
        /// ExportAndShare do nothing while it is false.
        /// </summary>
        private bool songReady;

        public EnhanceViewModel()
        {
            GifButtonCommand = new RelayCommand(async () => await ShuffleGifs());
            RecordDown = new RelayCommand(StartRecording);
            RecordUp = new RelayCommand(StopRecording);
            RaiseDeleteCommand = new RelayCommand(RaiseDelete);
            CancelDeleteCommand = new RelayCommand(CancelDelete);
            // The slider can only turn on while trimming is allowed; when TrimButtonEnabled is
            // false this toggle always leaves it off.
            ToggleTrim = new RelayCommand(() => RangeSliderEnabled = TrimButtonEnabled && !RangeSliderEnabled);
            ToggleTorch = new RelayCommand(() => TorchEnabled = !TorchEnabled);
            ToggleKaraoke = new RelayCommand(() => KaraokeEnabled = !KaraokeEnabled);
            TogglePlay = new RelayCommand(PlayPause);
            DismissLoadingOverlay = new RelayCommand(() =>
            {
                // While the overlay is in Block state (building or exporting) tapping it does
                // nothing; after a failed build (Button) or a timeout it leaves the screen.
                if (LoadingOverlayStateProperty == LoadingOverlayState.Button || LoadingOverlayStateProperty == LoadingOverlayState.Timeout)
                {
                    NavigateBackCommand.Execute(null);
                }
            });
            DismissEnhanceTutorialOverlay = new RelayCommand(() =>
            {
                EnableEnhanceTutorialOverlay = false;
                Locator.LocalPrefsService.SaveBool(EnhanceTutorialViewedKey, true);
            });
            DismissCleanspeakOverlay = new RelayCommand(() => EnableEnhanceCleanspeakOverlay = false);
            NavigateBackCommand = new RelayCommand(() =>
            {
                // Playback is paused before leaving so the song does not keep playing behind the
                // previous page.
                Pause();
                Locator.NavigationService.GoBack();
            });
            NavigateToShareCommand = new RelayCommand(async () => await ExportAndShare());
            SelectTabCommand = new RelayCommand<int>(SelectTab);

            // the song ends on the GL thread
            OpenGL.SongFinished += (sender, e) => AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                ReplayButtonStateProperty = ReplayButtonState.PlayIcon;
                TimeLineBar.ProgressBarOn = false;
            });
            // Any add, remove or clear on the stitcher's clips reruns UpdateClipState, so AddClip
            // and RemoveLastClip need no explicit refresh afterwards.
            OpenGL.VideoStitcher.VideoClips.CollectionChanged += (sender, e) => UpdateClipState();
        }

        #region Life cycle

        public override void CreateWrapper()
        {
            base.CreateWrapper();
            ShuffleCount = 0;
            SelectedGifType = GifSelectionType.Picker;
            SelectedLibraryVideo = -1;
            TabSelectedIndex = GifTab;
            // The purchase bar shows only when a song is chosen and it is neither free nor owned.
            PurchaseBarEnabled = DittySession.Instance.CurrentSong != null && !DittySession.Instance.CurrentSong.FreeOrOwned;
            EnableEnhanceTutorialOverlay = !Locator.LocalPrefsService.GetBool(EnhanceTutorialViewedKey);
            // BuildDitty is started but not awaited: CreateWrapper returns while the song builds,
            // and the blocking overlay set inside it keeps the screen covered until it finishes.
            var build = BuildDitty();
        }

        public override void EnterWrapper()
        {
            base.EnterWrapper();
        }

        public override void ResumeWrapper()
        {
            base.ResumeWrapper();
            // Pairs with LeaveWrapper, which stops the camera on the camera tab, so coming back to
            // that tab reopens it.
            if (TabSelectedIndex == CameraTab)
            {
                StartCamera();
            }
        }

        public override void LeaveWrapper()
        {
            base.LeaveWrapper();
            Pause();
            if (TabSelectedIndex == CameraTab)
            {
                // Recording is stopped before the camera so the clip is finished and can be added
                // to the stitcher; StopRecording does nothing if no recording runs.
                StopRecording();
                StopCamera();
            }
        }

        public override void DestroyWrapper()
        {
            base.DestroyWrapper();
            // Stops the GL playback for good when the page is destroyed, and releases the camera
            // whichever tab was open.
            OpenGL.Stop();
            StopCamera();
        }

        public void DisableTorch()
        {
            // Through the setter this already switches the torch off on the camera tab when it was
            // on; the explicit call also covers a torch left on while the flag was already false.
            TorchEnabled = false;
            if (TabSelectedIndex == CameraTab)
            {
                Camera.Torch(false);
            }
        }

        #endregion

        #region Ditty

        /// <summary>
        /// Renders the song for the words of the session and builds the Ditty; the loading overlay blocks meanwhile.
        /// </summary>
        private async Task BuildDitty()
        {
            // Cleared first so a rebuild refuses play, shuffle, record and export until the new
            // song is ready.
            songReady = false;
            LoadingOverlayStateProperty = LoadingOverlayState.Block;
            TabEnabled = false;

            var session = DittySession.Instance;
            // A blank message short-circuits past BuildSong and takes the failure path.
            bool built = !string.IsNullOrWhiteSpace(session.Message)
                && await OpenGL.BuildSong(session.Message, session.CurrentSong, session.CategoryChosen);

            if (!built)
            {
                // The tabs stay disabled and the overlay switches to its button, which
                // DismissLoadingOverlay turns into navigating back.
                LoadingOverlayStateProperty = LoadingOverlayState.Button;
                return;
            }

            songReady = true;
            // The timeline is sized to the song's duration, and the preview bar is cleared before
            // playback starts.
            TimeLineBar.TotalTime = OpenGL.SongData.Duration;
            TimeLineBar.FakeClipLength = 0;
            LoadingOverlayStateProperty = LoadingOverlayState.Disabled;
            TabEnabled = true;
            Play();
        }

        private void PlayPause()
        {
            // The choice follows OpenGL's own playing state, not ReplayButtonStateProperty.
            if (OpenGL.IsPlaying)
            {
                Pause();
            }
            else
            {
                Play();
            }
        }

        private void Play()
        {
            // Calls from recording or previewing before the song is built leave playback stopped.
            if (!songReady)
            {
                return;
            }
            OpenGL.Play();
            ReplayButtonStateProperty = ReplayButtonState.Transparent;
            TimeLineBar.ProgressBarOn = true;
        }

        private void Pause()
        {
            OpenGL.Pause();
            ReplayButtonStateProperty = ReplayButtonState.PlayIcon;
            TimeLineBar.ProgressBarOn = false;
        }

        /// <summary>
        /// Picks other GIFs for the words; the GIF bar covers the Ditty meanwhile.
        /// </summary>
        private async Task ShuffleGifs()
        {
            // BlurGLVisible doubles as a busy flag, so a second tap during a pick is ignored.
            if (!songReady || BlurGLVisible)
            {
                return;
            }

            Pause();
            SelectedGifType = GifSelectionType.Shuffle;
            BlurGLVisible = true;
            GifOverlayText = Locator.StringService.GetString("enhance_gif_overlay_text");

            bool picked = await OpenGL.PickGifs(DittySession.Instance.Message, DittySession.Instance.CategoryChosen);

            BlurGLVisible = false;
            GifOverlayText = null;
            // On a successful pick the new GIFs play from the song's start; on failure the Ditty
            // stays paused where it was.
            if (picked)
            {
                ShuffleCount++;
                OpenGL.Seek(0);
                Play();
            }
        }

        #endregion

        #region Tabs

        private void SelectTab(int index)
        {
            // Tapping the current tab again does nothing, except on the camera tab, where it runs
            // StartCamera once more.
            if (index == TabSelectedIndex && index != CameraTab)
            {
                return;
            }

            int previous = TabSelectedIndex;
            TabSelectedIndex = index;

            // Leaving the library tab drops the selected cell and any unplaced preview, e.g.
            // Library to Camera resets the cell, starts the camera, then refreshes the clip state.
            if (previous == LibraryTab && index != LibraryTab)
            {
                ResetSelectedVideoCell();
            }

            if (index == CameraTab)
            {
                StartCamera();
            }
            else if (previous == CameraTab)
            {
                StopCamera();
            }

            UpdateClipState();
        }

        private void StartCamera()
        {
            var camera = Camera;
            // Create must run before Start; the torch button shows only when the camera reports a
            // torch.
            camera.Create();
            camera.Start(-1);
            CameraModeSelectionVisible = true;
            KaraokeButtonVisible = true;
            TorchButtonVisible = camera.HasTorch();
        }

        private void StopCamera()
        {
            // The flag is reset so the torch toggle starts off the next time the camera opens.
            if (TorchEnabled)
            {
                TorchEnabled = false;
            }
            Camera.Stop();
            CameraModeSelectionVisible = false;
            KaraokeButtonVisible = false;
            TorchButtonVisible = false;
        }

        #endregion

        #region Record

        private void StartRecording()
        {
            // Refused before the song is ready, off the camera tab, when no time is left on the
            // song, or while a recording already runs.
            if (!songReady || TabSelectedIndex != CameraTab || TimelineFull || Camera.IsRecording())
            {
                return;
            }

            // Each recording gets its own file in the video folder, named with a 32-digit hex
            // GUID.
            recordPath = Path.Combine(Locator.VideoService.GetVideoPath(), "record_" + Guid.NewGuid().ToString("N") + ".mp4");
            // The camera may answer another path; an empty answer means recording did not start
            // and nothing else changes.
            recordPath = Camera.StartRecord(recordPath);
            if (string.IsNullOrEmpty(recordPath))
            {
                return;
            }

            // Tabs and pager are locked, and the song jumps to where the new clip will sit so the
            // recording plays along with its own slot.
            recordWatch.Restart();
            PagerScrollEnabled = false;
            TabEnabled = false;
            OpenGL.Seek(OpenGL.VideoStitcher.NextStartTime);
            Play();
        }

        private void StopRecording()
        {
            // Without a running recording this returns at once, so LeaveWrapper can call it on the
            // camera tab without checking.
            if (!Camera.IsRecording())
            {
                return;
            }

            recordWatch.Stop();
            Camera.StopRecord();
            Pause();
            PagerScrollEnabled = true;
            TabEnabled = true;
            TimeLineBar.FakeClipLength = 0;

            // AddClip cuts the length to the time left: with a 10000 ms song and clips ending at
            // 7000, a 4200 ms recording becomes a clip from 7000 to 10000, played from the start
            // of its file.
            var length = (int)recordWatch.ElapsedMilliseconds;
            // A zero length or a missing file adds no clip, though the locks and the preview bar
            // have already been reset above.
            if (length > 0 && File.Exists(recordPath))
            {
                OpenGL.VideoStitcher.AddClip(recordPath, 0, length, false);
                OpenGL.CurrentState = DittyVideoState.Camera;
            }
        }

        #endregion

        #region Library

        /// <summary>
        /// Shows a library video on the Ditty where the next clip goes, ready to trim.
        /// </summary>
        public void PreviewLibraryVideo(VideoItem video)
        {
            if (video == null || TimelineFull)
            {
                return;
            }

            previewVideo = video;
            previewStart = 0;
            // The duration is in seconds and TimeLeft in ms: with 3500 ms left an 8 s video
            // previews as 3.5 s, drawn as a 3500 ms fake clip.
            previewLength = Math.Min(video.Duration, OpenGL.VideoStitcher.TimeLeft / 1000.0);
            TimeLineBar.FakeClipLength = (int)(previewLength * 1000);
            RangeSlider.SetVideo(video.Duration, OpenGL.VideoStitcher.TimeLeft / 1000.0, video.IsImage);
            // Images cannot be trimmed, so the trim button stays off for them.
            TrimButtonEnabled = !video.IsImage;
            CancelButtonState = DeleteButtonState.Cancel;
            OpenGL.Seek(OpenGL.VideoStitcher.NextStartTime);
            Play();
        }

        /// <summary>
        /// Places the previewed library video (as trimmed) after the last clip.
        /// </summary>
        public void PlaceLibraryVideo(VideoItem video)
        {
            // A different or missing video is previewed first; the check below stops placement
            // when no video has been previewed at all.
            if (video == null || video != previewVideo)
            {
                PreviewLibraryVideo(video);
            }
            if (previewVideo == null)
            {
                return;
            }

            // Start and length go from seconds to ms; AddClip cuts the length again to the time
            // left and answers null without adding when the song is full.
            OpenGL.VideoStitcher.AddClip(previewVideo.FileUrl, (int)(previewStart * 1000), (int)(previewLength * 1000), previewVideo.IsImage);
            OpenGL.CurrentState = DittyVideoState.Videos;
            ClearPreview();
        }

        /// <summary>
        /// The trim of the range slider: the part of the previewed video that goes on the Ditty (s).
        /// </summary>
        public void TrimSelectedVideo(double start, double length)
        {
            // Ignored without a preview; the values are seconds from the range slider, and the
            // seek replays the clip's slot from its start.
            if (previewVideo == null)
            {
                return;
            }

            previewStart = start;
            previewLength = length;
            TimeLineBar.FakeClipLength = (int)(length * 1000);
            OpenGL.Seek(OpenGL.VideoStitcher.NextStartTime);
        }

        public void ResetSelectedVideoCell()
        {
            // Every library cell not in its default state is reset, then the selection and preview
            // are dropped.
            var library = ServiceLocator.Current.GetInstance<VideoLibraryViewModel>();
            foreach (var cell in library.VideoModels)
            {
                if (cell.VideoState != VideoCellState.Default)
                {
                    cell.VideoState = VideoCellState.Default;
                }
            }
            library.CurrentActiveCellModel = null;
            SelectedLibraryVideo = -1;
            ClearPreview();
        }

        private void ClearPreview()
        {
            previewVideo = null;
            TimeLineBar.FakeClipLength = 0;
            RangeSliderEnabled = false;
            TrimButtonEnabled = false;
            // Refreshing moves the cancel button off Cancel to Delete or Hide now that no preview
            // remains.
            UpdateClipState();
        }

        #endregion

        #region Delete

        private void RaiseDelete()
        {
            // A three-tap state machine: Cancel drops the preview; Delete pauses, loops the last
            // clip on the timeline and arms LoopingDelete; a tap in LoopingDelete removes that
            // clip, and the collection event then resets the button through UpdateClipState. Hide
            // does nothing.
            switch (CancelButtonState)
            {
                case DeleteButtonState.Cancel:
                    ResetSelectedVideoCell();
                    break;
                case DeleteButtonState.Delete:
                    Pause();
                    CancelButtonState = DeleteButtonState.LoopingDelete;
                    TimeLineBar.LoopingClipIndex = OpenGL.VideoStitcher.GetClipCount() - 1;
                    EnableTouchCancelOverlay = true;
                    break;
                case DeleteButtonState.LoopingDelete:
                    EnableTouchCancelOverlay = false;
                    TimeLineBar.LoopingClipIndex = -1;
                    OpenGL.VideoStitcher.RemoveLastClip();
                    break;
            }
        }

        private void CancelDelete()
        {
            EnableTouchCancelOverlay = false;
            TimeLineBar.LoopingClipIndex = -1;
            // UpdateClipState recomputes the button, which takes it out of LoopingDelete without
            // removing anything.
            UpdateClipState();
        }

        private void UpdateClipState()
        {
            var stitcher = OpenGL.VideoStitcher;
            TimelineFull = stitcher.IsFull;
            NextButtonHighlighted = stitcher.GetClipCount() > 0;

            // Priority: an unplaced preview shows Cancel; otherwise placed clips show Delete
            // except on the GIF tab; otherwise Hide. Any call overwrites a pending LoopingDelete.
            if (previewVideo != null)
            {
                CancelButtonState = DeleteButtonState.Cancel;
            }
            else if (stitcher.GetClipCount() > 0 && TabSelectedIndex != GifTab)
            {
                CancelButtonState = DeleteButtonState.Delete;
            }
            else
            {
                CancelButtonState = DeleteButtonState.Hide;
            }

            // With no clips placed and GIFs available, the Ditty goes back to showing the GIFs.
            if (stitcher.GetClipCount() == 0 && OpenGL.GifEntries.Count > 0)
            {
                OpenGL.CurrentState = DittyVideoState.Giphy;
            }
        }

        #endregion

        #region Share

        /// <summary>
        /// Writes the Ditty to a video file of the song's length, then goes to the share screen.
        /// </summary>
        private async Task ExportAndShare()
        {
            if (!songReady)
            {
                return;
            }

            Pause();
            // Any unplaced library preview is dropped so it is not left on the timeline during
            // export.
            ResetSelectedVideoCell();
            LoadingOverlayStateProperty = LoadingOverlayState.Block;
            TimeLineBar.AsProcessBar = true;

            // The timeline bar serves as the export progress bar, fed by the progress callback.
            string path = await OpenGL.ExportVideo(progress => TimeLineBar.Progress = progress);

            TimeLineBar.AsProcessBar = false;
            TimeLineBar.Progress = 0;
            LoadingOverlayStateProperty = LoadingOverlayState.Disabled;

            // An empty path means the export failed; the screen stays with the overlay already
            // lifted.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            Locator.NavigationService.NavigateTo("ShareView");
        }

        #endregion
    }
}
