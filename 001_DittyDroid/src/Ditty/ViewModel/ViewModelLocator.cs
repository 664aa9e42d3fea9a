using CommonServiceLocator;
using Ditty.Common;
using Evvitec.Video;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty.ViewModel
{
    /// <summary>
    /// Registers the view models with SimpleIoc and hands them out to the screens (App.Locator).
    /// Each view model is made once, on first request, and shared by every screen that asks for it.
    /// The view models of each part of the app are registered in the part's own file
    /// (ViewModelLocator.Feed.cs, .Compose.cs, ...).
    /// </summary>
    public partial class ViewModelLocator
    {
        public ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

<<<<<<< HEAD
<<<<<<< HEAD
            RegisterStart();
=======
            SimpleIoc.Default.Register<SplashViewModel>();
            SimpleIoc.Default.Register<OnboardingViewModel>();
            SimpleIoc.Default.Register<MainFeedViewModel>();
            SimpleIoc.Default.Register<PermissionsOnBoardingViewModel>();
            SimpleIoc.Default.Register<SaveFeedViewModel>();
            SimpleIoc.Default.Register<EditProfileViewModel>();
            SimpleIoc.Default.Register<ChangeEmailViewModel>();
            SimpleIoc.Default.Register<ContentFilterViewModel>();
            SimpleIoc.Default.Register<SettingsViewModel>();

>>>>>>> people
=======
            RegisterStart();
            SimpleIoc.Default.Register<SettingsViewModel>();
>>>>>>> friends
            RegisterFeed();
            RegisterCompose();
            RegisterEnhance();
            RegisterShare();
            RegisterAccounts();
            RegisterFriends();
        }

        partial void RegisterStart();
        partial void RegisterFeed();
        partial void RegisterCompose();
        partial void RegisterEnhance();
        partial void RegisterShare();
        partial void RegisterAccounts();
        partial void RegisterFriends();

        #region Services

        public IEvvitecNavigationService Navigation => ServiceLocator.Current.GetInstance<IEvvitecNavigationService>();
        public IAnalyticsService AnalyticsService => ServiceLocator.Current.GetInstance<IAnalyticsService>();
        public IVideoService VideoService => ServiceLocator.Current.GetInstance<IVideoService>();

        #endregion
    }
}
