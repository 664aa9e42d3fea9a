/*
 * Runs the enhance screen. It places an OpenGL preview in a video area as tall as the screen is
 * wide, adds a tabbed pager of enhance pages, and wires toolbar buttons and overlays to the
 * Enhance and OpenGL view models through MvvmLight bindings and commands. Most view-model state
 * flows one way into properties of this activity, whose setters drive the local toggle methods;
 * torch state and the selected tab are bound both ways. Lifecycle callbacks forward to the view
 * model's Create, Enter, Resume, Leave and Destroy wrapper methods. A song-rebuild signal tears
 * the OpenGL view down, and the next OnResume builds a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.Graphics.Drawable;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using GalaSoft.MvvmLight.Helpers;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.ViewModel;

namespace Ditty_Droid
{
    /// <summary>
    /// Portrait only. Implementing the page-change listener lets the pager report scrolling and
    /// selection back to OnPageScrolled and OnPageSelected.
    /// </summary>
    [Activity(Label = "@string/page_title_enhance", Theme = "@style/AppTheme.Dark", ScreenOrientation = ScreenOrientation.Portrait)]
    public class EnhanceActivity : DittyActivity, ViewPager.IOnPageChangeListener
    {
        #region PROPERTIES

        /// <summary>
        /// Both view models are fetched from the app locator on every access, not cached in this
        /// activity.
        /// </summary>
        public OpenGLViewModel ViewModelOpenGL => App.Locator.OpenGL;
        public EnhanceViewModel ViewModelEnhance => App.Locator.Enhance;

        /// <summary>
        /// Holds every binding made in OnCreate and LayoutPager so they stay referenced for the
        /// activity's lifetime. Nothing here detaches them.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();

        private PagerAdapter pagerAdapter;

        /// <summary>
        /// The four arrow drawables are created on the first call to ToggleNextButton or
        /// ToggleBackButton and reused after that.
        /// </summary>
        private Drawable iconArrowNextEnabled;
        private Drawable iconArrowNextDisabled;
        private Drawable iconArrowBackEnabled;
        private Drawable iconArrowBackDisabled;

        private OpenGLView _openGLView;
        /// <summary>
        /// Built on first access. PrepareSongRebuild sets the field back to null, so the next
        /// access builds a new view; OnResume relies on this.
        /// </summary>
        public OpenGLView OpenGlView => _openGLView ?? (_openGLView = new OpenGLView(this));

        /// <summary>
        /// One shared fill-parent layout params instance, applied both to the first OpenGL view and
        /// to any view rebuilt in OnResume.
        /// </summary>
        private readonly FrameLayout.LayoutParams GlLayoutParams = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.MatchParent, FrameLayout.LayoutParams.MatchParent);

        private FrameLayout _openGlLayout;
        /// <summary>
        /// Each view getter looks up its view on first access and caches it. Before SetContentView
        /// the lookup finds nothing; a null result is not stored, so the lookup runs again on the
        /// next access.
        /// </summary>
        public FrameLayout OpenGlLayout => _openGlLayout ?? (_openGlLayout = FindViewById<FrameLayout>(Resource.Id.enhance_open_gl_layout));

        private RelativeLayout _videoLayout;
        public RelativeLayout VideoLayout => _videoLayout ?? (_videoLayout = FindViewById<RelativeLayout>(Resource.Id.enhance_video_layout));

        private RelativeLayout _gifBarLayout;
        public RelativeLayout GifBarLayout => _gifBarLayout ?? (_gifBarLayout = FindViewById<RelativeLayout>(Resource.Id.enhance_gif_bar_layout));

        private ImageView _openGLBlur;
        public ImageView OpenGLBlur => _openGLBlur ?? (_openGLBlur = FindViewById<ImageView>(Resource.Id.enhance_gif_bar_open_gl_blur));

        private DittyTextView _gifBarText;
        public DittyTextView GifBarText => _gifBarText ?? (_gifBarText = FindViewById<DittyTextView>(Resource.Id.enhance_gif_bar_text_view));

        private EnhancePager _pager;
        public EnhancePager Pager => _pager ?? (_pager = FindViewById<EnhancePager>(Resource.Id.enhance_pager));

        private TabLayout _tabLayout;
        public TabLayout TabLayoutView => _tabLayout ?? (_tabLayout = FindViewById<TabLayout>(Resource.Id.enhance_tab_layout));

        private CameraModeSelector _cameraModeSelectorView;
        public CameraModeSelector CameraModeSelectionView => _cameraModeSelectorView ?? (_cameraModeSelectorView = FindViewById<CameraModeSelector>(Resource.Id.enhance_camera_selector_view));

        private VisualTimeLineBar _timeLineBar;
        public VisualTimeLineBar TimeLineBar => _timeLineBar ?? (_timeLineBar = FindViewById<VisualTimeLineBar>(Resource.Id.enhance_timeline));

        private AppCompatImageButton _trimButton;
        public AppCompatImageButton TrimButton => _trimButton ?? (_trimButton = FindViewById<AppCompatImageButton>(Resource.Id.enhance_trim_button));

        private AppCompatImageButton _torchButton;
        public AppCompatImageButton TorchButton => _torchButton ?? (_torchButton = FindViewById<AppCompatImageButton>(Resource.Id.enhance_flash_button));

        private AppCompatImageButton _karaokeButton;
        public AppCompatImageButton KaraokeButton => _karaokeButton ?? (_karaokeButton = FindViewById<AppCompatImageButton>(Resource.Id.enhance_karaoke_button));

        private PurchaseBar _purchaseBarView;
        public PurchaseBar PurchaseBarView => _purchaseBarView ?? (_purchaseBarView = FindViewById<PurchaseBar>(Resource.Id.enhance_purchase_bar));

        private DittyInteractionView _dittyInterationView;
        public DittyInteractionView MyDittyInteractionView => _dittyInterationView ?? (_dittyInterationView = FindViewById<DittyInteractionView>(Resource.Id.enhance_interaction_view));

        private RangeSliderController _rangeSlider;
        public RangeSliderController RangeSlider => _rangeSlider ?? (_rangeSlider = FindViewById<RangeSliderController>(Resource.Id.enhance_range_slider));

        private CancelButton _deleteButton;
        public CancelButton DeleteButton => _deleteButton ?? (_deleteButton = FindViewById<CancelButton>(Resource.Id.enhance_delete_button));

        private TouchCancelOverlay _myTouchCancelOverlay;
        public TouchCancelOverlay MyTouchCancelOverlay => _myTouchCancelOverlay ?? (_myTouchCancelOverlay = FindViewById<TouchCancelOverlay>(Resource.Id.enhance_touch_cancel_overlay));

        private LoadingOverlay _myLoadingOverlay;
        public LoadingOverlay MyLoadingOverlay => _myLoadingOverlay ?? (_myLoadingOverlay = FindViewById<LoadingOverlay>(Resource.Id.enhance_loading_overlay));

        private RelativeLayout _blockBottomOverlay;
        public RelativeLayout BlockBottomOverlay => _blockBottomOverlay ?? (_blockBottomOverlay = FindViewById<RelativeLayout>(Resource.Id.enhance_blocking_overlay));

        private RelativeLayout _timelineFullBlock;
        public RelativeLayout TimelineFullBlock => _timelineFullBlock ?? (_timelineFullBlock = FindViewById<RelativeLayout>(Resource.Id.enhance_timeline_full_block));

        private AppCompatImageButton _nextArrowButton;
        public AppCompatImageButton NextArrowButton => _nextArrowButton ?? (_nextArrowButton = FindViewById<AppCompatImageButton>(Resource.Id.enhance_toolbar_next_button));

        /// <summary>
        /// The two tutorial overlays are kept so the hide branch of each toggle can animate or
        /// remove the instance it showed.
        /// </summary>
        private EnhanceTutorialOverlay mEnhanceTutorial { get; set; }

        private EnhanceCleanSpeakOverlay mCleanspeakTutorial { get; set; }



        private bool _nextArrowButtonEnabled;
        /// <summary>
        /// Two bindings target this property: the negated BlurGLVisible and the loading-overlay
        /// state. Whichever fires last decides the button state. The setter always stores the value
        /// but only updates the button once the view can be found.
        /// </summary>
        public bool NextArrowButtonEnabled
        {
            get { return _nextArrowButtonEnabled; }
            set
            {
                _nextArrowButtonEnabled = value;
                if (NextArrowButton != null)
                {
                    ToggleNextButton(value);
                }

            }
        }

        private bool _backButtonEnabled;
        /// <summary>
        /// The binding to this property is created after SetSupportActionBar in OnCreate, so the
        /// action bar exists when the setter first runs.
        /// </summary>
        public bool BackButtonEnabled
        {
            get { return _backButtonEnabled; }
            set
            {
                _backButtonEnabled = value;
                ToggleBackButton(value);
            }
        }

        private bool _tabEnabled;
        /// <summary>
        /// Slides the tab bar in or out through ToggleTab, but only when the tab layout view is
        /// found.
        /// </summary>
        public bool TabEnabled
        {
            get { return _tabEnabled; }
            set
            {
                _tabEnabled = value;
                if (TabLayoutView != null)
                {
                    ToggleTab(_tabEnabled);
                }
            }
        }

        private bool _rebuildSong;
        /// <summary>
        /// Only a true value acts: it removes and disposes the OpenGL view. A false value is just
        /// stored. The view is rebuilt in OnResume because the field is then null.
        /// </summary>
        public bool RebuildSong
        {
            get
            {
                return _rebuildSong;
            }
            set
            {
                _rebuildSong = value;
                if (_rebuildSong)
                    PrepareSongRebuild();

            }
        }

        private bool _showEnhanceTutorial;
        /// <summary>
        /// Acts only when the value changes. Repeated pushes of the same value therefore never add
        /// a second overlay. The initial binding fallback of false matches the field default, so
        /// nothing is shown until the view model turns it on.
        /// </summary>
        public bool ShowEnhanceTutorial
        {
            get
            {
                return _showEnhanceTutorial;
            }

            set
            {
                if (_showEnhanceTutorial != value)
                {
                    _showEnhanceTutorial = value;
                    ToggleEnhanceTutorial(value);
                }
            }
        }

        private bool _showCleanspeakTutorial;
        /// <summary>
        /// Same change-only guard as the enhance tutorial. Here, hiding removes and disposes the
        /// overlay.
        /// </summary>
        public bool ShowCleanspeakTutorial
        {
            get
            {
                return _showCleanspeakTutorial;
            }
            set
            {
                if (_showCleanspeakTutorial != value)
                {
                    _showCleanspeakTutorial = value;
                    ToggleCleanspeakTutorial(value);
                }
            }
        }

        private bool _rangeSliderEnabled;
        /// <summary>
        /// Every assignment re-applies the trim bar layout, even when the value is unchanged.
        /// </summary>
        public bool RangeSliderEnabled
        {
            get { return _rangeSliderEnabled; }
            set
            {
                _rangeSliderEnabled = value;
                ToggleTrimBar();
            }
        }

        private bool _nextButtonHighlighted;
        /// <summary>
        /// The setter runs from a binding and also from OnVideoClipsChanged, which fires on
        /// whichever thread changes the clip collection. The drawable swap is therefore posted to
        /// the UI thread.
        /// </summary>
        public bool NextButtonHighlighted
        {
            get
            {
                return _nextButtonHighlighted;
            }
            set
            {
                this._nextButtonHighlighted = value;
                this.RunOnUiThread(() =>
                {
                    ToggleNextButtonHighlight(value);
                });
            }
        }

        #endregion

        #region ToolTips

        private DittyTooltip TooltipEnhancePressAndHold {get;set;}

        private DittyTooltip TooltipEnhanceGifsOnly { get; set; }

        private DittyTooltip TooltipEnhanceVideoCell { get; set; }

        private DittyTooltip TooltipEnhanceTimelineFull { get; set; }

        #endregion

        #region INIT

        /// <summary>
        /// Order matters here. The content view must be set before any view getter is used. The
        /// OpenGL view and pager are laid out before the bindings that target them. CreateWrapper
        /// runs only after all bindings and commands are in place.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStatusBarColor(Resource.Color.primary_dark_material_dark);
            SetContentView(Resource.Layout.activity_enhance);
            SetSupportActionBar(ActivityToolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
            }

            LayoutOpenGlView();
            LayoutPager();

            // With no current song, or with a song whose price is null or empty, the purchase
            // button falls back to the literal "$0.99". Otherwise it shows the song's own price
            // string.
            string price = DittySession.Instance.CurrentSong != null ? DittySession.Instance.CurrentSong.GetPrice() : string.Empty;

            if (price == null || price == string.Empty)
            {
                PurchaseBarView.MyPurchaseButton.Price = "$0.99";
            }
            else
            {
                PurchaseBarView.MyPurchaseButton.Price = price;
            }

            PurchaseBarView.MyPurchaseButton.MyState = PurchaseButtonState.Price;

            TorchButton.Activated = TorchButton.Activated;
            KaraokeButton.Activated = KaraokeButton.Activated;

            // In the MvvmLight SetBinding calls below, the two trailing arguments are the fallback
            // values used when the source path cannot be resolved and when it resolves to null.
            bindings.Add(this.SetBinding(() => ViewModelEnhance.RangeSliderEnabled, () => RangeSliderEnabled, BindingMode.OneWay, false, false));

            bindings.Add(this.SetBinding(() => ViewModelEnhance.CancelButtonState, () => DeleteButton.MyState, BindingMode.OneWay, DeleteButtonState.Cancel, DeleteButtonState.Cancel));

            // Two-way binding. Source-to-target, the converter swaps the flash icon: torch on
            // gives the selected gray icon, torch off gives the deselected one.
            bindings.Add(this.SetBinding(() => ViewModelEnhance.TorchEnabled, () => TorchButton.Activated, BindingMode.TwoWay, false, false).ConvertSourceToTarget(toggled =>
            {
                TorchButton.SetImageResource(toggled ? Resource.Drawable.IconFlashButtonSelectedGray : Resource.Drawable.IconFlashButtonDeselectedGray);
                return true;
            }));
            bindings.Add(this.SetBinding(() => ViewModelEnhance.KaraokeEnabled, () => KaraokeButton.Activated, BindingMode.OneWay, false, false).ConvertSourceToTarget(toggled =>
            {
                KaraokeButton.SetImageResource(toggled ? Resource.Drawable.IconKaraokeGrayOn : Resource.Drawable.IconKaraokeGrayOff);
                return true;
            }));
            // The visibility converters map true to Visible and false to Gone, so a hidden control
            // gives up its layout space.
            bindings.Add(this.SetBinding(() => ViewModelEnhance.TrimButtonEnabled, () => TrimButton.Visibility, BindingMode.OneWay, false, false).ConvertSourceToTarget(enabled =>
            {
                return enabled ? ViewStates.Visible : ViewStates.Gone;
            }));
            bindings.Add(this.SetBinding(() => ViewModelEnhance.TorchButtonVisible, () => TorchButton.Visibility, BindingMode.OneWay, false, false).ConvertSourceToTarget(enabled =>
            {
                return enabled ? ViewStates.Visible : ViewStates.Gone;
            }));
            bindings.Add(this.SetBinding(() => ViewModelEnhance.KaraokeButtonVisible, () => KaraokeButton.Visibility, BindingMode.OneWay, false, false).ConvertSourceToTarget(enabled =>
            {
                return enabled ? ViewStates.Visible : ViewStates.Gone;
            }));
            bindings.Add(this.SetBinding(() => ViewModelEnhance.CameraModeSelectionVisible, () => CameraModeSelectionView.Visibility, BindingMode.OneWay, false, false).ConvertSourceToTarget(enabled =>
            {
                return enabled ? ViewStates.Visible : ViewStates.Gone;
            }));
            // This binding uses Invisible rather than Gone, so the gif bar keeps its space while
            // hidden. The blocking overlay bound to the same flag just below uses Gone.
            bindings.Add(this.SetBinding(() => ViewModelEnhance.BlurGLVisible, () => GifBarLayout.Visibility, BindingMode.OneWay, false, false).ConvertSourceToTarget(enabled =>
            {
                return enabled ? ViewStates.Visible : ViewStates.Invisible;
            }));
            bindings.Add(this.SetBinding(() => ViewModelEnhance.BlurGLVisible, () => BlockBottomOverlay.Visibility, BindingMode.OneWay, false, false).ConvertSourceToTarget(enabled =>
            {
                return enabled ? ViewStates.Visible : ViewStates.Gone;
            }));
            bindings.Add(this.SetBinding(() => ViewModelEnhance.TimelineFull, () => TimelineFullBlock.Visibility, BindingMode.OneWay, false, false).ConvertSourceToTarget(enabled =>
            {
                return enabled ? ViewStates.Visible : ViewStates.Gone;
            }));

            // While the blurred gif bar shows, Next is disabled. When it hides, Next is enabled
            // again.
            bindings.Add(this.SetBinding(() => ViewModelEnhance.BlurGLVisible, () => NextArrowButtonEnabled, BindingMode.OneWay,false,false).ConvertSourceToTarget(enabled =>
            {
                return !enabled;
            }));
            // Block and Button states disable Next; every other overlay state enables it. For
            // example, a change to Block turns Next off even if the blur flag just turned it on.
            bindings.Add(this.SetBinding(() => ViewModelEnhance.LoadingOverlayStateProperty, () => NextArrowButtonEnabled, BindingMode.OneWay, LoadingOverlayState.Block, LoadingOverlayState.Block).ConvertSourceToTarget(state =>
            {
                switch (state)
                {
                    case LoadingOverlayState.Block:
                    case LoadingOverlayState.Button:
                        return false;
                    default:
                        return true;
                }
            }));
            // Back follows the same negated blur flag as Next. It only swaps the indicator icon;
            // see ToggleBackButton.
            bindings.Add(this.SetBinding(() => ViewModelEnhance.BlurGLVisible, () => BackButtonEnabled, BindingMode.OneWay, false, false).ConvertSourceToTarget(enabled =>
            {
                return !enabled;
            }));
            // Subscribed here and removed in OnDestroy, so the handler lives for the activity's
            // whole life.
            ViewModelOpenGL.VideoStitcher.VideoClips.CollectionChanged += OnVideoClipsChanged;
            bindings.Add(
                this.SetBinding(
                   () => ViewModelEnhance.NextButtonHighlighted,
                   () => NextButtonHighlighted, BindingMode.OneWay, false, false));
            bindings.Add(this.SetBinding(() => ViewModelEnhance.ReplayButtonStateProperty, () => MyDittyInteractionView.MyState, BindingMode.OneWay, ReplayButtonState.PlayIcon, ReplayButtonState.PlayIcon));

            bindings.Add(this.SetBinding(() => ViewModelEnhance.LoadingOverlayStateProperty, () => MyLoadingOverlay.MyState, BindingMode.OneWay, LoadingOverlayState.Block, LoadingOverlayState.Block));
            bindings.Add(this.SetBinding(() => ViewModelEnhance.EnableTouchCancelOverlay, () => MyTouchCancelOverlay.EnableOverlay, BindingMode.OneWay, false, false));
            
            bindings.Add(this.SetBinding(() => ViewModelEnhance.PagerScrollEnabled, () => Pager.ScrollEnabled, BindingMode.OneWay, false, false));

            bindings.Add(this.SetBinding(() => ViewModelEnhance.PurchaseBarEnabled, () => PurchaseBarView.PurchaseBarEnabled, BindingMode.OneWay, false, false));

            bindings.Add(this.SetBinding(() => ViewModelEnhance.EnableEnhanceTutorialOverlay, () => ShowEnhanceTutorial, BindingMode.OneWay, false, false));
            bindings.Add(
                this.SetBinding(
                    () => ViewModelEnhance.EnableEnhanceCleanspeakOverlay,
                    () => ShowCleanspeakTutorial, BindingMode.OneWay, false, false));

            bindings.Add(this.SetBinding(() => ViewModelEnhance.GifOverlayText, () => GifBarText.Text, BindingMode.OneWay, null, null));
            // This is the one binding sourced from the OpenGL view model. It drives teardown of
            // the preview for a song rebuild.
            bindings.Add(this.SetBinding(() => ViewModelOpenGL.RebuildSong, () => RebuildSong, BindingMode.OneWay, false, false));

            bindings.Add(this.SetBinding(() => ViewModelEnhance.TabEnabled, () => TabEnabled, BindingMode.OneWay, false, false));




            // These analytics handlers run alongside the commands attached with SetCommand further
            // down, so one tap both logs and executes.
            DeleteButton.Click += (sender, e) =>
            {
                Locator.AnalyticsService.TrackButtonPress("Enhance View", "Delete", false);
            };
            TrimButton.Click += (sender, e) =>
            {
                Locator.AnalyticsService.TrackButtonPress("Library View", "Trim", false);
            };
            TorchButton.Click += (sender, e) =>
            {
                Locator.AnalyticsService.TrackButtonPress("Camera View", "Torch", false);
            };
            KaraokeButton.Click += (sender, e) =>
            {
            	Locator.AnalyticsService.TrackButtonPress("Camera View", "Karaoke", false);
            };
            MyDittyInteractionView.Click += (sender, e) =>
            {

            };
            MyTouchCancelOverlay.Click += (sender, e) =>
            {

            };
            MyLoadingOverlay.Click += (sender, e) =>
            {
                
            };
            // Next has no SetCommand. It navigates directly, and only when ToggleNextButton last
            // left the button enabled.
            NextArrowButton.Click += (sender, e) =>
            {
                if (NextArrowButton.Enabled)
                {
                    Locator.AnalyticsService.TrackButtonPress("Enhance View", "Next", false);
                    
                    ViewModelEnhance.NavigateToShareCommand.Execute(null);
                }
            };

            // Attaches each control's Click event to its view-model command. These are the actions
            // the view model actually performs.
            DeleteButton.SetCommand("Click", ViewModelEnhance.RaiseDeleteCommand);
            TrimButton.SetCommand("Click", ViewModelEnhance.ToggleTrim);
            TorchButton.SetCommand("Click", ViewModelEnhance.ToggleTorch);
            KaraokeButton.SetCommand("Click", ViewModelEnhance.ToggleKaraoke);
            MyDittyInteractionView.SetCommand("Click", ViewModelEnhance.TogglePlay);
            MyTouchCancelOverlay.SetCommand("Click", ViewModelEnhance.CancelDeleteCommand);
            MyLoadingOverlay.SetCommand("Click", ViewModelEnhance.DismissLoadingOverlay);

            // Called once per activity creation, after the bindings exist, so the view model's
            // initial state reaches the views.
            ViewModelEnhance.CreateWrapper();

            // Sizes are only known after the first layout pass, so the loading message is sized
            // there.
            ParentLayout.ViewTreeObserver.GlobalLayout += PostLayout;
        }

        /// <summary>
        /// Highlighted whenever at least one clip exists. Adding the first clip gives count 1,
        /// which highlights Next. Removing the last clip gives 0, which reverts Next to the
        /// bordered background.
        /// </summary>
        private void OnVideoClipsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NextButtonHighlighted = ViewModelOpenGL.VideoStitcher.VideoClips.Count > 0;
        }

        /// <summary>
        /// Adds up the heights of the pager, tabs and purchase bar; for example 600 + 144 + 168 =
        /// 912 px. The handler then removes itself so it runs only once.
        /// </summary>
        private void PostLayout(object sender, EventArgs e)
        {
            int totalBlockingHeight = Pager.Height + TabLayoutView.Height + PurchaseBarView.Height;
            MyLoadingOverlay.SetMessageDimensions(totalBlockingHeight);
            ParentLayout.ViewTreeObserver.GlobalLayout -= PostLayout;
        }

        /// <summary>
        /// The video area fills the width and is given a height equal to the screen width in
        /// pixels, below the toolbar. On a 1080 px wide screen it is 1080 × 1080. The OpenGL getter
        /// runs before AddView reads the backing field, so the field is populated by then.
        /// </summary>
        private void LayoutOpenGlView()
        {
            RelativeLayout.LayoutParams vidLayoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, AndroidUtils.ScreenWidthPx(Resources.DisplayMetrics));
            vidLayoutParams.AddRule(LayoutRules.Below, Resource.Id.enhance_toolbar);
            VideoLayout.LayoutParameters = vidLayoutParams;
            OpenGlView.LayoutParameters = GlLayoutParams;
            OpenGlLayout.AddView(_openGLView);

            // Decodes a fixed drawable as the image shown in the gif bar's blur view.
            Bitmap bitmapBg = BitmapFactory.DecodeResource(Resources, Resource.Drawable.DittyMenuBackground3);
            OpenGLBlur.SetImageBitmap(bitmapBg);
        }


        /// <summary>
        /// OffscreenPageLimit 2 keeps up to two pages on each side of the current one alive.
        /// SetupWithViewPager builds the tabs from the adapter. For that reason it must run after
        /// the adapter is assigned, and before the strip's tab views are read below.
        /// </summary>
        private void LayoutPager()
        {
            pagerAdapter = new EnhancePagerAdapter(this.SupportFragmentManager);
            Pager.Adapter = pagerAdapter;
            Pager.AddOnPageChangeListener(this);
            Pager.OffscreenPageLimit = 2;
            TabLayoutView.SetupWithViewPager(Pager);


            Ditty.Song songCurret = DittySession.Instance.CurrentSong;
            bool isRatedPG = false;
            if (songCurret != null)
            {
                isRatedPG = DittySession.Instance.CurrentSong.IsRatedPG;
            }
            
            // For PG-rated songs, every tab after the first is dimmed to 0.2 alpha and swallows
            // its touches. Lifting a finger on one shows the gifs-only tooltip while
            // TooltipEnhanceGifsOnly is null. The first child of the TabLayout is read as the
            // strip holding the tab views.
            if (isRatedPG)
            {

                LinearLayout tabStrip = (LinearLayout)TabLayoutView.GetChildAt(0);
                for (int i = 1; i < tabStrip.ChildCount; i++)
                {
                    // Turning off pager scrolling leaves swiping unable to reach the dimmed tabs.
                    // The OnCreate binding of PagerScrollEnabled to the pager later applies this
                    // value.
                    ViewModelEnhance.PagerScrollEnabled = false;
                    tabStrip.GetChildAt(i).Alpha = 0.2f;
                    tabStrip.GetChildAt(i).Touch += (sender, e) =>
                    {
                        e.Handled = true;
                        if (e.Event.Action == MotionEventActions.Up && TooltipEnhanceGifsOnly == null)
                        {
                            Locator.TooltipService.ShowTooltip("EnhanceGifsOnly");
                        }
                    };
                }
            }

            // Created after the adapter is set, so the two-way link between the selected index and
            // the pager page has pages to address. Its fallback is page 0.
            bindings.Add(this.SetBinding(() => ViewModelEnhance.TabSelectedIndex, () => Pager.CurrentItem, BindingMode.TwoWay, 0, 0));
        }

        #endregion

        #region Local-Droid UI Toggles

        /// <summary>
        /// Invisible keeps the slider's layout space. When the slider shows, the trim button is
        /// lifted 50 dp so it sits above it; when the slider hides, the button returns to 0.
        /// </summary>
        void ToggleTrimBar()
        {
            if (!RangeSliderEnabled)
            {
                RangeSlider.Visibility = ViewStates.Invisible;
                TrimButton.TranslationY = 0;
            }
            else
            {
                RangeSlider.Visibility = ViewStates.Visible;
                TrimButton.TranslationY = -AndroidUtils.ConvertDpToPixels(50);
            }
        }

        /// <summary>
        /// Hiding moves the tab bar down by its own height over 250 ms; showing moves it back to 0.
        /// The height is read at call time, so before layout it is 0 and the hide does not move the
        /// bar.
        /// </summary>
        void ToggleTab(bool enabled)
        {
            if (enabled)
            {
                AndroidUITools.AnimateViewTranslationY(TabLayoutView, 0, 250, new AccelerateInterpolator());
            }
            else
            {
                AndroidUITools.AnimateViewTranslationY(TabLayoutView, TabLayoutView.Height, 250, new DecelerateInterpolator());
            }
        }

        /// <summary>
        /// Every show builds and adds a new overlay at 16 dp elevation, so it draws above views
        /// without elevation. Its transparent background keeps a 48 dp bottom margin. Hiding does
        /// not remove the overlay: FillAfter holds the faded-out state, and AnimationEnd clears
        /// Clickable so it stops taking taps.
        /// </summary>
        void ToggleEnhanceTutorial(bool tutorialVisible)
        {
            if (tutorialVisible)
            {
                RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);

                RelativeLayout.LayoutParams transparentCircleParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);
                transparentCircleParams.SetMargins(0, 0, 0, AndroidUtils.ConvertDpToPixels(48));

                Animation animIn = AnimationUtils.LoadAnimation(this, Resource.Animation.enhance_tutorial_fade_in);
                mEnhanceTutorial = new EnhanceTutorialOverlay(this);
                mEnhanceTutorial.TransparentBackground.LayoutParameters = transparentCircleParams;
                mEnhanceTutorial.SetCommand("Click", ViewModelEnhance.DismissEnhanceTutorialOverlay);
                ViewCompat.SetElevation(mEnhanceTutorial, AndroidUtils.ConvertDpToPixels(16));
                ParentLayout.AddView(mEnhanceTutorial, layoutParams);
                mEnhanceTutorial.StartAnimation(animIn);
                mEnhanceTutorial.AnimateIn();

            }
            else
            {
                if (mEnhanceTutorial != null)
                {
                    Animation animOut = AnimationUtils.LoadAnimation(this, Resource.Animation.enhance_tutorial_fade_out);
                    animOut.AnimationEnd += (sender, e) =>
                    {
                        mEnhanceTutorial.Clickable = false;
                    };
                    animOut.FillAfter = true;
                    mEnhanceTutorial.StartAnimation(animOut);
                }
            }
        }

        /// <summary>
        /// Only the confirm button dismisses this overlay, through the view model. Hiding removes
        /// it from the parent, disposes it and clears the field, so a later show starts fresh.
        /// </summary>
        private void ToggleCleanspeakTutorial(bool tutorialVisible)
        {
            if (tutorialVisible)
            {
                RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(
                    RelativeLayout.LayoutParams.MatchParent,
                    RelativeLayout.LayoutParams.MatchParent);
                Animation animIn = AnimationUtils.LoadAnimation(this, Resource.Animation.cleanspeak_fade_in);
                mCleanspeakTutorial = new EnhanceCleanSpeakOverlay(this);
                mCleanspeakTutorial.ButtonConfirm.SetCommand("Click", ViewModelEnhance.DismissCleanspeakOverlay);

                ViewCompat.SetElevation(mCleanspeakTutorial, AndroidUtils.ConvertDpToPixels(16));
                ParentLayout.AddView(mCleanspeakTutorial, layoutParams);
                mCleanspeakTutorial.StartAnimation(animIn);
            }
            else
            {
                if (mCleanspeakTutorial != null)
                {
                    ParentLayout.RemoveView(mCleanspeakTutorial);
                    mCleanspeakTutorial.Dispose();
                    mCleanspeakTutorial = null;
                }
            }
        }

        /// <summary>
        /// Sets both Clickable and Enabled. The Next click handler checks Enabled, so a disabled
        /// button neither reacts nor navigates.
        /// </summary>
        void ToggleNextButton(bool enable)
        {
            if (iconArrowNextEnabled == null)
            {
                iconArrowNextEnabled =
                    VectorDrawableCompat.Create (Resources, Resource.Drawable.IconArrowNext, Theme);
            }

            if (iconArrowNextDisabled == null)
            {
                iconArrowNextDisabled =
                    VectorDrawableCompat.Create (Resources, Resource.Drawable.IconArrowNextDisabled, Theme);
            }

            NextArrowButton.SetImageDrawable(enable ? iconArrowNextEnabled : iconArrowNextDisabled);
            NextArrowButton.Clickable = enable;
            NextArrowButton.Enabled = enable;
        }

        /// <summary>
        /// Only changes the up-indicator drawable. OnOptionsItemSelected does not consult
        /// BackButtonEnabled.
        /// </summary>
        void ToggleBackButton(bool enable)
        {
            if (iconArrowBackEnabled == null)
            {
                iconArrowBackEnabled =
                    VectorDrawableCompat.Create (Resources, Resource.Drawable.IconArrowBack, Theme);
            }

            if (iconArrowBackDisabled == null)
            {
                iconArrowBackDisabled =
                    VectorDrawableCompat.Create (Resources, Resource.Drawable.IconArrowBackDisabled, Theme);
            }

            SupportActionBar.SetHomeAsUpIndicator(enable ? iconArrowBackEnabled : iconArrowBackDisabled);
        }

        /// <summary>
        /// Removes the view from its container, disposes it and clears the field. The next OnResume
        /// then sees null and builds a replacement through the lazy getter.
        /// </summary>
        private void PrepareSongRebuild()
        {
            OpenGlLayout.RemoveView(_openGLView);
            _openGLView.Dispose();
            _openGLView = null;
        }

        /// <summary>
        /// Highlighted uses the filled circle background; otherwise Next shows the bordered circle.
        /// </summary>
        private void ToggleNextButtonHighlight(bool highlighted)
        {
            if (highlighted)
            {
                NextArrowButton.SetBackgroundResource(Resource.Drawable.circle_button);
            }
            else
            {
                NextArrowButton.SetBackgroundResource(Resource.Drawable.circle_button_border);
            }
        }
        #endregion



        #region ViewPager Page Change Listener

        public void OnPageScrollStateChanged(int state)
        {
        }

        /// <summary>
        /// For PG-rated songs, every scroll snaps the tab indicator back to the first tab. Any
        /// scroll also hides the visible tooltip.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            if (DittySession.Instance.CurrentSong != null && DittySession.Instance.CurrentSong.IsRatedPG)
            {
                TabLayoutView.SetScrollPosition(0, 0, true);
            }
            Locator.TooltipService.HideTooltip(true);
        }

        /// <summary>
        /// Forwards the new page index to the view model. Together with the two-way
        /// TabSelectedIndex binding, this keeps tab and page in step.
        /// </summary>
        public void OnPageSelected(int position)
        {
            ViewModelEnhance.SelectTabCommand.Execute(position);
        }

        #endregion

        #region Action Bar Button
        /// <summary>
        /// Returns true without inflating any items. The home/up button comes from the action bar,
        /// not from this menu.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {

            return true;
        }

        /// <summary>
        /// Up runs the same back command the snackbar uses and slides the screen out to the right.
        /// The base handler still receives the item afterwards.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    ViewModelEnhance.NavigateBackCommand.Execute(null);
                    this.OverridePendingTransition(Resource.Animation.nothing, Resource.Animation.slide_out_right);
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }
        #endregion

        #region Android Life Cycle

        /// <summary>
        /// If a song rebuild removed the OpenGL view, a new one is made here by the lazy getter and
        /// added with the shared fill-parent params.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            Locator.AnalyticsService.TrackViewAppeared("Enhance View");
            Locator.AnalyticsService.EnterState("Enhance", null);


            ViewModelEnhance.ResumeWrapper();
            if (_openGLView == null)
            {
                OpenGlView.LayoutParameters = GlLayoutParams;
                OpenGlLayout.AddView(OpenGlView);
            }
        }
        /// <summary>
        /// Called when the activity is no longer visible; it pairs with EnterWrapper in OnStart.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            ViewModelEnhance.LeaveWrapper();
        }

        /// <summary>
        /// The torch is switched off whenever the activity pauses.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            ViewModelEnhance.DisableTorch();

        }

        /// <summary>
        /// Unsubscribes the clip handler added in OnCreate before the view model's destroy step.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            ViewModelOpenGL.VideoStitcher.VideoClips.CollectionChanged -= OnVideoClipsChanged;
            ViewModelEnhance.DestroyWrapper();
        }

        protected override void OnStart()
        {
            base.OnStart();
            ViewModelEnhance.EnterWrapper();
        }

        /// <summary>
        /// Back is ignored while the timeline bar is in process mode. With clips recorded, a
        /// confirm dialog is awaited, and the selected video cell is reset whichever button is
        /// chosen. Only a confirm leaves the screen. The slide-out transition is applied after the
        /// dialog closes, whatever the outcome.
        /// </summary>
        public async override void OnBackPressed()
        {
            if (App.Locator.VisualTimeLineBar.AsProcessBar)
            {
                return;
            }
            if (Locator.OpenGLViewModel.VideoStitcher.VideoClips.Count > 0)
            {
                string title = Resources.GetString(Resource.String.enhance_dialog_title);
                string message = Resources.GetString(Resource.String.enhance_dialog_message);

                string btnYes = Resources.GetString(Resource.String.enhance_dialog_btn_confirm);
                string btnNo = Resources.GetString(Resource.String.enhance_dialog_btn_back);


                bool confirm = await Locator.DialogService.ShowMessage(message, title, btnYes, btnNo, null);
                ViewModelEnhance.ResetSelectedVideoCell();
                if (confirm)
                {
                    base.OnBackPressed();
                }
            }
            else
            {
                base.OnBackPressed();
            }
            OverridePendingTransition(Resource.Animation.nothing, Resource.Animation.slide_out_right);
        }

        /// <summary>
        /// Each grant result is reported to the permissions service in order. For request code 1
        /// the loop stops after the first. For example, two results under code 1 report only
        /// grantResults[0].
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode,
            string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            for (int i = 0; i < grantResults.Length; i++)
            {
                Locator.PermissionsService.PermissionGranted(requestCode, grantResults[i] == Permission.Granted);

                if (requestCode == 1)
                {
                    break;
                }
            }
        }

        #endregion

        #region SnackbarFragmentListener

        /// <summary>
        /// The snackbar's button navigates back through the same command as the Up button.
        /// </summary>
        public override void SnackbarButtonPressed()
        {
            base.SnackbarButtonPressed();
            ViewModelEnhance.NavigateBackCommand.Execute(null);
        }

        #endregion
    }
}
