/*
 * Shows the hottest-songs list under a banner header, backed by the view model's SongModels
 * collection. Tapping a song row stores it as the chosen song and runs the navigate-back command.
 * Changes to the collection are batched, so the adapter refreshes only after 200 ms pass with no
 * further change.
 */
using System;
using Android.Support.V4.App;
using Android.Widget;
using Android.Views;
using Android.OS;
using Ditty.Common;
using Ditty.Droid;
using Java.Lang;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Helpers;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Ioc;
using System.Diagnostics;
using Android.Support.V7.Widget;
using System.Collections.Concurrent;
using JimBobBennett.MvvmLight.AppCompat;


namespace Ditty_Droid
{
	public class SongHomeHottestFragment : ListFragment, AdapterView.IOnItemClickListener
	{
		/// <summary>
		/// Counts change events whose 200 ms wait has not yet ended.
		/// </summary>
		private volatile int num = 0;
		List<Binding> bindings = new List<Binding>();

		public SongHomeHottestFragment ()
		{
		}

		public HottestSongTableViewModel Vm
		{
			get { return App.Locator.HottestTable; }
		}

		SongListAdapter SongsAdapter { get; set; }
		public ViewGroup RootView { get; set; }
		public HottestSongsBannerView HottestBannerView { get; set; }

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			//Return the controlled xml doc. Map the listview
			RootView = (ViewGroup)inflater.Inflate (Resource.Layout.song_home_hottest_fragment, container, false);
			//Map the list view
			return RootView;
		}

		public override void OnActivityCreated (Bundle savedInstanceState)
		{
			base.OnActivityCreated (savedInstanceState);

			//Map the songlist cells.
			HottestBannerView = new HottestSongsBannerView (Context);
				
			SongsAdapter = new SongListAdapter (Activity, true);
			SongsAdapter.Songs = Vm.SongModels;
			// This handler is unsubscribed again in OnDestroy.
			SongsAdapter.Songs.CollectionChanged += OnSongsChanged;

			ListAdapter = SongsAdapter;
			// The header takes list position 0, so every list position is one ahead of its
			// SongModels index.
			ListView.AddHeaderView (HottestBannerView);
			ListView.OnItemClickListener = this;
		}

		public override void OnDestroy ()
		{
			SongsAdapter.Songs.CollectionChanged -= OnSongsChanged;

			base.OnDestroy ();
		}

		public void OnItemClick (AdapterView parent, View view, int position, long id)
		{
			//Check See if row is the header view
			if (position < 1)
			{
				return;
			}
			//Check See if row is separator
			if (Vm.SongModels [position - 1].Artist.CompareTo ("SEPARATOR") == 0) 
			{
				return;
			}
			Vm.ChosenSong = Vm.SongModels [position - 1];
			Vm.NavigateBackToCompositionCommand.Execute (null);
		}


		async public void OnSongsChanged(object sender, System.EventArgs e)
		{
			// Three changes within 200 ms raise num to 3. Each wait then lowers it by one, and
			// only the last wait brings it to 0, so the adapter refreshes once.
			num++;
			await System.Threading.Tasks.Task.Delay (200);
			num--;
			if (num == 0) 
			{
				// RunOnUiThread puts the refresh on the UI thread, whichever thread the code after
				// the await resumes on.
				AppCompatActivityBase.CurrentActivity.RunOnUiThread(()=>SongsAdapter.NotifyDataSetChanged());
			}
		}
	}
}
