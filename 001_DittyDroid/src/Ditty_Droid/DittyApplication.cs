/*
 * Boots the Android process: OnCreate registers this object for activity lifecycle events, starts
 * the analytics libraries, opens the content database with DatabaseReady as its completion
 * callback, then fills the SimpleIoc container and the navigation key table. When the database
 * reports ready, DatabaseReady refreshes data, initializes the catalogue managers and schedules
 * picking a random new song on the UI thread. The lifecycle callbacks keep the static
 * AppicationOpen flag and switch the session's support mode on entering or leaving activities
 * whose Java package name contains "helpshift". Unhandled exceptions are written to the console
 * and passed to the crash log service.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Ditty.Common;
using Ditty.DataAccessLayer;
using GalaSoft.MvvmLight.Views;
using JimBobBennett.MvvmLight.AppCompat;
using System;
using System.Linq;
using System.Reflection;
using Ditty.Droid;

namespace Ditty_Droid
{
    [Application]
    public class DittyApplication : Application, Application.IActivityLifecycleCallbacks
    {
        #region Data members

        /// <summary>
        /// Process-wide flag that other code can read: the created, resumed and started callbacks
        /// set it true, and OnTrimMemory clears it at any trim level.
        /// </summary>
        public static bool AppicationOpen = false;
        /// <summary>
        /// Java package name of the most recently started activity, which OnActivityStarted
        /// compares against to detect leaving a "helpshift" screen.
        /// </summary>
        string lastActivity = String.Empty;

        #endregion

        #region Constructors & Destructors

        /// <summary>
        /// Constructor Xamarin.Android needs to wrap the Java-side Application object; it only
        /// passes the handle on.
        /// </summary>
        public DittyApplication(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {

        }

        #endregion

        #region Override Methods

        public override void OnCreate()
        {
            base.OnCreate();

            // Every activity in this process now reports to the lifecycle methods below;
            // OnTerminate removes the registration.
            RegisterActivityLifecycleCallbacks(this);

            InitializeExternalLibraries();

            var path = BaseContext.GetDatabasePath("ditty").ToString();
            var dataAccess = Ditty.DataAccess.Instance;
            // The callback is attached before InitContentDatabase starts, so the database can
            // signal readiness through it.
            dataAccess.dataBaseReady = DatabaseReady;
            dataAccess.InitContentDatabase(path, Ditty.Config.Instance.DbName, Ditty.Config.Instance.DatabaseUrl, Ditty.Config.Instance.DatabaseCDNUrl);
            // Creates App.Locator and registers all services, which DatabaseReady and the crash
            // handler then reach.
            InitializeMvvmServices();

            // Installed last, so exceptions thrown during the setup above are not seen by this
            // handler.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                var ex = e.ExceptionObject as Exception;
                // Exception objects that are not .NET exceptions are only noted on the console and
                // not reported.
                if (ex == null)
                {
                    Console.WriteLine("UnhandledException: ExceptionObject is not an Exception");
                    return;
                }

                // Clears the private stack_trace field through reflection before StackTrace is
                // read on the next lines.
                var stackTrace = typeof(Exception).GetField("stack_trace", BindingFlags.Instance | BindingFlags.NonPublic);
                stackTrace.SetValue(ex, null);

                Console.WriteLine("*$*$*$****$*$*$* Unhandled exception: " + ex.Message);
                Console.WriteLine(ex.StackTrace);

                Locator.CrashLogService.Report(ex);
            };
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
        }

        public override void OnTerminate()
        {
            base.OnTerminate();

            UnregisterActivityLifecycleCallbacks(this);
        }

        public override void OnTrimMemory([GeneratedEnum] TrimMemory level)
        {
            base.OnTrimMemory(level);

            // Any trim level marks the app closed, including levels sent while an activity is
            // still visible; the next created, resumed or started activity sets the flag back to
            // true.
            AppicationOpen = false;
        }

        #endregion

        /// <summary>
        /// Completion callback from DataAccess. Refresh runs first, the social database opens only
        /// for a logged-in session, then the category, country code, bundle and free single
        /// managers are initialized before a new song is picked.
        /// </summary>
        public void DatabaseReady()
        {
            Ditty.DataAccess.Instance.Refresh();

            if (Ditty.DAL.SessionManager.Instance.IsLoggedIn)
            {
                Ditty.DAL.SessionManager.Instance.InitSocialDatabase();
            }
            Ditty.DataAccessLayer.CategoryManager.Instance.Init();
            Ditty.DataAccessLayer.CountryCodeManager.Instance.Init();
            Ditty.DataAccessLayer.BundleManager.Instance.Init();
            Ditty.DataAccessLayer.FreeSingleManager.Instance.Init();
            var reset = Ditty.DataAccessLayer.FreeSingleManager.Instance.Init();

            GetNewSong();
        }

        /// <summary>
        /// Selects the random new song on the UI thread. With a main activity present, the
        /// AppCompat dispatcher helper handles the UI call; otherwise the work is posted to the
        /// main looper and runs after messages already queued there.
        /// </summary>
        private void GetNewSong()
        {
            if (AppCompatActivityBase.MainActivity != null)
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    App.Locator.Composition.SetRandomNewSong();
                });
            else
            {
                var handler = new Android.OS.Handler(MainLooper);
                handler.Post(() =>
                {
                    App.Locator.Composition.SetRandomNewSong();
                });
            }
        }

        /// <summary>
        /// Polls every 500 ms, starting after a first 500 ms wait, until the "Hottest" category
        /// exists and FreeSingleManager.Init returns true; Init is called again on each poll. If
        /// both hold from 1.2 s on, the checks at 0.5 and 1.0 s fail and the one at 1.5 s passes,
        /// so GetNewSong runs about 1.5 s after the call.
        /// </summary>
        private async void WaitForNewSong()
        {
            await System.Threading.Tasks.Task.Delay(500);
            while (!(Ditty.DataAccessLayer.CategoryManager.Instance.HasCategory("Hottest") && Ditty.DataAccessLayer.FreeSingleManager.Instance.Init()))
                await System.Threading.Tasks.Task.Delay(500);
            GetNewSong();
        }

        #region Protected / Private Methods

        /// <summary>
        /// The application instance is passed to the first service, and Application.Context to the
        /// last.
        /// </summary>
        void InitializeExternalLibraries()
        {
            LeanplumService.Instance.Initialize(this);
            FlurryService.Instance.Initialize();
            FacebookService.Instance.Initialize();
            FirebaseAnalyticsService.Instance.Initialize(Android.App.Application.Context);

        }

        /// <summary>
        /// The dispatcher helper and App.Init run before any registration so the locator exists
        /// first. The navigation and analytics services are built once here and registered through
        /// lambdas that return those same objects, so callers share the instance that is configured
        /// below. The other registrations pair each interface with an implementation type for
        /// SimpleIoc to build.
        /// </summary>
        static void InitializeMvvmServices()
        {
            AppCompatDispatcherHelper.Initialize();
            App.Init();

            var nav = new EvvitecNavigationService();
            var analytics = new AnalyticsService();

            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.Common.IEvvitecNavigationService>(() => nav);

            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IDialogService, AppCompatDialogService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Evvitec.Video.IOpenGLService, OpenGLService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Evvitec.Video.IVideoService, VideoService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Evvitec.Video.IDittyImageService, DittyImageService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Evvitec.Video.ICameraService, CameraService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.ViewModel.IAssetService, AssetService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.IMediaController, MediaController>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IPermissionsService, PermissionsService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IPushPermissionsService, PushPermissionsService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.Common.ServiceInterfaces.ITooltipService, TooltipService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.IPurchaseHandler, PurchaseHandler_Android>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IPushRegistrationService, PushRegistrationService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.IAdMobService, AdMobService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IShareVideo, Ditty.Droid.ShareVideo>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IRatingPrompt, Ditty.Droid.RatingPrompt>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.IMessengerService, MessengerService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<ISnapchatService, SnapchatService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<ILocalPrefsService, Ditty.Droid.LocalPrefsService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.Common.IHelpshiftService, Ditty.Droid.HelpshiftService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IAnalyticsService>(() => analytics);
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<ICrashLogService, CrashLogService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.Common.IDeviceUtility, Evvitec.Forms.Droid.DeviceUtility>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.Common.INetworkStatusMonitor, NetworkStatusMonitor>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IDisplayMessageToUser, DisplayMessageToUserService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IAuthenticationService, AuthenticationService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<ILoginSignUpView, LoginSignUpViewService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IABTesting, ABTestingService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IDisplayPopupView, DisplayPopupView>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<ILoadingViewService, LoadingViewService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IFriendFinderService, FriendFinderService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IFindFriendsSocialAndContactsConnectionSerivce, FindFriendsSocialAndContactsConnectionSerivce>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IAppInviteService, AppInviteService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<Ditty.Common.ServiceInterfaces.IStringService, StringService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IPermissionsOnBoardingView, PermissionsOnBoardingView>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IVideoResourceLocatorService, VideoResourceLocatorService>();
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IFacebookImageHandler, FacebookImageHandler>();

            // Maps each string key used by navigation requests to the activity that opens for it;
            // each key here names a different activity type, and configuring on the captured nav
            // object also affects the instance the container returns.
            nav.Configure("OnboardingView", typeof(OnboardingActivity));
            nav.Configure("CompositionView", typeof(CompositionActivity));
            nav.Configure("SongHomeView", typeof(SongHomeActivity));
            nav.Configure("EnhanceView", typeof(EnhanceActivity));
            nav.Configure("SongListView", typeof(SongCategoryActivity));
            nav.Configure("SongBundleView", typeof(SongBundleActivity));
            nav.Configure("ShopView", typeof(ShopActivity));
            nav.Configure("SettingsView", typeof(SettingsActivity));
            nav.Configure("SignupView", typeof(SignupActivity));
            nav.Configure("SigninView", typeof(SigninActivity));
            nav.Configure("PasswordResetView", typeof(PasswordResetActivity));
            nav.Configure("TakeYourProfilePicView", typeof(ProfilePictureActivity));
            nav.Configure("MainFeedView", typeof(MainFeedActivity));
            nav.Configure("EditProfileView", typeof(EditProfileActivity));
            nav.Configure("ShareView", typeof(ShareActivity));
            nav.Configure("AccountSettingsView", typeof(SettingsMyAccountActivity));
            nav.Configure("ChangeEmailViewView", typeof(SettingsAccountEmailActivity));
            nav.Configure("MobileNumberViewView", typeof(SettingsAccountMobileNumberEntryActivity));
            nav.Configure("FacebookLoginView", typeof(FacebookLoginActivity));
            nav.Configure("FindFriendsView", typeof(FindFriendsHomeActivity));
            nav.Configure("InviteFacebookFriendsView", typeof(InviteFacebookFriendsActivity));
            nav.Configure("FollowersView", typeof(FollowersActivity));
            nav.Configure("FollowingView", typeof(FollowingActivity));
            nav.Configure("UserProfileFeedView", typeof(UserProfileFeedActivity));
            nav.Configure("DittyLikesView", typeof(LikesActivity));
            nav.Configure("SingleDittyView", typeof(SingleDittyViewActivity));
            nav.Configure("BlockedUsersView", typeof(SettingsAccountBlockedUsersActivity));
            nav.Configure("ContentFilterView", typeof(SettingsAccountContentFilterActivity));
        }

        #endregion
        #region Activity lifecycle

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            AppicationOpen = true;
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
            // Resuming any activity from a package whose name contains "helpshift" turns support
            // mode on.
            if (activity.Class.Package.Name.Contains("helpshift"))
            {
                DittySession.Instance.IsInSupportMode = true;
            }

            AppicationOpen = true;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
            // Support mode is cleared only on the step from a "helpshift" activity to one outside
            // it: with lastActivity holding a "helpshift" package, the next app activity to start
            // clears the mode, while starting another "helpshift" activity keeps it on.
            if (!activity.Class.Package.Name.Contains("helpshift") && lastActivity.Contains("helpshift"))
            {
                DittySession.Instance.IsInSupportMode = false;
            }

            // Recorded after the check so the comparison above sees the previously started
            // activity.
            lastActivity = activity.Class.Package.Name;
            AppicationOpen = true;
        }

        public void OnActivityStopped(Activity activity)
        {
        }
        #endregion
    }
}
