/*
 * A feed row that shows one video's owner, date, counters, thumbnail and options, and plays the
 * video with a MediaPlayer drawing onto a square SurfaceView. Assigning VideoModel drives
 * everything. It resets the player and subviews, rebinds the child views to the new model and
 * loads the thumbnail. It then stores the video address, and remote videos are first copied to a
 * local cache file by DittyVideoCacheManager. Playback runs PlayVideo, SetDataSource and
 * PrepareAsync, then OnPrepared and StartPlay, and OnCompletion seeks to 0 and calls StartPlay
 * again to loop. The static CurrentActiveCell tracks the cell that last started playing, so
 * starting another cell or scrolling this one out of view stops it. Private videos are also
 * checked against the pending-upload state in the view models to show an uploading overlay or a
 * retry button.
 */
#region using

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using JimBobBennett.MvvmLight.AppCompat;
using Android.Media;
using Android.Net;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.Graphics.Drawable;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.OS;
using Android.Content;
using Android.Hardware.Input;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.ViewModel;
using Ditty.ServiceAccessLayer;
using FFImageLoading;
using FFImageLoading.Transformations;
using FFImageLoading.Views;
using FFImageLoading.Work;
using GalaSoft.MvvmLight.Helpers;
using Microsoft.Practices.ServiceLocation;

#endregion

