using GalaSoft.MvvmLight.Command;

namespace Ditty.ViewModel
{
    // The page of one bundle (its songs are the BundleSongTableViewModel): the bundle, its title
    // and buying it through the store.
    public class SongBundleViewModel : GenericViewModel
    {
        private SongBundle myBundle;

        public SongBundle MyBundle
        {
            get { return myBundle; }
            set { Set(ref myBundle, value); }
        }

        private RelayCommand _buyBundleCommand;

        public RelayCommand BuyBundleCommand
        {
            get
            {
                return _buyBundleCommand ?? (_buyBundleCommand = new RelayCommand(() =>
                {
                    if (MyBundle != null && !MyBundle.Owned)
                    {
                        MyBundle.BuyProduct();
                    }
                }));
            }
        }
    }
}
