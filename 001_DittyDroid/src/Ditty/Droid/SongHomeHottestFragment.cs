using System;
using System.Threading.Tasks;
using Android.Runtime;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Support.V4.App;
using Com.Bumptech.Glide;
using Ditty.ViewModel;
using Ditty.Common;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty.Droid
{
	/// <summary>
	/// Lists the hottest songs from the view model. Bursts of collection changes are collapsed into
	/// one adapter refresh on the UI thread. Tapping a real song row stores it as ChosenSong, logs
	/// it and navigates back.
	/// </summary>
	public class SongHomeHottestFragment : ListFragment, AdapterView.IOnItemClickListener
	{
		private ViewGroup rootView;
		private SongListAdapter SongsAdapter { get; set; }
		private List<GalaSoft.MvvmLight.Helpers.Binding> bindings = new List<Binding>();

		public CompositionViewModel CompositionVM
		{
			get { return App.Locator.Composition; }
		}

		public HottestSongTableViewModel HottestSongTableVM
		{
			get { return App.Locator.HottestTable; }
		}

		public SongHomeHottestFragment() {}
		/// <summary>
		/// Counts change handlers still waiting out their delay; only the last to finish refreshes
		/// the list.
		/// </summary>
		private volatile int num;
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			rootView = (ViewGroup)inflater.Inflate(Resource.Layout.fragment_song_home_hottest, container, false);
			return rootView;
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);

			// The adapter's Songs comes from SongModels, and OnItemClick indexes SongModels by
			// list position.
			SongsAdapter = new SongListAdapter(Activity, true, Glide.With(this))
			{ Songs = HottestSongTableVM.SongModels };
			SongsAdapter.Songs.CollectionChanged += OnSongsChanged;
			ListAdapter = SongsAdapter;
			ListView.OnItemClickListener = this;
		}

		public override void OnDestroy()
		{
			// Detaches from the view model's collection so it stops calling into this destroyed
			// fragment.
			SongsAdapter.Songs.CollectionChanged -= OnSongsChanged;
			base.OnDestroy();
		}

		public void OnItemClick(AdapterView parent, View view, int position, long id)
		{
			if (position < 0)
				return;

			// Rows whose Artist is "SEPARATOR" are section dividers and cannot be chosen.
			if (HottestSongTableVM.SongModels[position].Artist.CompareTo("SEPARATOR") == 0)
				return;

			HottestSongTableVM.ChosenSong = HottestSongTableVM.SongModels[position];
			Locator.AnalyticsService.TrackEvent("Song Selected", new Dictionary<string, string> { { "Song Chosen", HottestSongTableVM.ChosenSong.Title } });
			HottestSongTableVM.NavigateBackFromSongSelectionCommand.Execute(null);
		}

		public async void OnSongsChanged(object sender, EventArgs e) {

				// Example: changes at 0, 50 and 100 ms raise num to 3; the first two wakeups leave
				// 2 and 1, and only the third, at 300 ms, reaches 0 and refreshes.
				num++;
				await Task.Delay(200);
				num--;
				if (num == 0)
				{
					JimBobBennett.MvvmLight.AppCompat.AppCompatDispatcherHelper.CheckBeginInvokeOnUI(
							() =>
							{
								SongsAdapter.NotifyDataSetChanged();
							});
				}

		}
	}
}
