/*
 * Lists the song bundles the user does not own yet, and opens one. Clicking a known bundle stops
 * any song preview, fills SongBundleViewModel and BundleSongTableViewModel with that bundle, and
 * navigates to the bundle page. LoadSongsOfOneBundleAsync cancels the previous song load through
 * loadCancellation before starting its own, so only the latest bundle's load keeps a live token.
 */
using System.Threading;
using System.Threading.Tasks;
using CommonServiceLocator;
using Ditty.Common;
using Ditty.Common.ControlViewModel;
using Ditty.Common.Enums;
using Ditty.DataAccessLayer;
using Ditty.Model;
using GalaSoft.MvvmLight.Command;

namespace Ditty.ViewModel
{
    // The shop: the song bundles with their prices; a bundle opens its songs and its purchase sheet.
    public class ShopViewModel : GenericViewModel
    {
        /// <summary>
        /// Belongs to the latest load; each new call cancels it and replaces it.
        /// </summary>
        private CancellationTokenSource loadCancellation;

        public GenericObservableCollection<SongBundle> BundleModels { get; } = new GenericObservableCollection<SongBundle>();

        private RelayCommand<string> _bundleClickedCommand;

        public RelayCommand<string> BundleClickedCommand
        {
            get
            {
                return _bundleClickedCommand ?? (_bundleClickedCommand = new RelayCommand<string>(bundleId =>
                {
                    // An unknown id does nothing: no preview stop and no navigation.
                    if (BundleManager.Instance.GetSongBundleByID(bundleId) == null)
                    {
                        return;
                    }

                    SongPlayer.Instance.StopPreview();
                    // Not awaited, so the page opens while its songs are still loading.
                    LoadSongsOfOneBundleAsync(bundleId);
                    Locator.NavigationService.NavigateTo("SongBundleView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
                }));
            }
        }

        private RelayCommand _navigateBackCommand;

        public RelayCommand NavigateBackCommand
        {
            get
            {
                return _navigateBackCommand ?? (_navigateBackCommand = new RelayCommand(() =>
                {
                    Locator.NavigationService.GoBack(PageAnimationDirection.None, PageAnimationDirection.MoveDown);
                }));
            }
        }

        /// <summary>
        /// Fills the bundle page (its bundle, title and song list) with the bundle of that id.
        /// </summary>
        public async Task LoadSongsOfOneBundleAsync(string bundleId)
        {
            var bundle = BundleManager.Instance.GetSongBundleByID(bundleId);
            if (bundle == null)
            {
                return;
            }

            loadCancellation?.Cancel();
            loadCancellation = new CancellationTokenSource();

            // The bundle page's view models are fetched from the service locator, not held by this
            // class.
            var bundlePage = ServiceLocator.Current.GetInstance<SongBundleViewModel>();
            bundlePage.MyBundle = bundle;
            bundlePage.Title = bundle.GetTitle();
            await ServiceLocator.Current.GetInstance<BundleSongTableViewModel>().LoadSongs(bundleId, loadCancellation.Token);
        }

        public override void CreateWrapper()
        {
            base.CreateWrapper();

            // Rebuilt on each creation, so a bundle bought since the last visit drops out; owned
            // bundles are skipped.
            BundleModels.Clear();
            foreach (var bundle in BundleManager.Instance.GetSongBundles())
            {
                if (!bundle.Owned)
                {
                    BundleModels.Add(bundle);
                }
            }
        }
    }
}
