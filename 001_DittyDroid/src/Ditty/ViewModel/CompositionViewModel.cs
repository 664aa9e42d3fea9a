/*
 * Holds the composing state, made of the entry text and the chosen song. The song comes from a
 * random free pick or from an id looked up by ChooseSongAsync. Each navigation command stops the
 * song preview before leaving, and LeaveWrapper does the same. CreateWrapper subscribes to
 * purchase callbacks and connects the store once per instance. After a purchase or a restore,
 * ChosenSong is raised again so bound views reread whether the song is owned.
 */
using System.Threading.Tasks;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.Common.Model;
using Ditty.DataAccessLayer;
using GalaSoft.MvvmLight.Command;

namespace Ditty.ViewModel
{
    // The composition screen, where a Ditty begins: the words the user types and the song they
    // are sung to. Next hands both to the session and goes on to enhance.
    public class CompositionViewModel : GenericViewModel
    {
        /// <summary>
        /// The bound for the view to apply; the EntryText setter stores text of any length.
        /// </summary>
        public int MaxCharacters { get; } = 120;

        /// <summary>
        /// Guards CreateWrapper so that the purchase callbacks are subscribed and the store
        /// connected once per view model instance, even if the page is created again.
        /// </summary>
        private bool purchaseCallBackSubscribed;

        private string entryText = string.Empty;

        public string EntryText
        {
            get { return entryText; }
            // Null is stored as empty, so the text handed to DittySession is never null.
            set { Set(ref entryText, value ?? string.Empty); }
        }

        private Song chosenSong;

        public Song ChosenSong
        {
            get { return chosenSong; }
            set { Set(ref chosenSong, value); }
        }

        /// <summary>
        /// Picks a random free song of the Hottest category (or a current single of the week).
        /// </summary>
        public async void SetRandomNewSong()
        {
            var song = await SongManager.Instance.SelectRandomFreeHottestSong();
            // When no song comes back, the previous choice stays.
            if (song != null)
            {
                ChosenSong = song;
            }
        }

        /// <summary>
        /// Chooses the song of that id (a deep link names it).
        /// </summary>
        public async Task ChooseSongAsync(string songId)
        {
            // The lookup runs on a thread-pool thread; the method resumes on the caller's context
            // after the await. An unknown id leaves the current song chosen.
            var song = await Task.Run(() => SongManager.Instance.GetSongByID(songId));
            if (song != null)
            {
                ChosenSong = song;
            }
        }

        #region Commands

        private RelayCommand _showSongHome;

        public RelayCommand ShowSongHome
        {
            get
            {
                return _showSongHome ?? (_showSongHome = new RelayCommand(() =>
                {
                    SongPlayer.Instance.StopPreview();
                    Locator.NavigationService.NavigateTo("SongHomeView", null, PageAnimationDirection.MoveUp, PageAnimationDirection.None);
                }));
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

        private RelayCommand _showEnhance;

        public RelayCommand ShowEnhance
        {
            get
            {
                return _showEnhance ?? (_showEnhance = new RelayCommand(() =>
                {
                    // With no song there is nothing to hand on, so the command does nothing and
                    // the preview keeps playing.
                    if (ChosenSong == null)
                    {
                        return;
                    }

                    SongPlayer.Instance.StopPreview();
                    // Both values are set before NavigateTo, so the enhance screen finds them in
                    // place when it opens.
                    DittySession.Instance.CurrentSong = ChosenSong;
                    DittySession.Instance.Message = EntryText;
                    Locator.NavigationService.NavigateTo("EnhanceView", null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
                }));
            }
        }

        private RelayCommand _showProfile;

        public RelayCommand ShowProfile
        {
            get
            {
                return _showProfile ?? (_showProfile = new RelayCommand(() =>
                {
                    SongPlayer.Instance.StopPreview();
                    Locator.NavigationService.NavigateTo("MainFeedView", null, PageAnimationDirection.None, PageAnimationDirection.MoveDown);
                }));
            }
        }

        private RelayCommand _dismissTooltip;

        public RelayCommand DismissTooltip
        {
            get
            {
                return _dismissTooltip ?? (_dismissTooltip = new RelayCommand(() =>
                {
                    Locator.TooltipService.HideTooltip();
                }));
            }
        }

        #endregion

        public override void CreateWrapper()
        {
            base.CreateWrapper();

            if (!purchaseCallBackSubscribed)
            {
                purchaseCallBackSubscribed = true;
                SubscribePurchaseCallBack();

                // the store's products (names, prices, what the user owns) for the songs and bundles
                Locator.PurchaseHandler.Connect();
            }
        }

        public override void LeaveWrapper()
        {
            // Stops the preview on every exit, not only on the exits made through this class's
            // commands.
            SongPlayer.Instance.StopPreview();
            base.LeaveWrapper();
        }

        // A song bought or restored may be the chosen one: its label (TRY / NEXT) follows.
        protected override void HandlePurchaseSuccess(AppProduct product, string message)
        {
            // Raising a change for the same Song object makes bindings reread Free and Owned.
            // Those properties ask the purchase handler each time they are read, so they reflect
            // the new purchase.
            RaisePropertyChanged(nameof(ChosenSong));
        }

        protected override void HandlePurchaseRestored(AppProduct product, string message)
        {
            // A restore changes ownership the same way a purchase does.
            RaisePropertyChanged(nameof(ChosenSong));
        }
    }
}
