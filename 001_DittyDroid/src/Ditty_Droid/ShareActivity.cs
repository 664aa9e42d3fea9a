/*
 * Shows the rendered ditty in an OpenGL view above a looping filter pager, and lets the user save
 * it privately, post it, or share it to other apps. OnCreate lays out the GL area, binds
 * ShareViewModel and SaveFeedViewModel values one way into this activity's properties, and
 * attaches the ShareButtons panel. The property setters pass each view-model change to the UI
 * thread. When the login service reports a guest share, the panel is swapped for
 * GuestShareButtons, and a CurrentSharingOption binding then drives a circular-reveal or fade
 * overlay for the chosen target. While BlurGLFrame is true, the share bar shows, the controls are
 * dimmed and back navigation is blocked. All bindings are detached in OnDestroy.
 */
using System;

using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.Graphics.Drawable;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;

using GalaSoft.MvvmLight.Helpers;
using JimBobBennett.MvvmLight.AppCompat;

using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.Enums;
using Ditty.ViewModel;

namespace Ditty_Droid
{
    using Locator = Ditty.Common.Locator;

    /// <summary>
    /// Portrait only. AdjustResize lets the caption keyboard shrink the layout instead of covering
    /// it. The StateVisible keyboard mode is replaced with StateHidden at the end of OnCreate.
    /// </summary>
    [Activity(Label = "@string/page_title_share", Theme = "@style/AppTheme.Dark", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateVisible)]
    public class ShareActivity : DittyActivity, Animator.IAnimatorListener
    {
        /// <summary>
        /// Holds the on-screen x of the tapped guest button's centre, plus a y offset.
        /// SetIsSharingView writes it and ToggleIsSharingView reads it. While it is null, or its x
        /// is 1 or less, no sharing overlay animation runs.
        /// </summary>
        int[] _buttonPosition;
        /// <summary>
        /// Built in code by OpenGlView rather than inflated from the layout. LayoutOpenGlView adds
        /// it to OpenGlLayout.
        /// </summary>
        OpenGLView openGLView;
        ImageView openGLBlurView;
        /// <summary>
        /// Created in InitializeSlutPager. Its SlutList count is used to map pager positions to and
        /// from App.Locator.OpenGL.FEOIndex.
        /// </summary>
        SlutsPagerAdapter _pagerAdapter;

        FrameLayout _openGlLayout;
        RelativeLayout _videoLayout;

        RelativeLayout _shareButtonsParentLayout;

        RelativeLayout _sharingLayout;
        RelativeLayout _shareBarLayout;
        DittyTextView _sharingDittyText01;
        DittyTextView _sharingDittyText02;
        AppCompatImageView _sharingImageView;
        ProgressBar _progressBar;

        DittyInteractionView _dittyInterationView;
        PurchaseBar _purchaseBarView;
        DittyButton _buttonPrivate;
        DittyButton _buttonPost;

        /// <summary>
        /// Decides which save button stays fully opaque while a render runs. The two save-button
        /// click handlers write it directly, and the SelectedSaveType setter writes it through the
        /// binding.
        /// </summary>
        SaveType _selectedSaveType = Ditty.Common.Enums.SaveType.Default;

        View _backButtonBlocker;


        ShareButton _shareButtonInstagram;
        ShareButton _shareButtonMessenger;
        ShareButton _shareButtonOtherApp;
        ShareButton _shareButtonDownload;

        bool shareSuccessful;

        #region Variables
        /// <summary>
        /// Regular share panel, attached in OnCreate. DialogViewService_GuestShareClicked removes
        /// it when a guest share starts.
        /// </summary>
        ShareButtons _shareButtons = null;
        /// <summary>
        /// Guest share panel, created in OnCreate but attached only after a guest share. The
        /// ShareButtonInstagram, ShareButtonMessenger and ShareButtonOtherApp getters search inside
        /// it.
        /// </summary>
        GuestShareButtons _guestShareButtons = null;

        DittyTooltip SwipeFiltersTooltip { get; set; }

        /// <summary>
        /// Back-arrow icons, created on first use in ToggleBackButton and then reused for each
        /// render toggle.
        /// </summary>
        Drawable _iconArrowBackEnabled;
        Drawable _iconArrowBackDisabled;

        bool _blurGLFrame;
        float _currentProgress;
        string _currentSharingOption;

