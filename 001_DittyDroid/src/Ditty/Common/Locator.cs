/*
 * Gives app code one static place to reach view models and platform services, each property
 * forwarding to CommonServiceLocator's ServiceLocator.Current.GetInstance for its type. Every
 * getter needs ServiceLocator.Current to have a provider, and its type to be registered, before
 * its first read. The container behind it is set up outside this class. No instance is stored
 * here, so lifetimes and sharing are decided by the container's registrations. Besides the
 * getters, the class holds a settable flag and a settable callback, which need no container and
 * carry no logic of their own.
 */
using System;
using Ditty.Common.ServiceInterfaces;
using Ditty.ViewModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using Evvitec.Video;

namespace Ditty.Common
{
    public static class Locator
    {
        /// <summary>
        /// A plain settable flag. Reading it does not touch the container, so it works even before
        /// ServiceLocator.Current has a provider.
        /// </summary>
        public static bool Initialized { get; set; }
        /// <summary>
        /// Null until assigned, so invoking it while null throws NullReferenceException; callers
        /// should use ?.Invoke(). A plain = replaces any earlier callback, while += combines, since
        /// it reads and then writes the property.
        /// </summary>
        public static Action ViewModelsAndServicesReady { get; set; }

        /// <summary>
        /// Nothing is cached: each read asks the container again. Whether two reads return the same
        /// OpenGLViewModel depends on how the type was registered.
        /// </summary>
        public static OpenGLViewModel OpenGLViewModel { get { return ServiceLocator.Current.GetInstance<OpenGLViewModel>(); } }
        public static EnhanceViewModel EnhanceViewModel { get { return ServiceLocator.Current.GetInstance<EnhanceViewModel>(); } }
        public static LogInButtonsViewModel LogInButtonsViewModel { get { return ServiceLocator.Current.GetInstance<LogInButtonsViewModel>(); } }
        /// <summary>
        /// UserProfile and the four properties after it drop the ViewModel suffix, and MainFeed
        /// yields MainPageViewModel, so search by type rather than by property name.
        /// </summary>
        public static UserProfileFeedViewModel UserProfile { get { return ServiceLocator.Current.GetInstance<UserProfileFeedViewModel>(); } }
        public static DittyFeedViewModel DittyFeed { get { return ServiceLocator.Current.GetInstance<DittyFeedViewModel>(); } }
        public static MainPageViewModel MainFeed { get { return ServiceLocator.Current.GetInstance<MainPageViewModel>(); } }
        public static ActivityFeedViewModel ActivityFeed { get { return ServiceLocator.Current.GetInstance<ActivityFeedViewModel>(); } }
        public static ShareViewModel Share { get { return ServiceLocator.Current.GetInstance<ShareViewModel>(); } }
        public static PermissionsOnBoardingViewModel PermissionsOnBoardingViewModel { get { return ServiceLocator.Current.GetInstance<PermissionsOnBoardingViewModel>(); } }

