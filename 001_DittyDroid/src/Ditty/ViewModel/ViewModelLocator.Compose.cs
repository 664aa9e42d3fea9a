/*
 * Registers the song composition, shop and song table view models with SimpleIoc and exposes them
 * as Locator properties. RegisterCompose runs from the ViewModelLocator constructor after
 * ServiceLocator is set to SimpleIoc.Default. The properties then resolve each type from there and
 * get the same instance on every read.
 */
using CommonServiceLocator;
using Ditty.Common;
using Ditty.Common.ControlViewModel;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty.ViewModel
{
    public partial class ViewModelLocator
    {
        /// <summary>
        /// A type must be registered here for its property below to resolve, so adding a view model
        /// takes both a Register line and a matching property.
        /// </summary>
        partial void RegisterCompose()
        {
            SimpleIoc.Default.Register<CompositionViewModel>();
            SimpleIoc.Default.Register<SongHomeViewModel>();
            SimpleIoc.Default.Register<HottestSongTableViewModel>();
            SimpleIoc.Default.Register<SongListViewModel>();
            SimpleIoc.Default.Register<ShopViewModel>();
            SimpleIoc.Default.Register<SongBundleViewModel>();
            SimpleIoc.Default.Register<ExploreViewModel>();
            SimpleIoc.Default.Register<BundleSongTableViewModel>();
            SimpleIoc.Default.Register<CategorySongTableViewModel>();
        }

        /// <summary>
        /// Several property names are shortened from the type names, such as HottestTable,
        /// BundleTable and CategoryTable.
        /// </summary>
        public CompositionViewModel Composition => ServiceLocator.Current.GetInstance<CompositionViewModel>();
        public SongHomeViewModel SongHome => ServiceLocator.Current.GetInstance<SongHomeViewModel>();
        public HottestSongTableViewModel HottestTable => ServiceLocator.Current.GetInstance<HottestSongTableViewModel>();
        public SongListViewModel SongList => ServiceLocator.Current.GetInstance<SongListViewModel>();
        public ShopViewModel Shop => ServiceLocator.Current.GetInstance<ShopViewModel>();
        public SongBundleViewModel SongBundle => ServiceLocator.Current.GetInstance<SongBundleViewModel>();
        public ExploreViewModel Explore => ServiceLocator.Current.GetInstance<ExploreViewModel>();
        public BundleSongTableViewModel BundleTable => ServiceLocator.Current.GetInstance<BundleSongTableViewModel>();
        public CategorySongTableViewModel CategoryTable => ServiceLocator.Current.GetInstance<CategorySongTableViewModel>();
    }
}
