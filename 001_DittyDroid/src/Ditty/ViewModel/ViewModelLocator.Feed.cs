/*
 * Registers the feed and profile view models with SimpleIoc and exposes them as Locator
 * properties; RegisterFeed runs from the ViewModelLocator constructor.
 */
using CommonServiceLocator;
using Ditty.Common;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty.ViewModel
{
    public partial class ViewModelLocator
    {
        partial void RegisterFeed()
        {
            // The main feed is one view model, asked for by either of its names.
            SimpleIoc.Default.Register<MainFeedViewModel>(() => SimpleIoc.Default.GetInstance<MainPageViewModel>());
            SimpleIoc.Default.Register<DittyFeedViewModel>();
            SimpleIoc.Default.Register<ActivityFeedViewModel>();
            SimpleIoc.Default.Register<UserProfileFeedViewModel>();
            SimpleIoc.Default.Register<MainPageViewModel>();
            SimpleIoc.Default.Register<DittyLikesViewModel>();
        }

        /// <summary>
        /// MainFeed resolves MainPageViewModel directly. A request for MainFeedViewModel goes
        /// through the factory registered above and yields this same instance. The factory only
        /// runs when asked, so registering MainPageViewModel after it is enough.
        /// </summary>
        public MainPageViewModel MainFeed => ServiceLocator.Current.GetInstance<MainPageViewModel>();
        public DittyFeedViewModel DittyFeed => ServiceLocator.Current.GetInstance<DittyFeedViewModel>();
        public ActivityFeedViewModel ActivityFeed => ServiceLocator.Current.GetInstance<ActivityFeedViewModel>();
        public UserProfileFeedViewModel UserProfile => ServiceLocator.Current.GetInstance<UserProfileFeedViewModel>();
        public DittyLikesViewModel DittyLikes => ServiceLocator.Current.GetInstance<DittyLikesViewModel>();
    }
}