namespace Ditty_Droid
{
    public class DittyFeedVideoCell : RelativeLayout, MediaPlayer.IOnPreparedListener,
        MediaPlayer.IOnBufferingUpdateListener, MediaPlayer.IOnErrorListener,
        MediaPlayer.IOnCompletionListener, MediaPlayer.IOnInfoListener,
        ISurfaceHolderCallback2
    {
        #region Names and settings
        
        /// <summary>
        /// Shared by all cells. PlayVideo and StartPlay set it, StopVideo clears it, and play,
        /// options and share clicks stop whichever cell it holds.
        /// </summary>
        public static DittyFeedVideoCell CurrentActiveCell;
        /// <summary>
        /// Inset in pixels applied to both ends of the video area in ListViewScrolled, so a video
        /// keeps playing until 32dp of it has scrolled past the edge.
        /// </summary>
        private int videoViewStopPlayingPadding = AndroidUtils.ConvertDpToPixels(32);
        private bool _canNavigateToUser;		
		/// <summary>
		/// Filled in BindVideoModel and emptied by DetachBindings, so a recycled cell never keeps
		/// bindings to a previous model.
		/// </summary>
		private List<Binding> bindings = new List<Binding>();
        
        #endregion Names and settings
        
        #region Constructors and Initializers

        public DittyFeedVideoCell(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public DittyFeedVideoCell(Context context) : base(context)
        {
            Initialize(context);
        }

        /// <summary>
        /// Must run before any of the lazy view properties is read, because they look up views
        /// inside the layout it inflates.
        /// </summary>
        public void Initialize(Context context)
        {
            Inflate(Context, Resource.Layout.DittyFeedVideoCell, this);
            
            screenWidth = AndroidUtils.ScreenWidthPx(context.Resources.DisplayMetrics);

            // The layout parameters are static, so the first cell built fixes a square of that
            // device's screen width and every later cell shares the same instance.
            if(videoLayoutParameters == null)
            {
                videoLayoutParameters = new LinearLayout.LayoutParams(screenWidth, screenWidth);
            }
			
			ProfileImage.Clickable = true;
			Username.Clickable = true;
            
			// Both the avatar and the user name open the profile, but only when CanNavigateToUser
			// has been set true; it defaults to false.
			ProfileImage.Click += (a, b) =>
            {
                if(CanNavigateToUser)
                {
                    OpenUserProfile();
                }
            };
			
			Username.Click += (a, b) =>
            {
                if(CanNavigateToUser)
                {
                    OpenUserProfile();
                }
            };

            PlayPauseButton.Click += PlayVideo_Click;
            OptionsButton.Click += OptionsButton_Click;
            RetryUploadButton.Click += ButtonRetryUpload_Click;
            // The retry button starts invisible; ToggleRetryUpload changes its NeedsRetryUpload
            // flag rather than its visibility.
            RetryUploadButton.Visibility = ViewStates.Invisible;

            // Creates the player and registers this cell as every listener, so the OnPrepared,
            // OnCompletion and other callbacks below fire for this cell's player.
            SetMediaPlayer();

            // Below Lollipop the progress drawable is tinted by a multiply colour filter using the
            // primary_colord4 colour.
            if((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.Lollipop)
            {
                var c = new Color(ContextCompat.GetColor(Context, Resource.Color.primary_colord4));
                ProgressBar.ProgressDrawable.SetColorFilter(c, PorterDuff.Mode.Multiply);
            }
        }
        #endregion Constructors

        #region View Model Properties

        public DittyFeedViewModel ViewModelDittyFeed => App.Locator.DittyFeed;

        /// <summary>
        /// A field initialiser, unlike the expression-bodied properties around it, so the locator
        /// is read once when the cell is constructed.
        /// </summary>
        public UserProfileFeedViewModel ViewModelUserProfileFeed = App.Locator.UserProfile;

        public MainFeedViewModel ViewModelMainFeed => App.Locator.MainFeed;

        public ShareViewModel ViewModelShare => App.Locator.Share;

        public IShareVideo ShareService => ServiceLocator.Current.GetInstance<IShareVideo>();

        public Evvitec.Video.IVideoService VideoService => ServiceLocator.Current.GetInstance<Evvitec.Video.IVideoService>();

        #endregion

        #region UI Propeties

        private UserProfileImageForCell _profileImage;
        /// <summary>
        /// Each view is found by id on first access and cached in its backing field; the lookup
        /// needs the layout inflated by Initialize.
        /// </summary>
        public UserProfileImageForCell ProfileImage => _profileImage ?? (_profileImage = FindViewById<UserProfileImageForCell>(Resource.Id.ButtonProfilePicture));

        private UsernameTextView _userName;
        public UsernameTextView Username => _userName ?? (_userName = FindViewById<UsernameTextView>(Resource.Id.TextViewUserName));

        private DatePostedTextView _datePosted;
        public DatePostedTextView DatePosted => _datePosted ?? (_datePosted = FindViewById<DatePostedTextView>(Resource.Id.TextViewDatePosted));

        private PlayCountView _playCount;
        public PlayCountView PlayCount => _playCount ?? (_playCount = FindViewById<PlayCountView>(Resource.Id.TextViewPlayCount));

        private FollowButtonForDittyCell _addFriendButton;
        public FollowButtonForDittyCell AddFriendButton => _addFriendButton ?? (_addFriendButton = FindViewById<FollowButtonForDittyCell>(Resource.Id.ButtonAddFriend));

        private FrameLayout _videoLayout;
        public FrameLayout DittyVideoLayout => _videoLayout ?? (_videoLayout = FindViewById<FrameLayout>(Resource.Id.DittyVideoLayout));

        private SurfaceView _surfaceView;
        public SurfaceView DittySurfaceView => _surfaceView ?? (_surfaceView = FindViewById<SurfaceView>(Resource.Id.DittySurfaceView));

        private ImageViewAsync _thumbnailView;
        public ImageViewAsync DittyThumbnailView => _thumbnailView ?? (_thumbnailView = FindViewById<ImageViewAsync>(Resource.Id.DittyThumbnailView));

        private DittyInteractionView _playPauseButton;
        public DittyInteractionView PlayPauseButton => _playPauseButton ?? (_playPauseButton = FindViewById<DittyInteractionView>(Resource.Id.ButtonPlayVideo));

        private View _loadingOverlay;
        public View LoadingOverlay => _loadingOverlay ?? (_loadingOverlay = FindViewById<View>(Resource.Id.LoadingOverlay));

        private View _uploadingOverlay;
        public View UploadingOverlay => _uploadingOverlay ?? (_uploadingOverlay = FindViewById<View>(Resource.Id.UploadingOverlay));

        private RetryUploadButtonView _retryUploadButton;
        public RetryUploadButtonView RetryUploadButton => _retryUploadButton ?? (_retryUploadButton = FindViewById<RetryUploadButtonView>(Resource.Id.ButtonRetryUpload));

        private LikeButtonView _likeButton;
        public LikeButtonView LikeButton => _likeButton ?? (_likeButton = FindViewById<LikeButtonView>(Resource.Id.ButtonLike));

        private LikeCounterTextView _likeCounter;
        public LikeCounterTextView LikeCounter => _likeCounter ?? (_likeCounter = FindViewById<LikeCounterTextView>(Resource.Id.TextViewLikeCount));

        private ShareButtonView _shareButton;
        public ShareButtonView ShareButton => _shareButton ?? (_shareButton = FindViewById<ShareButtonView>(Resource.Id.ButtonShare));

        private ShareCounterTextView _shareCounter;
        public ShareCounterTextView ShareCounter => _shareCounter ?? (_shareCounter = FindViewById<ShareCounterTextView>(Resource.Id.TextViewShareCount));

        private AppCompatImageButton _optionsButton;
        public AppCompatImageButton OptionsButton => _optionsButton ?? (_optionsButton = FindViewById<AppCompatImageButton>(Resource.Id.ButtonOptions));

        private CommentTextView _commentView;
        public CommentTextView CommentView => _commentView ?? (_commentView = FindViewById<CommentTextView>(Resource.Id.TextViewCommentDescription));

        private ProgressBar _progressBar;
        public ProgressBar ProgressBar => _progressBar ?? (_progressBar = FindViewById<ProgressBar>(Resource.Id.ProgressBarDownload));

        
        private ReportedBlockView _reportedBlockView;
        public ReportedBlockView BlockedReportView => _reportedBlockView ?? (_reportedBlockView = FindViewById<ReportedBlockView>(Resource.Id.BlockedReportView));
        #endregion UI Propeties

        #region Video Properties

        /// <summary>
        /// Holds the remote address only while it is being cached, so Reset can cancel that
        /// download. videoUri is what the player opens and stays null until a playable address is
        /// known.
        /// </summary>
        private string videoUrl;
        private Android.Net.Uri videoUri;
        /// <summary>
        /// isPaused makes the next PlayVideo restart from 0 instead of preparing again.
        /// isPreBuffering means a remote prepare is pending and OnPrepared must not start playback
        /// itself. isWaitingToPlay means play was pressed before the cached file existed.
        /// </summary>
        private bool isPaused;
        private bool isPlaying;
        private bool isLocal;
        private bool dataSourceSet;
        private bool isStarting;
        private bool isPrepared;
        private bool isPreBuffering;
        private bool isBuffered;
        private bool isWaitingToPlay;
        private int currentVideoTime;
        private int screenWidth;
        private bool retryViewShown;
        /// <summary>
        /// Set when options are opened while a play request is still preparing, so StartPlay stops
        /// instead of starting once the player is ready.
        /// </summary>
        private bool stopVideoAfterBuffer;
        private bool isPlayButtonClicked;

        /// <summary>
        /// Kept so a thumbnail load still running for a previous model can be cancelled when the
        /// cell is rebound.
        /// </summary>
        private IScheduledWork imageLoadingTask;

        private static LinearLayout.LayoutParams videoLayoutParameters;

        private ISurfaceHolder surfaceHolder;
        private MediaPlayer mediaPlayer;
        #endregion Video Properties

        #region Database Properties
        private DittyVideo _videoModel;

        /// <summary>
        /// The value must not be null: BindVideoModel reads its Account and the setter reads
        /// IsPrivate. Upload monitoring starts only for private videos.
        /// </summary>
        public DittyVideo VideoModel
        {
            get { return _videoModel; }
            set
            {
                _videoModel = value;

                BindVideoModel();

                if (value.IsPrivate)
                {
                    MonitorUploading(value);
                }
            }
        }

        public bool RetryViewShown
        {
            get
            {
                return retryViewShown;
            }

            set
            {
                // The backing field is stored before ToggleRetryUpload runs; Reset writes the
                // field directly and calls ToggleRetryUpload itself.
                retryViewShown = value;

                ToggleRetryUpload(value);
            }
        }

        /// <summary>
        /// Set by the adapter when the cell is attached to or detached from the window.
        /// </summary>
        public bool CellVisible { get; set; }

        private bool isReported;
        public bool IsReported
        {
            get
            {
                return isReported;
            }
            set
            {
                // Kept in step with VideoModel.IsReported by the binding made in BindVideoModel; a
                // reported video shows the blocked view and PlayVideo_Click refuses to play it.
                isReported = value;

                ToggleReportedViewVisibility(value);
            }
        }

        /*/ Sets can the navigate to user profile when clicking on username
        //  or profile picture / Used in User Profile where going to the user 
        //  profile of the cell would not make sense /*/
        public bool CanNavigateToUser
        {
            get
            {
                return _canNavigateToUser;
            }
            set
            {
                _canNavigateToUser = value;
            }
        }

        private void OpenUserProfile()
        {
            // Records which feed the profile was opened from: Main when the main feed is selected,
            // otherwise the feed type the main feed view model has stored.
            if (ViewModelMainFeed.FeedTypeSelected == Ditty.Common.Enums.FeedType.Main)
            {
                ViewModelUserProfileFeed.CameFromFeed = Ditty.Common.Enums.FeedType.Main;
            }
            else
            {
                ViewModelUserProfileFeed.CameFromFeed = ViewModelMainFeed.StoredFeedType;
            }

            ViewModelDittyFeed.OpenDittyMemberProfileCommand.Execute(VideoModel.Account);
        }

        //detaches bindings and removes them from the list for us to re-attach
        public void DetachBindings()
        {
            // Detaching first stops old bindings from writing into this cell. Setting IsReported
            // false afterwards hides the blocked view until the new binding sets it again.
            foreach (var b in bindings)
                b.Detach();

            bindings.Clear();

            IsReported = false;
        }

        private void BindVideoModel()
        {
            // Reset runs first so the player returns to idle and every child view is cleaned
            // before the new model's values arrive.
            Reset();
            DetachBindings();

            // The user entry is looked up by account and its cell data prepared before the name
            // view receives it.
            var user = DittyDataDictionary.GetUserItem(VideoModel.Account);
            user.SetCellData();

            // Binds VideoModel.IsReported to this cell's IsReported so the blocked overlay follows
            // the model.
            bindings.Add(this.SetBinding(() => VideoModel.IsReported, () => IsReported));

            ProfileImage.VideoModel = VideoModel;
            Username.UserItem = user;
            DatePosted.VideoModel = VideoModel;
            AddFriendButton.VideoModel = VideoModel;
            PlayCount.VideoModel = VideoModel;
            LikeButton.VideoModel = VideoModel;
            LikeCounter.VideoModel = VideoModel;
            ShareButton.VideoModel = VideoModel;
            ShareCounter.VideoModel = VideoModel;
            CommentView.VideoModel = VideoModel;

            // Applies the shared screen-width square, so the video area has the same size in every
            // cell.
            DittyVideoLayout.LayoutParameters = videoLayoutParameters;
            // The surface stays hidden until StartPlay shows it, so the thumbnail is what the user
            // sees before playback.
            DittySurfaceView.Visibility = ViewStates.Invisible;

            SetThumbnailUrl(VideoModel.ThumbnailUrl);
            SetVideoUrl(VideoModel.VideoUrl);
        }
        #endregion Database Properties

        #region Function Methods

        public void ToggleReportedViewVisibility(bool visible)
        {
            if (visible)
            {
                BlockedReportView.Visibility = ViewStates.Visible;
                // A reported video also hides the download progress bar.
                ProgressBar.Visibility = ViewStates.Gone;
            }
            else
            {
                BlockedReportView.Visibility = ViewStates.Gone;
            }
        }

        private void SetMediaPlayer()
        {
            // Any earlier player is reset and disposed before being replaced, so only one native
            // player belongs to this cell.
            if (mediaPlayer != null)
            {
                mediaPlayer.Reset();
                mediaPlayer.Dispose();
                mediaPlayer = null;
            }

            mediaPlayer = new MediaPlayer();

            mediaPlayer.SetOnPreparedListener(this);
            mediaPlayer.SetOnBufferingUpdateListener(this);
            mediaPlayer.SetOnErrorListener(this);
            mediaPlayer.SetOnCompletionListener(this);

            mediaPlayer.SetOnInfoListener(this);

        }
        #endregion

        #region Button Actions
        /// <summary>
        /// Stops whichever cell is playing before handing the model to the share command.
        /// </summary>
        private void ButtonShare_Click(object sender, EventArgs e)
        {
            if (CurrentActiveCell != null)
            {
                CurrentActiveCell.StopVideo();
            }

            ViewModelDittyFeed.OtherShareOptionsCommand.Execute(VideoModel);
        }

        private void OptionsButton_Click(object sender, EventArgs e)
        {
            if (CurrentActiveCell != null)
            {
                CurrentActiveCell.StopVideo();
            }

            // If they clicked play WHILE the video is buffering / stop the play after its buffered
            if (!isPrepared && isPlayButtonClicked)
            {
                stopVideoAfterBuffer = true;
            }

            // The options command takes no parameter, so the chosen video is passed through the
            // static SelectedVideoModel.
            Ditty.Common.DittyVideo.SelectedVideoModel = VideoModel;
            ViewModelDittyFeed.CellOptionButtonClickedCommand.Execute(null);
        }

        /// <summary>
        /// Toggles playback: a playing video is paused, otherwise it is played unless reported. A
        /// different active cell is stopped first so two cells do not play at once. Exceptions
        /// thrown by the player for an unexpected state or I/O problem are swallowed.
        /// </summary>
        public void PlayVideo_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentActiveCell != null && CurrentActiveCell != this)
                {
                    CurrentActiveCell.StopVideo();
                }

                if (mediaPlayer.IsPlaying)
                {
                    isPlayButtonClicked = false;
                    PauseVideo();
                }
                else
                {
                    if (IsReported)
                    {
                        return;
                    }

                    DittyVideoLayout.Clickable = true;

                    isPlayButtonClicked = true;
                    PlayVideo();
                }
            }
            catch (Java.Lang.IllegalArgumentException) { }
            catch (Java.Lang.IllegalStateException) { }
            catch (Java.IO.IOException) { }
        }

