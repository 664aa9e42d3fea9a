/*
 * Backs a song table with the songs of one category and replaces the whole list in a single range
 * operation once SongManager returns them.
 */
using System;
using System.Threading.Tasks;
using Ditty.DataAccessLayer;
using MoonlightGames.Net.Collections;
using System.Threading;
using Ditty.ViewModel;

namespace Ditty.Common.ControlViewModel
{
	public class CategorySongTableViewModel : GenericSongTableViewModel
	{
		private string mcategory = string.Empty;
		private readonly ObservableCollectionRanged<Song> observableSongList;

		public CategorySongTableViewModel() : base()
		{
			observableSongList = new ObservableCollectionRanged<Song>();
			SongModels = observableSongList;
		}


		public async Task LoadSongs(string category, CancellationToken token)
		{
			// Switching category clears the list at once, so the previous category's songs do not
			// linger while the new ones load. Reloading the same category keeps its songs until
			// the fetch returns.
			if (!string.Equals(mcategory, category))
			{
				mcategory = category;
				observableSongList.Clear();
			}

			var songs = await SongManager.Instance.GetSongsOfCategory(category);
			if (token.IsCancellationRequested)
			{
				return;
			}
			observableSongList.Clear();
			if (songs != null && songs.Count != 0 && !token.IsCancellationRequested)
			{
				observableSongList.AssumeRange(songs);
			}
		}

		public void ClearSongs()
		{
			observableSongList.Clear();
		}
	}
}
