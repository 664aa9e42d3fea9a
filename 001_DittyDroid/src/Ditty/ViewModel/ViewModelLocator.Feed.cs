using CommonServiceLocator;
using Ditty.Common;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty.ViewModel
{
    public partial class ViewModelLocator
    {
        partial void RegisterFeed()
        {
            SimpleIoc.Default.Register<MainFeedViewModel>();
            SimpleIoc.Default.Register<DittyFeedViewModel>();
            SimpleIoc.Default.Register<ActivityFeedViewModel>();
            SimpleIoc.Default.Register<UserProfileFeedViewModel>();
            SimpleIoc.Default.Register<MainPageViewModel>();
            SimpleIoc.Default.Register<DittyLikesViewModel>();
        }

        public MainFeedViewModel MainFeed => ServiceLocator.Current.GetInstance<MainFeedViewModel>();
        public DittyFeedViewModel DittyFeed => ServiceLocator.Current.GetInstance<DittyFeedViewModel>();
        public ActivityFeedViewModel ActivityFeed => ServiceLocator.Current.GetInstance<ActivityFeedViewModel>();
        public UserProfileFeedViewModel UserProfile => ServiceLocator.Current.GetInstance<UserProfileFeedViewModel>();
        public DittyLikesViewModel DittyLikes => ServiceLocator.Current.GetInstance<DittyLikesViewModel>();
    }
}
