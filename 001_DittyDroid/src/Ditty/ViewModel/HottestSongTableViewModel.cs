using System.Threading.Tasks;
using Ditty.DataAccessLayer;

namespace Ditty.ViewModel
{
    // The song home's "Hottest" tab: the songs of the Hottest category, and the purchase button
    // of the cell that the user last tapped (only one cell shows "Buy" at a time).
    public class HottestSongTableViewModel : GenericSongTableViewModel
    {
        public const string HottestCategory = "Hottest";

        public object PurchaseButtonView { get; set; }

        public HottestSongTableViewModel()
        {
            LoadSongs();
        }

        private async void LoadSongs()
        {
            var songs = await SongManager.Instance.GetSongsOfCategory(HottestCategory);
            SongModels.Clear();
            if (songs != null && songs.Count != 0)
            {
                SongModels.AssumeRange(songs);
            }
        }
    }
}