        private void ButtonRetryUpload_Click(object sender, EventArgs e)
        {
            ToggleRetryUpload(false);
        }
        #endregion Button Actions

        #region Video Methods
        /// <summary>
        /// Returns the cell to an unbound state: cancels any cache download for the previous
        /// address, clears every playback flag and child view, and hides all overlays. It then
        /// resets the player to idle so a new data source can be set.
        /// </summary>
        public void Reset()
        {
            // videoUrl is non-empty only while a remote file is being cached (see CacheVideoFile).
            if (!string.IsNullOrEmpty(videoUrl))
            {
                DittyVideoCacheManager.RemoveFromDownloading(videoUrl);
            }

            videoUrl = string.Empty;
            videoUri = null;
            isPaused = false;
            isLocal = false;
            dataSourceSet = false;
            isStarting = false;
            isPrepared = false;
            isPreBuffering = false;
            isBuffered = false;
            isWaitingToPlay = false;
            isPlaying = false;
            currentVideoTime = 0;
            retryViewShown = false;

            ProfileImage.Clean();
            Username.Clean();
            DatePosted.Clean();
            AddFriendButton.Clean();
            PlayCount.Clean();
            LikeButton.Clean();
            LikeCounter.Clean();
            ShareButton.Clean();
            ShareCounter.Clean();
            CommentView.Clean();

            DittySurfaceView.Visibility = ViewStates.Invisible;

            LoadingOverlay.Visibility = ViewStates.Invisible;
            ProgressBar.Visibility = ViewStates.Invisible;
            UploadingOverlay.Visibility = ViewStates.Invisible;
            ToggleRetryUpload(false);

            stopVideoAfterBuffer = false;
            isPlayButtonClicked = false;

            // Without this reset, SetDataSource for the next model would fail because the player
            // still holds the previous source.
            mediaPlayer.Reset();
        }

