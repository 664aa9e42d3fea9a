/*
 * Lists the view model's song models in a ListFragment and refreshes the list on collection
 * changes, batched over 200 ms. A tapped row sets the chosen song and runs the command that
 * returns to the composition.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Ditty.Droid;
using Ditty.ViewModel;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
    // The song home's "My Songs" tab: the songs the user bought; a song taps back to the composition.
    public class SongHomeMySongsFragment : ListFragment, AdapterView.IOnItemClickListener
    {
        /// <summary>
        /// Counts the change notifications still waiting out their delay in OnSongsChanged.
        /// </summary>
        private volatile int num = 0;

        public SongHomeMySongsFragment()
        {
        }

        public GenericSongTableViewModel Vm
        {
            get { return App.Locator.SongHome.MySongsTable; }
        }

        SongListAdapter SongsAdapter { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Uses the same layout as the hottest-songs tab.
            return inflater.Inflate(Resource.Layout.song_home_hottest_fragment, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            SongsAdapter = new SongListAdapter(Activity, false);
            SongsAdapter.Songs = Vm.SongModels;
            // The adapter shares the view model's collection, so edits made there reach this
            // handler.
            SongsAdapter.Songs.CollectionChanged += OnSongsChanged;

            ListAdapter = SongsAdapter;
            ListView.OnItemClickListener = this;
        }

        public override void OnDestroy()
        {
            // Without this, the view model's collection would keep a reference to this fragment
            // through the handler.
            SongsAdapter.Songs.CollectionChanged -= OnSongsChanged;

            base.OnDestroy();
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            Vm.ChosenSong = Vm.SongModels[position];
            Vm.NavigateBackToCompositionCommand.Execute(null);
        }

        /// <summary>
        /// Each change raises num and lowers it 200 ms later. Only a change that finds num back at
        /// zero refreshes the adapter. For three changes 50 ms apart, the first two see 2 and 1,
        /// and only the third sees 0, so the list redraws once.
        /// </summary>
        public async void OnSongsChanged(object sender, EventArgs e)
        {
            num++;
            await System.Threading.Tasks.Task.Delay(200);
            num--;
            if (num == 0)
            {
                AppCompatActivityBase.CurrentActivity.RunOnUiThread(() => SongsAdapter.NotifyDataSetChanged());
            }
        }
    }
}