        /// <summary>
        /// Keeps every MvvmLight binding this activity creates so DetatchBindings can detach them
        /// all. DialogViewService_GuestShareClicked adds one more binding each time it runs.
        /// </summary>
        readonly System.Collections.Generic.List<GalaSoft.MvvmLight.Helpers.Binding> bindings = new System.Collections.Generic.List<GalaSoft.MvvmLight.Helpers.Binding>();
        #endregion

        #region Properties
        /// <summary>
        /// Taken from the locator on each access rather than cached, so this always returns the
        /// locator's current instance.
        /// </summary>
        public ShareViewModel ViewModelShare
        {
            get
            {
                return App.Locator.Share;
            }
        }

        public SaveFeedViewModel ViewModelSaveFeed
        {
            get
            {
                return App.Locator.SaveFeed;
            }
        }

        /// <summary>
        /// The view getters below share one pattern: FindViewById on first access, then the cached
        /// view. A null result is not cached, so the lookup runs again next time. This means the
        /// getters only work after SetContentView.
        /// </summary>
        public RelativeLayout VideoLayout
        {
            get
            {
                return _videoLayout ??
                       (_videoLayout = FindViewById<RelativeLayout>(Resource.Id.videoLayout));
            }
        }

        public OpenGLViewModel ViewModelOpenGL
        {
            get
            {
                return App.Locator.OpenGL;
            }
        }

        /// <summary>
        /// Constructed on first access instead of being looked up. LayoutOpenGlView reads this
        /// getter before it adds the openGLView field to the layout. That order ensures the field
        /// is not null when it is added.
        /// </summary>
        public OpenGLView OpenGlView
        {
            get
            {
                return openGLView ??
                              (openGLView = new OpenGLView(this));
            }
        }

        public ImageView OpenGlBlurView
        {
            get
            {
                return openGLBlurView ??
                              (openGLBlurView = FindViewById<ImageView>(Resource.Id.openGlBlur));
            }
        }

        public FrameLayout OpenGlLayout
        {
            get
            {
                return _openGlLayout ??
                              (_openGlLayout = FindViewById<FrameLayout>(Resource.Id.opengl_layout));
            }
        }

        public RelativeLayout ShareBarLayout
        {
            get
            {
                return _shareBarLayout ??
                              (_shareBarLayout = FindViewById<RelativeLayout>(Resource.Id.shareBarLayout));
            }
        }

        public DittyInteractionView MyDittyInteractionView
        {
            get
            {
                return _dittyInterationView ??
                              (_dittyInterationView = FindViewById<DittyInteractionView>(Resource.Id.slut_pager_container));
            }
        }

        public DittyButton ButtonSavePrivate
        {
            get
            {
                return _buttonPrivate ??
                              (_buttonPrivate = FindViewById<DittyButton>(Resource.Id.button_save_private));
            }
        }

        public DittyButton ButtonPost
        {
            get
            {
                return _buttonPost ??
                              (_buttonPost = FindViewById<DittyButton>(Resource.Id.button_post));
            }
        }

        public PurchaseBar PurchaseBarView
        {
            get
            {
                return _purchaseBarView ??
                              (_purchaseBarView = FindViewById<PurchaseBar>(Resource.Id.purchase_bar));
            }
        }

        public RelativeLayout ShareButtonsParentLayout
        {
            get
            {
                return _shareButtonsParentLayout ??
                              (_shareButtonsParentLayout = FindViewById<RelativeLayout>(Resource.Id.share_buttons_parent));
            }
        }

        public RelativeLayout SharingLayout
        {
            get
            {
                return _sharingLayout ??
                              (_sharingLayout = FindViewById<RelativeLayout>(Resource.Id.sharingLayout));
            }
        }
        public AppCompatImageView SharingIcon
        {
            get
            {
                return _sharingImageView ??
                              (_sharingImageView = FindViewById<AppCompatImageView>(Resource.Id.sharingIcon));
            }
        }
        public DittyTextView SharingDittyText01
        {
            get
            {
                return _sharingDittyText01 ??
                              (_sharingDittyText01 = FindViewById<DittyTextView>(Resource.Id.sharingButtonText01));
            }
        }
        public DittyTextView SharingDittyText02
        {
            get
            {
                return _sharingDittyText02 ??
                              (_sharingDittyText02 = FindViewById<DittyTextView>(Resource.Id.sharingButtonText02));
            }
        }

        public ProgressBar ProgressBarView
        {
            get
            {
                return _progressBar ??
                              (_progressBar = FindViewById<ProgressBar>(Resource.Id.progress_bar));
            }
        }