        #region Service Interfaces
        /// <summary>
        /// Resolved by the abstract base type, so the container must map IAuthenticationService to
        /// a concrete subclass; the abstract class itself cannot be created.
        /// </summary>
        public static IAuthenticationService AuthenticationService { get { return ServiceLocator.Current.GetInstance<IAuthenticationService>(); } }
        public static IPurchaseHandler PurchaseHandler { get { return ServiceLocator.Current.GetInstance<IPurchaseHandler>(); } }
        public static IEvvitecNavigationService NavigationService { get { return ServiceLocator.Current.GetInstance<IEvvitecNavigationService>(); } }
        public static IAnalyticsService AnalyticsService { get { return ServiceLocator.Current.GetInstance<IAnalyticsService>(); } }
        public static ICrashLogService CrashLogService { get { return ServiceLocator.Current.GetInstance<ICrashLogService>(); } }
        /// <summary>
        /// AssetsService resolves IAssetService, and RatingPrompt, Helpshift, InviteService and
        /// FriendFinder also differ from their types, so match on the generic argument.
        /// </summary>
        public static IAssetService AssetsService { get { return ServiceLocator.Current.GetInstance<IAssetService>(); } }
        public static IRatingPrompt RatingPrompt { get { return ServiceLocator.Current.GetInstance<IRatingPrompt>(); } }
        public static IHelpshiftService Helpshift { get { return ServiceLocator.Current.GetInstance<IHelpshiftService>(); } }
        public static IDialogService DialogService { get { return ServiceLocator.Current.GetInstance<IDialogService>(); } }
        public static IPermissionsService PermissionsService { get { return ServiceLocator.Current.GetInstance<IPermissionsService>(); } }
        public static IPushPermissionsService PushPermissionsService { get { return ServiceLocator.Current.GetInstance<IPushPermissionsService>(); } }
        public static IDeviceUtility DeviceUtility { get { return ServiceLocator.Current.GetInstance<IDeviceUtility>(); } }
        public static ITooltipService TooltipService { get { return ServiceLocator.Current.GetInstance<ITooltipService>(); } }
        public static IMediaController MediaController { get { return ServiceLocator.Current.GetInstance<IMediaController>(); } }
        public static INetworkStatusMonitor NetworkStatusMonitor { get { return ServiceLocator.Current.GetInstance<INetworkStatusMonitor>(); } }
        public static IDisplayMessageToUser DisplayMessageToUser { get { return ServiceLocator.Current.GetInstance<IDisplayMessageToUser>(); } }
        public static IPushRegistrationService PushRegistrationService { get { return ServiceLocator.Current.GetInstance<IPushRegistrationService>(); } }
        public static IMessengerService MessengerService { get { return ServiceLocator.Current.GetInstance<IMessengerService>(); } }
        /// <summary>
        /// The three view services here resolve ILoginSignUpView, IShutdownView and
        /// IDisplayPopupView; each property name adds a Service suffix that its type lacks.
        /// </summary>
        public static ILoginSignUpView LoginSignUpViewService { get { return ServiceLocator.Current.GetInstance<ILoginSignUpView>(); } }
        public static IShutdownView ShutdownViewService { get { return ServiceLocator.Current.GetInstance<IShutdownView>(); } }
        public static IDisplayPopupView DisplayPopupViewService { get { return ServiceLocator.Current.GetInstance<IDisplayPopupView>(); } }
        public static IABTesting ABTestingService { get { return ServiceLocator.Current.GetInstance<IABTesting>(); } }
        public static ILoadingViewService LoadingViewService { get { return ServiceLocator.Current.GetInstance<ILoadingViewService>(); } }
        public static IShareVideo ShareService { get { return ServiceLocator.Current.GetInstance<IShareVideo>(); } }
        public static IStringService StringService { get { return ServiceLocator.Current.GetInstance<IStringService>(); } }
        public static IAppInviteService InviteService { get { return ServiceLocator.Current.GetInstance<IAppInviteService>(); } }
        public static IFriendFinderService FriendFinder { get { return ServiceLocator.Current.GetInstance<IFriendFinderService>(); } }
        /// <summary>
        /// GetInstance matches on the exact type, so registration must use
        /// IFindFriendsSocialAndContactsConnectionSerivce spelled as it stands.
        /// </summary>
        public static IFindFriendsSocialAndContactsConnectionSerivce FindFriendsSocialLoginConnection { get { return ServiceLocator.Current.GetInstance<IFindFriendsSocialAndContactsConnectionSerivce>(); } }
        public static IVideoService VideoService { get { return ServiceLocator.Current.GetInstance<IVideoService>(); } }
        public static IDittyImageService DittyImageService { get { return ServiceLocator.Current.GetInstance<IDittyImageService>(); } }
        public static IPermissionsOnBoardingView PermissionsOnBoardingViewService { get { return ServiceLocator.Current.GetInstance<IPermissionsOnBoardingView>(); } }
        public static IVideoResourceLocatorService VideoResourceLocatorService { get { return ServiceLocator.Current.GetInstance<IVideoResourceLocatorService>(); } }
        public static IFacebookImageHandler FacebookImageHandler { get { return ServiceLocator.Current.GetInstance<IFacebookImageHandler>(); } }
        public static ILocalPrefsService LocalPrefsService { get { return ServiceLocator.Current.GetInstance<ILocalPrefsService>(); } }
        /// <summary>
        /// A new service needs both a container registration and a getter in this same pattern. A
        /// getter for an unregistered type compiles but fails when read.
        /// </summary>
        public static ISnapchatService SnapchatService { get { return ServiceLocator.Current.GetInstance<ISnapchatService>(); } }

        #endregion

    }
}
