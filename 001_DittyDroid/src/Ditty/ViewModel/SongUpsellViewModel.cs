/*
 * Base for song pages that have the upsell sheet. Setting UpsellSong looks up the first unowned
 * bundle whose songNames contain the song's DatabaseId and exposes it as UpsellBundle. ShowShop
 * stops the preview and opens the shop.
 */
using System.Linq;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DataAccessLayer;
using GalaSoft.MvvmLight.Command;

namespace Ditty.ViewModel
{
    // A page of songs with the upsell sheet that offers the bundle holding a song the user wants
    // to buy, and the way to the shop.
    public abstract class SongUpsellViewModel : GenericViewModel
    {
        private bool enableUpsellSheet;

        public bool EnableUpsellSheet
        {
            get { return enableUpsellSheet; }
            set { Set(ref enableUpsellSheet, value); }
        }

        private SongBundle upsellBundle;

        public SongBundle UpsellBundle
        {
            get { return upsellBundle; }
            private set { Set(ref upsellBundle, value); }
        }

        private Song upsellSong;

        public Song UpsellSong
        {
            get { return upsellSong; }
            set
            {
                // UpsellBundle is set first, so both values are current when the change of
                // UpsellSong is raised; a null song, or a song in no unowned bundle, gives a null
                // bundle.
                UpsellBundle = value == null ? null : BundleManager.Instance.GetSongBundles().FirstOrDefault(b => !b.Owned && b.songNames != null && b.songNames.Contains(value.DatabaseId));
                Set(ref upsellSong, value);
            }
        }

        private RelayCommand _showShop;

        public RelayCommand ShowShop
        {
            get
            {
                return _showShop ?? (_showShop = new RelayCommand(() =>
                {
                    SongPlayer.Instance.StopPreview();
                    Locator.NavigationService.NavigateTo("ShopView", null, PageAnimationDirection.MoveUp, PageAnimationDirection.None);
                }));
            }
        }
    }
}
