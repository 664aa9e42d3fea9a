using Ditty.Common;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty_Droid
{
    public static class App
    {
        public static void Init()
        {
            Locator = new ViewModelLocator();
        }

        public static ViewModelLocator Locator { get; private set; }
    }
}
