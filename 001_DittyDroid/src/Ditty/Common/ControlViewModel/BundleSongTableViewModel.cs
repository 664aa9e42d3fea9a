/*
 * Backs a song table with the songs of one bundle. The constructor exposes one ranged observable
 * collection as SongModels. LoadSongs fills that collection from SongManager on a background task.
 * ShowShop navigates up to the shop view.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using MoonlightGames.Net.Collections;
using Ditty.DataAccessLayer;
using Ditty.ViewModel;
using Ditty.Common.Enums;

namespace Ditty.Common.ControlViewModel
{
	public class BundleSongTableViewModel : GenericSongTableViewModel
	{
		private readonly ObservableCollectionRanged<Song> observableSongList;

		public BundleSongTableViewModel()
		{
			observableSongList = new ObservableCollectionRanged<Song>();
			SongModels = observableSongList;
		}

		private GalaSoft.MvvmLight.Command.RelayCommand _showShop;

		public GalaSoft.MvvmLight.Command.RelayCommand ShowShop
		{
			get{
				return _showShop ??
					(_showShop = new GalaSoft.MvvmLight.Command.RelayCommand(
						() => 
						{
							Locator.NavigationService.NavigateTo("ShopView", null, PageAnimationDirection.MoveUp, PageAnimationDirection.None);
						}));
			}
		}


		public async Task LoadSongs(string bundle, CancellationToken token)
		{
			var songs = await Task.Run(() => SongManager.Instance.GetSongsOfBundle(bundle),token);
			if (token.IsCancellationRequested)
			{
				return;
			}
			// The list is cleared only after the fetch and the cancellation check, so the old
			// songs stay on screen if a newer load cancels this one.
			observableSongList.Clear();
			if (songs != null && songs.Count != 0)
			{
				foreach (var song in songs)
				{
					// A cancel that arrives during the loop stops further adds but keeps the songs
					// already added, so the list can end up partial.
					if (!token.IsCancellationRequested)
					{
						observableSongList.Add(song);
					}
				}
			}
		}

		public void ClearSongs()
		{
			observableSongList.Clear();
		}
	}
}
