/*
 * Registers the save and share view models with SimpleIoc. RegisterShare runs from the
 * ViewModelLocator constructor, and each property returns the shared instance.
 */
using CommonServiceLocator;
using Ditty.Common;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty.ViewModel
{
    public partial class ViewModelLocator
    {
        partial void RegisterShare()
        {
            SimpleIoc.Default.Register<SaveFeedViewModel>();
            SimpleIoc.Default.Register<ShareViewModel>();
        }

        public SaveFeedViewModel SaveFeed => ServiceLocator.Current.GetInstance<SaveFeedViewModel>();
        public ShareViewModel Share => ServiceLocator.Current.GetInstance<ShareViewModel>();
    }
}
