/*
 * Shows the currently chosen song from the composition view model at the top of a cell. It picks
 * one of three layout variants depending on whether the song has an artist and a short or long
 * artist tag line. Child views are found by resource id on first read after the constructors
 * inflate the layout, and are then cached in fields. Initialize renders once if a song is already
 * chosen, then re-renders whenever the view model reports a ChosenSong change.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using GalaSoft.MvvmLight.ExtendedHelpers;
using Ditty.ViewModel;
namespace Ditty_Droid
{
    public class CompositionTopCellView : RelativeLayout, SongCellViewBase
    {
        /// <summary>
        /// Every view property below uses the same pattern: the getter looks the child up by id on
        /// first read and stores it, and the setter replaces the stored reference. Reads therefore
        /// only make sense after Initialize has inflated the layout.
        /// </summary>
        AppCompatImageView _chevron;

        public AppCompatImageView Chevron
        {
            get { return _chevron ?? (_chevron = FindViewById<AppCompatImageView>(Resource.Id.chevron)); }
            set { _chevron = value; }
        }

        AppCompatImageView _cancelButton;

        public AppCompatImageView CancelButton
        {
            get { return _cancelButton ?? (_cancelButton = FindViewById<AppCompatImageView>(Resource.Id.cancel_button)); }
            set { _cancelButton = value; }
        }

        /// <summary>
        /// All three constructors call Initialize, so inflation and the view model subscription
        /// happen whether the view is created in code or from XML.
        /// </summary>
        public CompositionTopCellView(Context context) : base(context)
        {
            Initialize();
        }

        public CompositionTopCellView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CompositionTopCellView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public CompositionViewModel Vm
        {
            // Not stored in a field, so each read goes back through App.Locator.
            get { return App.Locator.Composition; }
        }

        View _songInfoLayout01;

        public View SongInfoLayout01
        {
            get { return _songInfoLayout01 ?? (_songInfoLayout01 = FindViewById<View>(Resource.Id.song_info_container01)); }
            set { _songInfoLayout01 = value; }
        }

        TextView _songTitle01;

        public TextView SongTitle01
        {
            // Each info container holds its own song_title child, so the lookup is scoped to the
            // matching container to get that copy and not the first match in the whole cell.
            get { return _songTitle01 ?? (_songTitle01 = SongInfoLayout01.FindViewById<TextView>(Resource.Id.song_title)); }
            set { _songTitle01 = value; }
        }

        View _songInfoLayout02;

        public View SongInfoLayout02
        {
            get { return _songInfoLayout02 ?? (_songInfoLayout02 = FindViewById<View>(Resource.Id.song_info_container02)); }
            set { _songInfoLayout02 = value; }
        }

        TextView _songTitle02;

        public TextView SongTitle02
        {
            get { return _songTitle02 ?? (_songTitle02 = SongInfoLayout02.FindViewById<TextView>(Resource.Id.song_title)); }
            set { _songTitle02 = value; }
        }

        TextView _songArtist02;

        public TextView SongArtist02
        {
            get { return _songArtist02 ?? (_songArtist02 = SongInfoLayout02.FindViewById<TextView>(Resource.Id.song_artist_name)); }
            set { _songArtist02 = value; }
        }

        View _songInfoLayout03;

        public View SongInfoLayout03
        {
            get { return _songInfoLayout03 ?? (_songInfoLayout03 = FindViewById<View>(Resource.Id.song_info_container03)); }
            set { _songInfoLayout03 = value; }
        }

        TextView _songTitle03;

        public TextView SongTitle03
        {
            get { return _songTitle03 ?? (_songTitle03 = SongInfoLayout03.FindViewById<TextView>(Resource.Id.song_title)); }
            set { _songTitle03 = value; }
        }

        TextView _songArtist03;

        public TextView SongArtist03
        {
            get { return _songArtist03 ?? (_songArtist03 = SongInfoLayout03.FindViewById<TextView>(Resource.Id.song_artist_name)); }
            set { _songArtist03 = value; }
        }

        TextView _songArtistTagLine03;

        public TextView SongArtistTagLine03
        {
            get { return _songArtistTagLine03 ?? (_songArtistTagLine03 = SongInfoLayout03.FindViewById<TextView>(Resource.Id.song_artist_tag_line)); }
            set { _songArtistTagLine03 = value; }
        }

        AppCompatImageView _profanityIcon;

        public AppCompatImageView CensoredView
        {
            // Uses the cell_profanity id; its backing field is named differently from the
            // property.
            get { return _profanityIcon ?? (_profanityIcon = FindViewById<AppCompatImageView>(Resource.Id.cell_profanity)); }
            set { _profanityIcon = value; }
        }

        void Initialize()
        {
            // Inflates with this view as the root so the children are attached here. This must run
            // before any lazy getter is read.
            Inflate(Android.App.Application.Context, Resource.Layout.CompositionTopCell, this);

            // Skips the first render when no song is chosen yet, because UpdateSelectedSongData
            // reads ChosenSong's members directly.
            if (Vm.ChosenSong != null)
            {
                UpdateSelectedSongData();
            }

            Vm.PropertyChanged += delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
                // Only a ChosenSong change triggers a re-render; other property changes on the
                // view model are ignored.
                if (e.PropertyName.Equals("ChosenSong"))
                {
                    UpdateSelectedSongData();
                }
            };
        }

        /// <summary>
        /// Picks a layout and fills all three variants. With artist "Foo" and tag line "DJ " (3
        /// chars), layout 02 shows "DJ Foo". With tag line "featuring" (9 chars), layout 03 shows
        /// the tag line on its own line. With an empty artist, layout 01 shows only the title.
        /// </summary>
        void UpdateSelectedSongData()
        {
            // Resets to layout 03 as the default before the cases below may swap it out.
            SongInfoLayout01.Visibility = ViewStates.Invisible;
            SongInfoLayout02.Visibility = ViewStates.Invisible;
            SongInfoLayout03.Visibility = ViewStates.Visible;

            if (string.IsNullOrEmpty(Vm.ChosenSong.Artist))
            {
                SongInfoLayout03.Visibility = ViewStates.Invisible;
                SongInfoLayout01.Visibility = ViewStates.Visible;
            }
            else if (!string.IsNullOrEmpty(Vm.ChosenSong.ArtistTagLine) && Vm.ChosenSong.ArtistTagLine.Length < 5)
            {
                SongInfoLayout03.Visibility = ViewStates.Invisible;
                SongInfoLayout02.Visibility = ViewStates.Visible;
            }
                
            //when the song is censor song
            string composed_song_name = Vm.ChosenSong.Title;

            // The profanity icon follows the song's IsRatedPG flag on every update.
            if (Vm.ChosenSong.IsRatedPG)
            {
                CensoredView.Visibility = ViewStates.Visible;
            }
            else
            {
                CensoredView.Visibility = ViewStates.Invisible;
            }

            // One spannable string is shared by all three title views with no spans set. All three
            // are filled so that whichever layout is visible shows the current title.
            var span_composed_song_name = new SpannableString(composed_song_name);

            SongTitle01.SetText(span_composed_song_name, TextView.BufferType.Spannable);
            SongTitle02.SetText(span_composed_song_name, TextView.BufferType.Spannable);
            SongTitle03.SetText(span_composed_song_name, TextView.BufferType.Spannable);

            // Uses a null check, not an emptiness check. An empty tag line just prepends nothing,
            // which matches the else branch.
            if (Vm.ChosenSong.ArtistTagLine != null && Vm.ChosenSong.ArtistTagLine.Length < 5)
            {
                SongArtist02.Text = Vm.ChosenSong.ArtistTagLine + Vm.ChosenSong.Artist;
            }
            else
            {
                SongArtist02.Text = Vm.ChosenSong.Artist;
            }

            // The threshold of 5 complements the < 5 test above, so a non-empty tag line appears
            // in exactly one of layouts 02 or 03.
            if (Vm.ChosenSong.ArtistTagLine != null && Vm.ChosenSong.ArtistTagLine.Length >= 5)
            {
                SongArtistTagLine03.Text = Vm.ChosenSong.ArtistTagLine;
            }
            else
            {
                SongArtistTagLine03.Text = string.Empty;
            }

            // The artist is written to layout 03 even when that layout is hidden.
            SongArtist03.Text = Vm.ChosenSong.Artist;
        }
    }
}
