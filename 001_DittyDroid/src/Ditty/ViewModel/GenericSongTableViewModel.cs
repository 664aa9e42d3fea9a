/*
 * Holds the song collection that a list screen shows and the song the user picked, and offers two
 * commands that leave the screen. Both commands stop the song preview before navigating away. The
 * confirm command also hands the picked song to the composition view model first.
 */
using CommonServiceLocator;
using Ditty.Common;
using Ditty.Common.Enums;
using GalaSoft.MvvmLight.Command;
using MoonlightGames.Net.Collections;

namespace Ditty.ViewModel
{
    // Base of the song lists (hottest, a category, a bundle, my songs): the songs shown, the song
    // the user picked, and the way back to the composition with it or without it.
    public class GenericSongTableViewModel : GenericViewModel
    {
        private ObservableCollectionRanged<Song> songModels;

        public ObservableCollectionRanged<Song> SongModels
        {
            get { return songModels; }
            // Subclasses may replace the whole collection; Set raises the change, so bindings
            // follow the new instance.
            protected set { Set(ref songModels, value); }
        }

        private Song chosenSong;

        public Song ChosenSong
        {
            get { return chosenSong; }
            set { Set(ref chosenSong, value); }
        }

        public GenericSongTableViewModel()
        {
            // Starts with an empty collection, so subclasses can call Clear and AssumeRange on it
            // without a null check.
            SongModels = new ObservableCollectionRanged<Song>();
        }

        private RelayCommand _navigateBackToCompositionCommand;

        public RelayCommand NavigateBackToCompositionCommand
        {
            get
            {
                return _navigateBackToCompositionCommand ?? (_navigateBackToCompositionCommand = new RelayCommand(() =>
                {
                    // With nothing picked, the command does nothing and the user stays on the
                    // list.
                    if (ChosenSong == null)
                    {
                        return;
                    }

                    SongPlayer.Instance.StopPreview();
                    // Hands the pick to the composition view model before the screen changes.
                    ServiceLocator.Current.GetInstance<CompositionViewModel>().ChosenSong = ChosenSong;
                    Locator.NavigationService.NavigateTo("CompositionView", null, PageAnimationDirection.None, PageAnimationDirection.MoveDown);
                }));
            }
        }

        private RelayCommand _navigateBackCommand;

        public RelayCommand NavigateBackCommand
        {
            get
            {
                // Created on first read and then cached, so every later read returns the same
                // command instance.
                return _navigateBackCommand ?? (_navigateBackCommand = new RelayCommand(() =>
                {
                    SongPlayer.Instance.StopPreview();
                    Locator.NavigationService.GoBack(PageAnimationDirection.None, PageAnimationDirection.MoveRight);
                }));
            }
        }
    }
}
