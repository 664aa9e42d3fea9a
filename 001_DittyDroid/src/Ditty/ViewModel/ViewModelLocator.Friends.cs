/*
 * Registers the find-friends, followers and following view models with SimpleIoc and exposes each
 * as a Locator property. RegisterFriends runs from the ViewModelLocator constructor, and each
 * property returns the one shared instance of its type.
 */
using CommonServiceLocator;
using Ditty.Common;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty.ViewModel
{
    public partial class ViewModelLocator
    {
        partial void RegisterFriends()
        {
            SimpleIoc.Default.Register<FindFriendsViewModel>();
            SimpleIoc.Default.Register<FollowersViewModel>();
            SimpleIoc.Default.Register<FollowingViewModel>();
        }

        public FindFriendsViewModel FindFriends => ServiceLocator.Current.GetInstance<FindFriendsViewModel>();
        public FollowersViewModel Followers => ServiceLocator.Current.GetInstance<FollowersViewModel>();
        public FollowingViewModel Following => ServiceLocator.Current.GetInstance<FollowingViewModel>();
    }
}
