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
    // The song home's "Explore" tab: the song categories of the content database as a grid of
    // cards; a card opens the songs of its category.
    public class ExploreViewModel : GenericViewModel
    {
        private CancellationTokenSource loadCancellation;

        public GenericObservableCollection<Category> CategoryModels { get; } = new GenericObservableCollection<Category>();

        private bool construct;

        /// <summary>
        /// Set once the categories are loaded: the explore grid builds its cards then.
        /// </summary>
        public bool Construct
        {
            get { return construct; }
            set { Set(ref construct, value); }
        }

        private RelayCommand<string> _categoryClickedCommand;

        public RelayCommand<string> CategoryClickedCommand
        {
            get
            {
                return _categoryClickedCommand ?? (_categoryClickedCommand = new RelayCommand<string>(categoryName =>
                {
                    SongPlayer.Instance.StopPreview();
                    DittySession.Instance.CategoryChosen = categoryName;
                    LoadSongsOfOneCategoryAsync(categoryName);
                    Locator.NavigationService.NavigateTo("SongListView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
                }));
            }
        }

        /// <summary>
        /// Fills the category page (its title and its song list) with the songs of that category.
        /// </summary>
        public async Task LoadSongsOfOneCategoryAsync(string category)
        {
            loadCancellation?.Cancel();
            loadCancellation = new CancellationTokenSource();

            ServiceLocator.Current.GetInstance<SongListViewModel>().Title = category;
            await ServiceLocator.Current.GetInstance<CategorySongTableViewModel>().LoadSongs(category, loadCancellation.Token);
        }

        public override async void CreateWrapper()
        {
            base.CreateWrapper();

            if (CategoryModels.Count != 0)
            {
                return;
            }

            while (!CategoryManager.Instance.FirstTimeLoaded)
            {
                await Task.Delay(50);
            }

            foreach (var category in CategoryManager.Instance.GetCategories())
            {
                CategoryModels.Add(category);
            }

            Construct = CategoryModels.Count != 0;
        }
    }
}
