using CommonServiceLocator;
using Ditty.Common;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty.ViewModel
{
    public partial class ViewModelLocator
    {
        partial void RegisterShare()
        {
            SimpleIoc.Default.Register<ShareViewModel>();
        }

        public ShareViewModel Share => ServiceLocator.Current.GetInstance<ShareViewModel>();
    }
}
