/*
 * Holds the song home's three tab view models in display order and takes the upsell sheet from
 * SongUpsellViewModel. Entering turns the sheet on, updates the user's collection and then refills
 * the My Songs tab from SongManager. Leaving stops the preview and clears the upsell song and the
 * sheet.
 */
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DataAccessLayer;
using GalaSoft.MvvmLight.Command;

namespace Ditty.ViewModel
{
    // The song home: three tabs (explore the categories, the hottest songs, my songs), the tab
    // shown, and the upsell sheet that offers the bundle holding a song the user wants to buy.
    public class SongHomeViewModel : SongUpsellViewModel
    {
        /// <summary>
        /// Order matters: CreateWrapper casts index 0 to ExploreViewModel.
        /// </summary>
        public readonly List<GenericViewModel> tabControlViewModels;

        public SongHomeViewModel()
        {
            // MySongsTable is already set here, because its auto-property initializer runs before
            // the constructor body.
            tabControlViewModels = new List<GenericViewModel>
            {
                ServiceLocator.Current.GetInstance<ExploreViewModel>(),
                ServiceLocator.Current.GetInstance<HottestSongTableViewModel>(),
                MySongsTable,
            };
        }

        /// <summary>
        /// The "My Songs" tab: the songs the user bought.
        /// </summary>
        public GenericSongTableViewModel MySongsTable { get; } = new GenericSongTableViewModel();

        private int tabSelectedIndex;

        public int TabSelectedIndex
        {
            get { return tabSelectedIndex; }
            set { Set(ref tabSelectedIndex, value); }
        }

        private RelayCommand _navigateBackToComposition;

        public RelayCommand NavigateBackToComposition
        {
            get
            {
                return _navigateBackToComposition ?? (_navigateBackToComposition = new RelayCommand(() =>
                {
                    SongPlayer.Instance.StopPreview();
                    Locator.NavigationService.NavigateTo("CompositionView", null, PageAnimationDirection.None, PageAnimationDirection.MoveDown);
                }));
            }
        }

        public override void CreateWrapper()
        {
            base.CreateWrapper();
            ((ExploreViewModel)tabControlViewModels[0]).CreateWrapper();
        }

        /// <summary>
        /// Async void, so UpdateMyCollection finishes after EnterWrapper has returned, and only
        /// then is the list refilled.
        /// </summary>
        public override async void EnterWrapper()
        {
            base.EnterWrapper();
            EnableUpsellSheet = true;

            await SongManager.Instance.UpdateMyCollection();
            // Clear comes before AssumeRange, so the owned songs replace the list instead of
            // adding to the songs of the last visit.
            MySongsTable.SongModels.Clear();
            MySongsTable.SongModels.AssumeRange(SongManager.Instance.MyOwnedSongs.ToList());
        }

        public override void LeaveWrapper()
        {
            SongPlayer.Instance.StopPreview();
            // Setting UpsellSong to null also clears UpsellBundle through its setter.
            UpsellSong = null;
            EnableUpsellSheet = false;
            base.LeaveWrapper();
        }
    }
}
