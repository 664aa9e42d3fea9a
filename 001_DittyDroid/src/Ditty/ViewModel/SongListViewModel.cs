using System.Linq;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DataAccessLayer;
using GalaSoft.MvvmLight.Command;

namespace Ditty.ViewModel
{
    // The page of one category's songs (its list is the CategorySongTableViewModel): the title,
    // and the upsell sheet that offers the bundle holding a song the user wants to buy.
    public class SongListViewModel : SongUpsellViewModel
    {
        private RelayCommand _navigateBackCommand;

        public RelayCommand NavigateBackCommand
        {
            get
            {
                return _navigateBackCommand ?? (_navigateBackCommand = new RelayCommand(() =>
                {
                    SongPlayer.Instance.StopPreview();
                    Locator.NavigationService.GoBack(PageAnimationDirection.None, PageAnimationDirection.MoveRight);
                }));
            }
        }

        public override void EnterWrapper()
        {
            base.EnterWrapper();
            EnableUpsellSheet = true;
        }

        public override void LeaveWrapper()
        {
            SongPlayer.Instance.StopPreview();
            UpsellSong = null;
            EnableUpsellSheet = false;
            base.LeaveWrapper();
        }
    }
}