        public View BackButtonBlocker
        {
            get
            {
                return _backButtonBlocker ??
                             (_backButtonBlocker = FindViewById<View>(Resource.Id.back_button_blocker));
            }
        }

        /// <summary>
        /// Searches inside GuestShareButtons, so it must not be read before OnCreate assigns
        /// _guestShareButtons. Reading it earlier throws a NullReferenceException.
        /// </summary>
        public ShareButton ShareButtonInstagram
        {
            get
            {
                return _shareButtonInstagram ??
                                (_shareButtonInstagram = GuestShareButtons.FindViewById<ShareButton>(Resource.Id.share_button_instagram));
            }
        }

        public ShareButton ShareButtonMessenger
        {
            get
            {
                return _shareButtonMessenger ??
                                (_shareButtonMessenger = GuestShareButtons.FindViewById<ShareButton>(Resource.Id.share_button_messenger));
            }
        }

        public ShareButton ShareButtonOtherApp
        {
            get
            {
                return _shareButtonOtherApp ??
                                (_shareButtonOtherApp = GuestShareButtons.FindViewById<ShareButton>(Resource.Id.share_button_otheruploads));
            }
        }

        /// <summary>
        /// Fed by the SaveFeedViewModel.SelectedSaveType binding. Every assignment also runs
        /// SetDittyStorageInfo, which opens the login overlay when no user is logged in.
        /// </summary>
        public SaveType SelectedSaveType
        {
            get
            {
                return _selectedSaveType;
            }
            set
            {
                _selectedSaveType = value;
                SetDittyStorageInfo(value);
            }
        }

        /// <summary>
        /// Fed one way from ViewModelShare.ShareComplete.
        /// </summary>
        public bool ShareSuccessful
        {
            get
            {
                return shareSuccessful;
            }
            set
            {
                shareSuccessful = value;
                if (shareSuccessful)
                {
                    RunOnUiThread(() =>
                            {
                            });
                }
            }
        }

