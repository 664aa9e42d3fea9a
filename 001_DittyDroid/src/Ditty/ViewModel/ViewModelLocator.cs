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

            RegisterStart();
            SimpleIoc.Default.Register<SettingsViewModel>();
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
