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
            SimpleIoc.Default.Register<FullCommentsViewModel>();
            SimpleIoc.Default.Register<HashtagFeedViewModel>();
            SimpleIoc.Default.Register<MainSearchViewModel>();
            SimpleIoc.Default.Register<SearchHashtagViewModel>();
            SimpleIoc.Default.Register<SearchMentionViewModel>();
            SimpleIoc.Default.Register<DittyLikesViewModel>();
        }

        public MainFeedViewModel MainFeed => ServiceLocator.Current.GetInstance<MainFeedViewModel>();
        public DittyFeedViewModel DittyFeed => ServiceLocator.Current.GetInstance<DittyFeedViewModel>();
        public ActivityFeedViewModel ActivityFeed => ServiceLocator.Current.GetInstance<ActivityFeedViewModel>();
        public UserProfileFeedViewModel UserProfile => ServiceLocator.Current.GetInstance<UserProfileFeedViewModel>();
        public FullCommentsViewModel FullComments => ServiceLocator.Current.GetInstance<FullCommentsViewModel>();
        public HashtagFeedViewModel HashtagFeed => ServiceLocator.Current.GetInstance<HashtagFeedViewModel>();
        public MainSearchViewModel MainSearch => ServiceLocator.Current.GetInstance<MainSearchViewModel>();
        public SearchHashtagViewModel SearchHashtag => ServiceLocator.Current.GetInstance<SearchHashtagViewModel>();
        public SearchMentionViewModel SearchMention => ServiceLocator.Current.GetInstance<SearchMentionViewModel>();
        public DittyLikesViewModel DittyLikes => ServiceLocator.Current.GetInstance<DittyLikesViewModel>();
    }
}