        /// <summary>
        /// Fed from ViewModelShare.BlurGL. A true value shows the share bar and disables the
        /// controls; false hides the bar and re-enables them. CheckBeginInvokeOnUI moves the view
        /// work onto the UI thread, so the binding can fire from any thread.
        /// </summary>
        public bool BlurGLFrame
        {
            get { return _blurGLFrame; }
            set
            {
                _blurGLFrame = value;
                if (value)
                {
                    AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                            {
                                BlurGLView();
                                ToggleButtonsWhileRendering(value);
                            });
                }
                else
                {
                    AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                            {
                                UnblurGLView();
                                ToggleButtonsWhileRendering(value);
                            });
                }
            }
        }

        /// <summary>
        /// The field is set first and read inside the queued action. If several updates queue up,
        /// each action shows the newest stored value, not the value it was queued with.
        /// </summary>
        public float CurrentProgress
        {
            get { return _currentProgress; }
            set
            {
                _currentProgress = value;
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            ProgressBarView.Progress = _currentProgress;
                        });
            }
        }

        /// <summary>
        /// Bound only after a guest share starts. SetIsSharingView handles the values "instagram",
        /// "messenger", "more" and "download". A null or empty value collapses the sharing overlay.
        /// </summary>
        public string CurrentSharingOption
        {
            get { return _currentSharingOption; }
            set
            {
                _currentSharingOption = value;
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    SetIsSharingView(value);
                });
            }
        }

        public GuestShareButtons GuestShareButtons
        {
            get
            {
                return _guestShareButtons;
            }

            set
            {
                _guestShareButtons = value;
            }
        }

        public ShareButtons ShareButtons
        {
            get
            {
                return _shareButtons;
            }

            set
            {
                _shareButtons = value;
            }
        }

        #endregion

        #region Lifecycle
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.share_view);
            SetStatusBarColor(Resource.Color.transparent);

            SetSupportActionBar(ActivityToolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            if (ToolbarTitleTextView != null)
            {
                ToolbarTitleTextView.SetFont("Regular");
            }


            // Falls back to a fixed "$0.99" label when the current song's price is null or empty.
            // Otherwise the song's own price string is shown unchanged.
            var custom_price = DittySession.Instance.CurrentSong.GetPrice();
            if (custom_price == null || custom_price == string.Empty)
            {
                PurchaseBarView.MyPurchaseButton.Price = "$0.99";
            }
            else
            {
                PurchaseBarView.MyPurchaseButton.Price = custom_price;
            }
            
            PurchaseBarView.MyPurchaseButton.MyState = PurchaseButtonState.Price;


            // MvvmLight pushes the source's current value when a binding is created, so these
            // setters can already run during OnCreate. This is why the code they call checks
            // _shareButtons for null: that panel is created further down.
            bindings.Add(this.SetBinding(() => ViewModelShare.CurrentProgress, () => CurrentProgress, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            bindings.Add(this.SetBinding(() => ViewModelShare.BlurGL, () => BlurGLFrame, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            bindings.Add(this.SetBinding(() => ViewModelShare.ShareComplete, () => ShareSuccessful, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            // Both sharing text views show the same HashTagText.
            bindings.Add(this.SetBinding(() => ViewModelShare.HashTagText, () => SharingDittyText01.Text, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            bindings.Add(this.SetBinding(() => ViewModelShare.HashTagText, () => SharingDittyText02.Text, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            bindings.Add(this.SetBinding(() => ViewModelShare.PurchaseBarEnabled, () => PurchaseBarView.PurchaseBarEnabled, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            bindings.Add(this.SetBinding(() => ViewModelShare.ReplayButtonStateProperty, () => MyDittyInteractionView.MyState, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
            // If this binding delivers a value before _shareButtons exists, ShowOverlay returns
            // early and no login dialog appears during creation.
            bindings.Add(this.SetBinding(() => ViewModelSaveFeed.SelectedSaveType, () => SelectedSaveType));

            // The GL view must be sized and attached before the pager and share panels are built
            // below it.
            LayoutOpenGlView();
            
            InitializeSlutPager();

            _shareButtons = new ShareButtons(this, this);
            _guestShareButtons = new GuestShareButtons(this);

            // Must run after _guestShareButtons is assigned, because the button getters it uses
            // search inside that panel.
            BindingTheGuestShareButtonCommands();
            // Only the regular panel is attached now. The guest panel replaces it in
            // DialogViewService_GuestShareClicked.
            ShareButtonsParentLayout.AddView(_shareButtons);

            // Progress Bar
            ProgressBarView.AnimationDuration = 0f;
            ProgressBarView.Progress = 0f;

            // Buttons
            ButtonSavePrivate.Click += (object sender, EventArgs e) =>
            {
                // Writes the field directly instead of using the SelectedSaveType setter, then
                // calls SetDittyStorageInfo itself. The share command then receives the view
                // model's private key, and the command checks the login state itself.
                _selectedSaveType = SaveType.SavePrivate;
                SetDittyStorageInfo(SaveType.SavePrivate);
                ViewModelShare.ShareIfLoggedInCommand.Execute(ViewModelShare.sharePrivate);
            };


            ButtonPost.Click += (object sender, EventArgs e) =>
            {
                // Same sequence as the private button, but with SaveType.Post and the view model's
                // public share key.
                _selectedSaveType = SaveType.Post;
                SetDittyStorageInfo(SaveType.Post);
                ViewModelShare.ShareIfLoggedInCommand.Execute(ViewModelShare.sharePublic);
            };


            
            // Paired with EnterWrapper in OnStart and LeaveWrapper in OnStop.
            ViewModelShare.CreateWrapper();


            // Unsubscribed in OnDestroy so the login service keeps no handler on a destroyed
            // activity.
            Locator.LoginSignUpViewService.GuestShareClicked += DialogViewService_GuestShareClicked;

            // Defers pager setup until the first global layout pass, when the views have real
            // sizes.
            ParentLayout.ViewTreeObserver.GlobalLayout += PostLayout;
            // Replaces the StateVisible keyboard mode from the Activity attribute, so the keyboard
            // starts hidden.
            Window.SetSoftInputMode(SoftInput.StateHidden);
        }

        private void PostLayout(object sender, EventArgs e)
        {
            // The handler removes itself after running, so InitializePager runs once even though
            // global layout fires repeatedly.
            MyDittyInteractionView.InitializePager();

            ParentLayout.ViewTreeObserver.GlobalLayout -= PostLayout;
        }

        private void DialogViewService_GuestShareClicked(object sender, EventArgs e)
        {
            // Hides the login dialog and swaps the regular panel for GuestShareButtons. It then
            // binds CurrentSharingOption so the sharing overlay follows the view model's chosen
            // target.
            Locator.LoginSignUpViewService.Hide();

            ShareButtonsParentLayout.RemoveAllViews();
            ShareButtonsParentLayout.AddView(GuestShareButtons);

            if (ToolbarTitleTextView != null)
            {
                ToolbarTitleTextView.SetFont("Regular");
            }

            bindings.Add(this.SetBinding(() => ViewModelShare.CurrentSharingOption, () => CurrentSharingOption, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Reports the page view and state change on every resume, not just on first creation.
            Locator.AnalyticsService.TrackViewAppeared("Share Page");
            Locator.AnalyticsService.EnterState("Share");
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Brackets the view model's wrapper work to the visible lifetime: entered in OnStart,
            // left in OnStop.
            ViewModelShare.EnterWrapper();
        }

        protected override void OnStop()
        {
            base.OnStop();
            ViewModelShare.LeaveWrapper();
        }

        protected override void OnDestroy()
        {
            // Unsubscribes before detaching bindings, so no login event or property change reaches
            // this activity while it is being destroyed.
            Locator.LoginSignUpViewService.GuestShareClicked -= DialogViewService_GuestShareClicked;
            DetatchBindings();
            base.OnDestroy();
        }

        void DetatchBindings()
        {
            // Detaches each binding so view-model changes stop calling this activity's setters.
            // The list is then cleared so a second call does nothing.
            foreach (var binding in bindings)
            {
                binding.Detach();
            }
            bindings.Clear();
        }
        #endregion

        #region Operations

        public override void OnBackPressed()
        {
            // Back presses are ignored while the shared controller reports a video render in
            // progress.
            if (Ditty.ShareController.Instance.videoRendering)
            {
                return;
            }

            // Before leaving, tells the OpenGL view model to rebuild the song and turn its filter
            // off.
            Locator.OpenGLViewModel.RebuildSong = true;
            Locator.OpenGLViewModel.EnableFilter = false;

            base.OnBackPressed();
            // Custom exit transition, applied after base.OnBackPressed has started finishing the
            // activity.
            OverridePendingTransition(Resource.Animation.fade_scaleup, Resource.Animation.hyperspace_out);
        }

        void LayoutOpenGlView()
        {
            // Makes the video area square: full width, with height equal to the screen width in
            // pixels, placed below the top toolbar. For example, a 1080 px wide screen gives a
            // 1080 by 1080 area.
            RelativeLayout.LayoutParams videoLayoutParams = new RelativeLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent, AndroidUtils.ScreenWidthPx(Resources.DisplayMetrics)
                );
            videoLayoutParams.AddRule(LayoutRules.Below, Resource.Id.topToolbarLayout);

            FrameLayout.LayoutParams glViewLayoutParams = new FrameLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent
                );

            RelativeLayout.LayoutParams openGlBlurLayoutParams = new RelativeLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent
                );

            // A fixed drawable is decoded and shown in the blur image view; the GL frame itself is
            // not sampled.
            var openGlBlurBitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.dittybckgrd);
            
            VideoLayout.LayoutParameters = videoLayoutParams;

            OpenGlView.LayoutParameters = glViewLayoutParams;

            OpenGlBlurView.LayoutParameters = openGlBlurLayoutParams;
            OpenGlBlurView.SetImageBitmap(openGlBlurBitmap);

            OpenGlLayout.AddView(openGLView);
            // The share bar starts hidden. BlurGLView shows it when a render begins.
            ShareBarLayout.Visibility = ViewStates.Invisible;
        }

        void DisableGuestShareButtons()
        {
            // After any guest button is tapped, all three become unclickable so only one share
            // starts. Nothing in this class makes them clickable again.
            ShareButtonInstagram.Button.Clickable = false;
            ShareButtonMessenger.Button.Clickable = false;
            ShareButtonOtherApp.Button.Clickable = false;
        }


        void BindingTheGuestShareButtonCommands()
        {
            // Each guest button gets two Click handlers. One logs analytics and disables the
            // buttons; the other, through SetCommand, runs ShareCommand with that target's key.
            if (ShareButtonInstagram != null)
            {
                ShareButtonInstagram.Button.Click += (object sender, EventArgs e) =>
                {
                    Locator.AnalyticsService.TrackButtonPress("Share View", "Instagram");
                    DisableGuestShareButtons();
                };

                ShareButtonInstagram.Button.SetCommand("Click", ViewModelShare.ShareCommand, ViewModelShare.shareInstagram);
            }

            if (ShareButtonMessenger != null)
            {
                ShareButtonMessenger.Button.Click += (object sender, EventArgs e) =>
                {
                    Locator.AnalyticsService.TrackButtonPress("Share View", "Delete");
                    DisableGuestShareButtons();
                };

                ShareButtonMessenger.Button.SetCommand("Click", ViewModelShare.ShareCommand, ViewModelShare.shareMessenger);
            }

            if (ShareButtonOtherApp != null)
            {
                ShareButtonOtherApp.Button.Click += (object sender, EventArgs e) =>
                {
                    Locator.AnalyticsService.TrackButtonPress("Share View", "Other App");
                    DisableGuestShareButtons();
                };

                ShareButtonOtherApp.Button.SetCommand("Click", ViewModelShare.ShareCommand, ViewModelShare.shareOtherApp);
            }
        }

        void InitializeSlutPager()
        {
            // Builds a looping pager whose pages repeat the SlutList items. OffscreenPageLimit 3
            // keeps three pages loaded on each side of the current one.
            _pagerAdapter = new SlutsPagerAdapter(SupportFragmentManager);
            MyDittyInteractionView.SlutsPager.Adapter = _pagerAdapter;
            MyDittyInteractionView.SlutsPager.OffscreenPageLimit = 3;

            // Starts in the middle of the repeated range, shifted by the saved index, so the user
            // can swipe both ways. For example, if SlutList had 5 items and LOOPS_COUNT were 100,
            // the start would be 5*100/2 + 2 = 252, and 252 % 5 gives back index 2.
            int index = _pagerAdapter.SlutList.Count * SlutsPagerAdapter.LOOPS_COUNT / 2 + App.Locator.OpenGL.FEOIndex;

            MyDittyInteractionView.SlutsPager.SetCurrentItem(index, false);
            // Maps any page position back to an item index with a modulo. Math.Max(1, …) with the
            // null fallback keeps the divisor at least 1 when the list is empty or null.
            MyDittyInteractionView.SlutsPager.PageSelected += (sender, e) => App.Locator.OpenGL.FEOIndex = e.Position % Math.Max(1, _pagerAdapter.SlutList?.Count ?? 1);
        }



        void ToggleButtonsWhileRendering(bool rendering)
        {
            // Disables the caption and both save buttons while rendering. It then dims only the
            // button that was not chosen: with Post selected, the private button drops to 0.2
            // alpha. With Default selected, neither button is dimmed.
            ToggleBackButton(rendering);

            if (_shareButtons != null)
            {
                _shareButtons.TextCaption.Enabled = !rendering;
                _shareButtons.TextCaption.Clickable = !rendering;
                _shareButtons.TextCaption.Alpha = rendering ? 0.2f : 1.0f;
            }

            if (ButtonSavePrivate != null)
            {
                ButtonSavePrivate.Enabled = !rendering;
                ButtonSavePrivate.Clickable = !rendering;
            }

            if (ButtonPost != null)
            {
                ButtonPost.Enabled = !rendering;
                ButtonPost.Clickable = !rendering;
            }

            switch (_selectedSaveType)
            {
                case (SaveType.Post):
                    {
                        if (ButtonSavePrivate != null) ButtonSavePrivate.Alpha = rendering ? 0.2f : 1.0f;
                        break;
                    }
                case (SaveType.SavePrivate):
                    {
                        if (ButtonPost != null) ButtonPost.Alpha = rendering ? 0.2f : 1.0f;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        void ToggleBackButton(bool rendering)
        {
            // The vector drawables are created once and reused on every render toggle.
            if (_iconArrowBackEnabled == null)
            {
                _iconArrowBackEnabled = VectorDrawableCompat.Create(Resources, Resource.Drawable.ic_action_arrow_back, Theme);
            }

            if (_iconArrowBackDisabled == null)
            {
                _iconArrowBackDisabled = VectorDrawableCompat.Create(Resources, Resource.Drawable.ic_action_arrow_back_alpha, Theme);
            }

            if (SupportActionBar != null)
            {
                // Shows the translucent back arrow while rendering and the normal one otherwise.
                SupportActionBar.SetHomeAsUpIndicator(rendering ? _iconArrowBackDisabled : _iconArrowBackEnabled);
            }

            // The hardware back button is handled separately in OnBackPressed, which checks the
            // controller's videoRendering flag.
            BackButtonBlocker.Visibility = rendering ? ViewStates.Visible : ViewStates.Gone;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Returns true without inflating any menu items, so the menu is still allowed to show.
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // The toolbar's home arrow goes to the view model's BackPressed, not through
                    // OnBackPressed and its render check.
                    ViewModelShare.BackPressed();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        public void OnAnimationCancel(Animator animation)
        {
        }

        /// <summary>
        /// Only the collapsing reveal registers this activity as its listener. So this hides
        /// SharingLayout once the circle has shrunk to radius 0.
        /// </summary>
        public void OnAnimationEnd(Animator animation)
        {
            SharingLayout.Visibility = ViewStates.Invisible;
        }

        public void OnAnimationRepeat(Animator animation)
        {
        }

        public void OnAnimationStart(Animator animation)
        {
        }

        public void BlurGLView()
        {
            // Only shows ShareBarLayout over the GL area; no image is processed here. UnblurGLView
            // hides it again.
            ShareBarLayout.Visibility = ViewStates.Visible;
        }

        public void UnblurGLView()
        {
            ShareBarLayout.Visibility = ViewStates.Invisible;
        }


        void SetDittyStorageInfo(SaveType saveType)
        {
            if (!Ditty.DAL.SessionManager.Instance.IsLoggedIn)
            {
                // For a logged-out user, clears the login service's navigation key and shows the
                // guest-share login overlay. This happens whichever save type was passed.
                Locator.LoginSignUpViewService.SetNavigationKey(string.Empty);
                ShowOverlay();
            }
            else
            {
                switch (saveType)
                {
                    case (SaveType.SavePrivate):
                        {

                            break;
                        }
                    case (SaveType.Post):
                        {

                            break;
                        }
                }
            }
        }

        void ShowOverlay()
        {
            // Returns early until OnCreate has built _shareButtons, so bindings that fire during
            // creation open no dialog.
            if (_shareButtons == null) return;

            Locator.LoginSignUpViewService.ShowForGuestShare((int)LoginSignUpDialogStyle.SunsetLake);

            // Dismisses the caption dialog if it is open, so it is not left behind the login
            // dialog.
            if (_shareButtons.CaptionDialog.IsShowing)
            {
                _shareButtons.CaptionDialog.Dismiss();
            }
        }

        /// <summary>
        /// Shows up a keyboard. 
        /// </summary>
        /// <param name="visible">If set to <c>true</c> then it shows the keyboard. Otherwise it just hides it.</param>
        /// <param name="captionText">The Caption that has focus</param>
        public void ToggleKeyboard(bool visible, EditText captionText)
        {
            // A visible request uses a forced toggle of the soft keyboard. Hiding needs the
            // caption's window token, so a null captionText hides nothing.
            InputMethodManager inputManager = (InputMethodManager)GetSystemService(Activity.InputMethodService);
            if (visible)
            {
                inputManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.None);
            }
            else if (captionText != null)
            {
                inputManager.HideSoftInputFromWindow(captionText.WindowToken, HideSoftInputFlags.None);
            }
        }
        #endregion

        #region Share Operations

        private void SetIsSharingView(string sharingTo)
        {
            // For each known target, takes the button's on-screen position and moves x to its
            // horizontal centre. For example, a button at x 300 and 120 wide gives 360. It also
            // copies the button's icon and circle colour into the overlay. "download" and unknown
            // values leave _buttonPosition and the overlay look unchanged.
            if (sharingTo != null)
            {
                switch (sharingTo)
                {
                    case "instagram":
                        {
                            _buttonPosition = new int[2];
                            ShareButtonInstagram.GetLocationOnScreen(_buttonPosition);
                            _buttonPosition[0] += (int)(ShareButtonInstagram.Width / 2);
                            // The y offset subtracts the panel's top and half the button height.
                            // ToggleIsSharingView uses the panel's mid-height instead.
                            _buttonPosition[1] -= (int)ShareButtonsParentLayout.GetY() + (int)(ShareButtonInstagram.Height / 2);

                            SharingIcon.SetImageDrawable(ShareButtonInstagram.Icon.Drawable);
                            SharingLayout.SetBackgroundColor(ShareButtonInstagram.CircleColor);
                            SharingDittyText02.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.white)));
                            break;
                        }
                    case "messenger":
                        {
                            _buttonPosition = new int[2];
                            ShareButtonMessenger.GetLocationOnScreen(_buttonPosition);
                            _buttonPosition[0] += (int)(ShareButtonMessenger.Width / 2);
                            _buttonPosition[1] -= (int)ShareButtonsParentLayout.GetY() + (int)(ShareButtonMessenger.Height / 2);

                            SharingIcon.SetImageDrawable(ShareButtonMessenger.Icon.Drawable);
                            SharingLayout.SetBackgroundColor(ShareButtonMessenger.CircleColor);
                            SharingDittyText02.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.white)));
                            break;
                        }
                    case "more":
                        {
                            _buttonPosition = new int[2];
                            ShareButtonOtherApp.GetLocationOnScreen(_buttonPosition);
                            _buttonPosition[0] += (int)(ShareButtonOtherApp.Width / 2);
                            _buttonPosition[1] -= (int)ShareButtonsParentLayout.GetY() + (int)(ShareButtonOtherApp.Height / 2);

                            SharingIcon.SetImageDrawable(ShareButtonOtherApp.Icon.Drawable);
                            SharingLayout.SetBackgroundColor(ShareButtonOtherApp.CircleColor);
                            SharingDittyText02.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.white)));
                            break;
                        }
                    case "download":
                        {
                            break;
                        }
                }
            }

            RunOnUiThread(() =>
                    {
                        // Non-empty targets expand the overlay; null or empty ones collapse it.
                        ToggleIsSharingView(!String.IsNullOrEmpty(sharingTo));
                    });
        }

        private void ToggleIsSharingView(bool toggle)
        {
            // Without a stored button position, or with an x of 1 or less, neither the reveal nor
            // the fade runs, so the overlay keeps its current visibility.
            if (_buttonPosition != null && _buttonPosition[0] > 1)
            {
                // Circular reveal needs API 21. Older devices fall back to a 200 ms alpha fade.
                if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                {
                    if (!toggle)
                    {
                        var x = _buttonPosition[0];     // x coordinate of center
                        var y = (int)ShareButtonsParentLayout.Height / 2;   // y coordinate of center
                        // The radius reaches from the centre to the panel's origin corner. For
                        // example, x 360 with a 400 px tall panel gives y 200, and hypot(360, 200)
                        // ≈ 411.8.
                        float maxRadius = (float)Java.Lang.Math.Hypot(x, y);
                        try
                        {
                            // Shrinks the circle to 0. The listener's OnAnimationEnd then hides
                            // the layout. CreateCircularReveal can throw, for example on a
                            // detached view, so failures are reported rather than raised.
                            Animator revealAnimator = ViewAnimationUtils.CreateCircularReveal(SharingLayout, x, y, maxRadius, 0);
                            revealAnimator.AddListener(this);
                            revealAnimator.Start();
                        }
                        catch (Exception exception)
                        {
                            Locator.CrashLogService.Report(exception);
                        }
                    }
                    else
                    {
                        var x = _buttonPosition[0];     // x coordinate of center
                        var y = (int)ShareButtonsParentLayout.Height / 2;   // y coordinate of center
                        float maxRadius = (float)Java.Lang.Math.Hypot(x, y);
                        // The layout must be visible before the expanding reveal starts, or the
                        // animation draws nothing.
                        SharingLayout.Visibility = ViewStates.Visible;
                        try
                        {
                            Animator revealAnimator = ViewAnimationUtils.CreateCircularReveal(SharingLayout, x, y, 0f, maxRadius);
                            revealAnimator.Start();
                        }
                        catch (Exception exception)
                        {
                            Locator.CrashLogService.Report(exception);
                        }
                    }
                }
                else
                {
                    if (!toggle)
                    {
                        // Fades out and sets Invisible when the fade ends, so the layout stops
                        // covering the buttons.
                        AlphaAnimation fadeIn = new AlphaAnimation(1f, 0f);
                        fadeIn.Duration = 200;
                        fadeIn.Interpolator = new DecelerateInterpolator();
                        fadeIn.AnimationEnd += (object sender, Android.Views.Animations.Animation.AnimationEndEventArgs e) =>
                            {
                                SharingLayout.Visibility = ViewStates.Invisible;
                            };
                        SharingLayout.StartAnimation(fadeIn);
                    }
                    else
                    {
                        // Sets Visible when the fade starts so the fade-in can be seen from its
                        // first frame.
                        AlphaAnimation fadeIn = new AlphaAnimation(0f, 1f);
                        fadeIn.Duration = 200;
                        fadeIn.Interpolator = new AccelerateInterpolator();
                        fadeIn.AnimationStart += (object sender, Android.Views.Animations.Animation.AnimationStartEventArgs e) =>
                            {
                                SharingLayout.Visibility = ViewStates.Visible;
                            };
                        SharingLayout.StartAnimation(fadeIn);
                    }
                }
            }
        }

        #endregion
    }
}
