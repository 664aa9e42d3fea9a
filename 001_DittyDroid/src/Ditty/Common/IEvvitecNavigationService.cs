using GalaSoft.MvvmLight.Views;
using Ditty.Common.Enums;

namespace Ditty.Common
{
    public interface IEvvitecNavigationService : INavigationService
    {
        void GoBackNoAnimation();
        void GoBack(PageAnimationDirection enterAnimation, PageAnimationDirection exitAnimation);

        /// <summary>
        /// Is not supposed to open this page by backward navigation, 
        /// but instead open it normally... with our specified 
        /// backward animation.
        /// </summary>
        void GoBack(string toPage);

        void NavigateToNoAnimation(string pageKey);
        void NavigateTo(string pageKey, object parameter, PageAnimationDirection enterAnimation, PageAnimationDirection exitAnimation);
    }
}