        /// <summary>
        /// Cancels the previous load so a late result cannot land in this reused view, then shows
        /// the default thumbnail at once. Local files load with LoadFile. Remote addresses load
        /// with LoadUrl and a 7-day cache, and when they finish the uploading overlay is hidden.
        /// Both fade in over 100 ms.
        /// </summary>
        public void SetThumbnailUrl(string url)
        {
            if (imageLoadingTask != null)
                imageLoadingTask.Cancel();

            DittyThumbnailView.SetImageResource(Resource.Drawable.DefaultThumbnail);

            if (!string.IsNullOrEmpty(url))
            {
                if (VideoModel.IsLocalThumbnailUrl())
                {
                    imageLoadingTask = ImageService.Instance.LoadFile(url).FadeAnimation(true, true, 100).Into(DittyThumbnailView);
                }
                else
                {
                    imageLoadingTask = ImageService.Instance.LoadUrl(url, TimeSpan.FromDays(7)).FadeAnimation(true, true, 100)
                        .Finish((obj) =>
                    {
                        ImageFinishedDownloading();
                    })
                        .Into(DittyThumbnailView);
                }
            }
        }

        /// <summary>
        /// An empty or null address leaves the cell with no video, so PlayVideo only shows the
        /// loading state. Otherwise the surface callback is registered and the buffer fixed to the
        /// screen-width square.
        /// </summary>
        public void SetVideoUrl(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                videoUri = Android.Net.Uri.Parse(url);
                videoUrl = string.Empty;

                // Locality is taken from the model's IsLocalThumbnailUrl result and decides
                // whether the video is cached before playback.
                isLocal = VideoModel.IsLocalThumbnailUrl();

                surfaceHolder = DittySurfaceView.Holder;
                surfaceHolder.AddCallback(this);
                surfaceHolder.SetFixedSize(screenWidth, screenWidth);

                isPrepared = false;
                // Remote videos go through CacheVideoFile, which nulls videoUri so playback waits
                // for the cached copy. If caching throws, the player is reset and set to loop and
                // no pre-buffering is pending.
                isPreBuffering = !isLocal;
                isBuffered = false;
                dataSourceSet = false;
                isWaitingToPlay = false;

                if (isPreBuffering)
                {
                    try
                    {
                        CacheVideoFile(url);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        mediaPlayer.Reset();
                        mediaPlayer.Looping = true;
                        isPreBuffering = false;
                    }
                }
            }
        }

        /// <summary>
        /// Playback will come from the cached file, so the cell is marked local and videoUri
        /// cleared until CacheVideoFileFinish supplies the file path. The cache lives under the
        /// video service's path in a videoCache folder.
        /// </summary>
        private void CacheVideoFile(string url)
        {
            videoUrl = url;
            videoUri = null;
            isPreBuffering = false;
            isLocal = true;

            DittyVideoCacheManager.CacheDittyVideoFile(url, VideoService.GetVideoPath() + "/videoCache", CacheVideoFileFinish, CacheVideoFileProgress);
        }

        private void CacheVideoFileFinish(string uri)
        {
            // If the reported file is missing, caching is retried after 5 seconds on a background
            // task and nothing is played yet.
            if (!File.Exists(uri))
            {
                System.Threading.Tasks.Task.Run(async () =>
                {
                    //wait & try again in 5 seconds
                    await System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(5));
                    // Reads VideoModel.VideoUrl at retry time, so a cell rebound in the meantime
                    // caches its new model's address.
                    CacheVideoFile(VideoModel.VideoUrl);
                });

                return;
            }
            
            videoUri = Android.Net.Uri.Parse(uri);
            // Only a play request made while caching continues here; it runs on the UI thread,
            // hides the loading overlay and calls PlayVideo, which now finds a videoUri.
            if (isWaitingToPlay)
            {
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    isWaitingToPlay = false;

                    SetIsLoading(false);
                    PlayVideo();
                });
            }
        }

        private void CacheVideoFileProgress(float percent)
        {
            // percent is a fraction: 0.42 becomes a progress value of 42. Updates are applied
            // while waiting to play or whenever the video is not reported.
            if (isWaitingToPlay || !IsReported)
            {
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    ProgressBar.Progress = (int)(percent * 100f);
                });
            }
        }

        /// <summary>
        /// Changes NeedsRetryUpload only when the button's visibility differs from the request:
        /// show acts only if the button is not visible, hide only if it is.
        /// </summary>
        public void ToggleRetryUpload(bool show)
        {
            if (show && RetryUploadButton.Visibility != ViewStates.Visible)
            {
                RetryUploadButton.NeedsRetryUpload = true;
            }
            else if (!show && RetryUploadButton.Visibility == ViewStates.Visible)
            {
                RetryUploadButton.NeedsRetryUpload = false;
            }
        }

        public void OnPrepared(MediaPlayer mp)
        {
            isPrepared = true;

            // With a remote prepare still flagged as pre-buffering, starting is left to PlayVideo,
            // which clears that flag and calls StartPlay when it sees isPrepared.
            if (!isPreBuffering)
            {
                StartPlay(mp);
            }
        }

        private void StartPlay(MediaPlayer mp)
        {
            // Refuses to start when the cell is off screen, playback is disabled globally, the
            // video is reported or a stop was requested during buffering. A consumed stop request
            // sets isPaused, so the next play seeks to 0 and starts the prepared player.
            if (!CellVisible || !CanPlayVideo || IsReported || stopVideoAfterBuffer)
            {
                if (stopVideoAfterBuffer)
                {
                    stopVideoAfterBuffer = false;
                    isPaused = true;
                }

                StopVideo();
                return;
            }

            try
            {
                // isStarting lets the first buffering update after start hide the loading overlay.
                isStarting = true;
                isPlaying = true;

                DittySurfaceView.Visibility = ViewStates.Visible;
                DittyThumbnailView.Visibility = ViewStates.Invisible;

                // Counts a play on every start, including each loop restarted by OnCompletion.
                VideoModel.UpdatePlay();

                CurrentActiveCell = this;
                mp.Start();
            }
            catch (Java.Lang.IllegalArgumentException) { }
            catch (Java.Lang.IllegalStateException) { }
            catch (Java.IO.IOException) { }

            // isPaused is cleared even when Start threw, so the next PlayVideo prepares again
            // instead of seeking.
            isPaused = false;
        }

        public void OnBufferingUpdate(MediaPlayer mp, int percent)
        {
            // Buffering updates before preparation are ignored, so isBuffered only turns true for
            // a prepared player.
            if (!isPrepared)
            {
                return;
            }

            isBuffered = true;

            try
            {
                if (isStarting)
                {
                    SetIsLoading(false);
                    isStarting = false;
                }
            }
            catch (Java.IO.IOException) { }
        }

        public bool OnError(MediaPlayer mp, MediaError what, int extra)
        {
            Console.WriteLine("**** Hit video error " + what.ToString());
            // Returning false means the error is not handled here, so the player goes on to call
            // OnCompletion.
            return false;
        }

        public void OnCompletion(MediaPlayer mp)
        {
            Console.WriteLine("**** Hit end of video");

            // Loops the video; StartPlay's checks still apply, so the loop ends if the cell left
            // the screen or playback was disabled.
            mp.SeekTo(0);

            StartPlay(mp);
        }

        public void PlayVideo()
        {
            // The analytics event is sent on every play request, including ones that only wait for
            // the cache.
            Locator.AnalyticsService.TrackEvent("Ditty Played");

            PlayPauseButton.MyState = ReplayButtonState.Transparent;

            CurrentActiveCell = this;

            // After a pause or stop, playback restarts from 0 instead of preparing again;
            // currentVideoTime is not used to resume.
            if (isPaused)
            {
                mediaPlayer.SeekTo(0);

                StartPlay(mediaPlayer);
                return;
            }

            try
            {
                // No playable address yet (the cache is still downloading): the request is
                // remembered and the loading overlay shown until CacheVideoFileFinish plays it.
                if(videoUri == null)
                {
                    isWaitingToPlay = true;
                    SetIsLoading(true);
                    return;
                }

                // The data source is set once per bind; Reset clears dataSourceSet along with the
                // player.
                if (!dataSourceSet)
                {
                    mediaPlayer.SetDataSource(Context, videoUri);
                    dataSourceSet = true;
                }

                if (isLocal)
                {
                    mediaPlayer.PrepareAsync();
                }
                else
                {
                    // For a remote video, if pre-buffering was already consumed, the player is
                    // prepared anew and OnPrepared starts it. Otherwise clearing isPreBuffering
                    // lets an already prepared player start straight away.
                    if (!isPreBuffering)
                    {
                        isPrepared = false;
                        mediaPlayer.PrepareAsync();
                    }

                    isPreBuffering = false;

                    if (isPrepared)
                    {
                        StartPlay(mediaPlayer);
                    }
                }

                // The loading overlay is shown only for a remote video with no buffering update
                // yet. A local file gives false.
                SetIsLoading(!isLocal && !isBuffered);
            }
            catch (Java.Lang.IllegalArgumentException) { }
            catch (Java.Lang.IllegalStateException) { }
            catch (Java.IO.IOException) { }
        }

        public void PauseVideo()
        {
            PlayPauseButton.MyState = ReplayButtonState.PlayIcon;

            // The position is stored in currentVideoTime, and isPaused sends the next PlayVideo
            // down its seek-to-0 path.
            currentVideoTime = mediaPlayer.CurrentPosition;

            try
            {
                mediaPlayer.Pause();
            }
            catch (Java.Lang.IllegalArgumentException) { }
            catch (Java.Lang.IllegalStateException) { }
            catch (Java.IO.IOException) { }

            isPaused = true;
        }

        public void StopVideo()
        {
            // The button and click flag are reset even when nothing is playing; the rest runs only
            // while isPlaying is set.
            isPlayButtonClicked = false;
            PlayPauseButton.MyState = ReplayButtonState.PlayIcon;

            if (!isPlaying)
            {
                return;
            }

            try
            {
                mediaPlayer.Pause();

                currentVideoTime = 0;
                isPlaying = false;
                isWaitingToPlay = false;
                // Clears the shared active cell, so ListViewScrolled and the click handlers no
                // longer treat this cell as playing.
                CurrentActiveCell = null;
            }
            catch (Java.Lang.IllegalArgumentException) { }
            catch (Java.Lang.IllegalStateException) { }
            catch (Java.IO.IOException) { }

            isPaused = true;

            // The thumbnail covers the surface again so the stopped frame is not left showing.
            DittySurfaceView.Visibility = ViewStates.Invisible;
            DittyThumbnailView.Visibility = ViewStates.Visible;
        }

        private async void MonitorUploading(DittyVideo currentVideo)
        {
            // See if it is currently uploading
            if (ViewModelDittyFeed.PendingVideoUpload != null && ViewModelDittyFeed.PendingVideoUpload.VideoUrl == currentVideo.VideoUrl)
            {
                // A pending upload whose address matches this video is taken over: the view
                // model's pending state is cleared so no other cell claims it. The cell then shows
                // the uploading overlay, waits 500 ms, finishes the public upload and rebuilds the
                // feed on the UI thread.
                bool showRetryView = ViewModelDittyFeed.IsUploadingPrivateVideo;
                ViewModelDittyFeed.IsUploadingPrivateVideo = false;
                ViewModelDittyFeed.PendingVideoUpload = null;

                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(ShowUploadingOverlay);

                await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(500));

                await ShareService.FinishUploadPublic(currentVideo);

                // The upload result is read from the share service after the await; the share view
                // model's feed video is then cleared.
                showRetryView = ShareService.UploadFailed();
                ViewModelShare.FeedShareVideo = null;
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(RebuildFeedVideos);
            }
            else if (currentVideo == App.Locator.MainFeed.VideoToUpload && currentVideo.UploadStatus != UploadStatus.Failed)
            {
                // shown again while its upload runs
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(ShowUploadingOverlay);
            }
            else
            {
                // Otherwise, on the main feed, a private video that is not in the private list
                // gets the retry flag set.
                if(ViewModelMainFeed.FeedTypeSelected == Ditty.Common.Enums.FeedType.Main && !ViewModelDittyFeed.DittyListPrivate.Contains(currentVideo))
                    ToggleRetryUpload(true);
            }
        }

        #endregion Video Helpers

        #region Helper Methods
        /// <summary>
        /// Called when a remote thumbnail finishes loading, so the uploading overlay stays up until
        /// an image is available.
        /// </summary>
        private void ImageFinishedDownloading()
        {
            SetIsUploading(false);
        }

        public void SetIsUploading(bool isUploading)
        {
            // Marshals to the UI thread because callers include image-loader and upload callbacks.
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (isUploading)
                {
                    UploadingOverlay.Visibility = ViewStates.Visible;
                }
                else
                {
                    UploadingOverlay.Visibility = ViewStates.Gone;
                }
            });
        }

        public void SetIsLoading(bool isLoading)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (isLoading)
                {
                    LoadingOverlay.Visibility = ViewStates.Visible;
                    ProgressBar.Visibility = ViewStates.Visible;
                    // Progress restarts at 0 each time the loading state is shown;
                    // CacheVideoFileProgress fills it in.
                    ProgressBar.Progress = 0;
                }
                else
                {
                    LoadingOverlay.Visibility = ViewStates.Gone;
                    ProgressBar.Visibility = ViewStates.Gone;
                }
            });
        }

        public bool IsFullyOnScreen()
        {
            return true;
        }

        public void SurfaceRedrawNeeded(ISurfaceHolder holder)
        {
        }

        public void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] Format format, int width, int height)
        {
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            try
            {
                // The player is given the surface as soon as it exists; errors from a player in
                // the wrong state are ignored.
                mediaPlayer.SetSurface(holder.Surface);
            }
            catch { }
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            // Detaches the surface so the player does not draw into one that is being destroyed.
            mediaPlayer.SetSurface(null);
        }

        public void ListViewScrolled(Android.Support.V7.Widget.RecyclerView recyclerView)
        {
            // Only the currently playing cell checks its position.
            if (CurrentActiveCell != null && CurrentActiveCell == this)
            {
                // The video area spans from below the avatar row to the end of the video layout,
                // shrunk by the padding at both ends. Example: padding 64, avatar 100, video 1080.
                // At Y −500 the band runs from −336 to 616 and play continues. At Y −1200 its end
                // is −84, below 0, so the video stops.
                var cellStartPoint = this.GetY() + ProfileImage.Height + videoViewStopPlayingPadding;
                var cellEndPoint = this.GetY() + DittyVideoLayout.Height + ProfileImage.Height - videoViewStopPlayingPadding;
                
                if (cellEndPoint < 0 || cellStartPoint > RootView.Height)
                {
                    StopVideo();
                }
            }
        }

        /// <summary>
        /// First rendered frame hides the thumbnail. The other listed info codes are marked handled
        /// by returning true; any unlisted code returns false.
        /// </summary>
        public bool OnInfo(MediaPlayer mp, [GeneratedEnum] MediaInfo what, int extra)
        {
            switch (what)
            {
                case MediaInfo.VideoRenderingStart:
                    {
                        DittyThumbnailView.Visibility = ViewStates.Invisible;
                        return true;
                    }
                case MediaInfo.BufferingEnd:
                    return true;
                case MediaInfo.BadInterleaving:
                    return true;
                case MediaInfo.NotSeekable:
                    return true;
                case MediaInfo.MetadataUpdate:
                    return true;
                case MediaInfo.SubtitleTimedOut:
                    return true;
                case MediaInfo.UnsupportedSubtitle:
                    return true;
                case MediaInfo.VideoTrackLagging:
                    return true;
                case MediaInfo.Unknown:
                    return true;
                case MediaInfo.BufferingStart:
                    return true;
                default:
                    return false;
            }
        }
        #endregion Helper Methods

        /// <summary>
        /// Shared by every cell; when false, StartPlay stops instead of starting, whatever the
        /// cell's own state.
        /// </summary>
        public static bool CanPlayVideo = true;

        private void ShowUploadingOverlay()
        {
            SetIsUploading(true);
        }

        private void RebuildFeedVideos()
        {
            // Rebuilds the feed's video list after an upload finished in MonitorUploading.
            ViewModelDittyFeed.RebuildDittyVideos();
        }
    }
}
