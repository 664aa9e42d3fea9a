/*
 * Binds a list of Song objects to list rows built as SongListCell views. Each song is assigned one
 * of four row types from its Artist and ArtistTagLine values, and Android only recycles a row into
 * another row of the same type. Child views are looked up once per new row and cached in a
 * ViewHolder stored in the row's Tag. Album thumbnails are read from the database on a background
 * task and passed to Glide on the UI thread. BoundSong on the holder lets late results for a
 * reused row be dropped.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Signature;
using Ditty.Common.Enums;
using Ditty.Utils;
using MoonlightGames.Net.Collections;
using System;
using System.Threading.Tasks;
using Ditty_Droid;

namespace Ditty.Droid
{
    public class SongListAdapter : BaseAdapter
    {
        /// <summary>
        /// When false, purchase buttons are hidden on every row regardless of price or ownership.
        /// </summary>
        bool enablePurchaseButton;

        const int TYPE_SEPARATOR = 3;
        const int TYPE_MAX_COUNT = TYPE_SEPARATOR + 1;

        Context context;
        private readonly LayoutInflater inflater;
        Com.Bumptech.Glide.RequestManager glide;
        private ObservableCollectionRanged<Song> _songs;
        public ObservableCollectionRanged<Song> Songs
        {
            get
            {
                return _songs;
            }
            set
            {
                _songs = value;
            }
        }

        public SongListAdapter(Android.App.Activity context, bool enablePurchaseButton, Com.Bumptech.Glide.RequestManager glide = null)
        {
            this.context = context;
            this.enablePurchaseButton = enablePurchaseButton;
            this.inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            this.glide = glide ?? Com.Bumptech.Glide.Glide.With(context);
        }

        /// <summary>
        /// Must stay at 4 because GetItemViewType returns values 0 to 3, and Android requires every
        /// type to be below this count.
        /// </summary>
        public override int ViewTypeCount
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// An Artist of "SEPARATOR" gives a section header (3), an empty Artist gives 0, and a tag
        /// line shorter than 5 characters gives 1; for example "DJ " gives 1, while "featuring the
        /// band" gives 2.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            bool isSeparator = Songs[position].Artist.CompareTo("SEPARATOR") == 0;

            if (isSeparator)
            {
                return TYPE_SEPARATOR;
            }
            else if (String.IsNullOrEmpty(Songs[position].Artist))
            {
                return 0;
            }
            else if (!String.IsNullOrEmpty(Songs[position].ArtistTagLine) && (Songs[position].ArtistTagLine.Length < 5))
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// Uses the position itself as the row id.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Returns null for every position, so callers read Songs directly rather than going
        /// through GetItem.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override int Count
        {
            get
            {
                return Songs.Count;
            }
        }

        public void UpdateData()
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The type is computed first because it chooses the layout of a new cell and, for
            // recycled views, matches the cell Android hands back.
            int cellType = GetItemViewType(position);
            ViewHolder viewHolder;

            if (convertView == null) {
                convertView = new SongListCell(context, cellType);

                viewHolder = new ViewHolder();
                ((SongListCell)convertView).MySong = Songs[position];
                viewHolder.SongTitleView = convertView.FindViewById<TextView>(Resource.Id.songTitleView);
                viewHolder.SongArtistTagLineView = convertView.FindViewById<TextView>(Resource.Id.songArtistTagLineView);
                viewHolder.SongArtistView = convertView.FindViewById<TextView>(Resource.Id.songArtistView);
                viewHolder.SongAlbumView = convertView.FindViewById<ImageView>(Resource.Id.songAlbumView);
                viewHolder.CensoredView = convertView.FindViewById<AppCompatImageView>(Resource.Id.censoredView);
                viewHolder.PlayPauseIconView = convertView.FindViewById<AppCompatImageView>(Resource.Id.iconPlayPauseView);
                viewHolder.PlayPauseButtonView = convertView.FindViewById<FrameLayout>(Resource.Id.playPauseButtonView);
                viewHolder.PurchaseButton = convertView.FindViewById<PurchaseButton>(Resource.Id.purchaseButton);
                viewHolder.FreeLabel = convertView.FindViewById<TextView>(Resource.Id.freeLabel);
                viewHolder.OwnedStarIconView = convertView.FindViewById<AppCompatImageView>(Resource.Id.availableStarIconView);

                // Storing the holder in Tag means later reuse of this row skips every FindViewById
                // lookup.
                convertView.Tag = viewHolder;
            } else {
                viewHolder = (ViewHolder)convertView.Tag;

                ((SongListCell)convertView).MySong = Songs[position];
            }

            if (cellType == TYPE_SEPARATOR)
            {
                if (viewHolder.SongTitleView != null)
                {
                    viewHolder.SongTitleView.Text = Songs[position].Title.ToUpper();
                }

                // Hides the divider image on separators in the first two positions, the top of the
                // list.
                if (position < 2)
                {
                    convertView.FindViewById<ImageView>(Resource.Id.separatorView).Visibility = ViewStates.Gone;
                }

                return convertView;
            }
            
            if (viewHolder.SongTitleView != null)
            {
                String title = Songs[position].Title;

                if (Songs[position].IsRatedPG)
                {
                    // Seven trailing spaces give an ImageSpan room; for "Hello" the title becomes
                    // 12 characters and the span covers index 10 alone.
                    title += "       ";
                }

                SpannableString str = new SpannableString(title);

                if (Songs[position].IsRatedPG)
                {
                    ImageSpan span = new ImageSpan(context, Resource.Mipmap.emoji_blue_pg, SpanAlign.Baseline);
                    str.SetSpan(span, title.Length - 2, title.Length - 1, 0);
                }

                viewHolder.SongTitleView.SetText(str, TextView.BufferType.Spannable);
            }

            if (viewHolder.SongArtistTagLineView != null)
            {
                // Only tag lines of 5 or more characters use this view; shorter ones are joined to
                // the artist name below.
                if (!String.IsNullOrEmpty(Songs[position].ArtistTagLine) && (Songs[position].ArtistTagLine.Length >= 5))
                {
                    viewHolder.SongArtistTagLineView.Text = Songs[position].ArtistTagLine;
                }
            }

            if (viewHolder.SongArtistView != null)
            {
                if (!String.IsNullOrEmpty(Songs[position].ArtistTagLine) && (Songs[position].ArtistTagLine.Length < 5))
                {
                    // A short tag line such as "DJ " is put before the artist, giving "DJ Name".
                    viewHolder.SongArtistView.Text = Songs[position].ArtistTagLine + Songs[position].Artist;
                }
                else
                {
                    viewHolder.SongArtistView.Text = Songs[position].Artist;
                }
            }

            if (viewHolder.SongAlbumView != null)
            {
                // Clearing the previous image stops a reused row from showing another song's
                // artwork while the new thumbnail loads.
                if (viewHolder.SongAlbumView.Drawable != null)
                {
                    viewHolder.SongAlbumView.SetImageBitmap(null);
                }

                var song = Songs[position];
                // Records which song this row now shows, so the background load can tell whether
                // the row has since been reused.
                viewHolder.BoundSong = song;

                // The database read and byte copy run on the thread pool; only the Glide call goes
                // back to the UI thread, since it targets a view.
                Task.Run(async () =>
                {
                    var databaseId = song.DatabaseId;
                    var imageStream = await DataAccess.Instance.GetAttachmentStream(databaseId, "thumbnail");
                    var imageStreamBytes = imageStream.ReadAllBytes();

                    ((Android.App.Activity)context).RunOnUiThread(() => {
                        // If scrolling reused this row for another song during the load, the stale
                        // thumbnail is dropped.
                        if (viewHolder.BoundSong != song)
                        {
                            return;
                        }

                        // Keying the cache signature on databaseId keeps separate cache entries
                        // per song even though every load passes raw bytes rather than a URL.
                        glide.AsDrawable()
                            .Load(imageStreamBytes)
                            .Apply(RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.All))
                            .Apply(RequestOptions.SignatureOf(new ObjectKey(databaseId)))
                            .Apply(RequestOptions.PriorityOf(Com.Bumptech.Glide.Priority.High))
                            .Apply(RequestOptions.DownsampleOf(Com.Bumptech.Glide.Load.Resource.Bitmap.DownsampleStrategy.AtMost))
                            .Transition(Com.Bumptech.Glide.Load.Resource.Drawable.DrawableTransitionOptions.With(new DittyDrawableCrossFadeTransition()))
                            .Into(viewHolder.SongAlbumView);
                    });
                });
            }

            if (viewHolder.CensoredView != null)
            {
                // The censored icon is hidden on every non-separator row.
                viewHolder.CensoredView.Visibility = ViewStates.Gone;
            }

            if (viewHolder.PurchaseButton != null)
            {
                if (enablePurchaseButton)
                {
                    String priceLabel = Songs[position].GetPrice();

                    // A null or empty price shows "$0.99" instead.
                    if ((priceLabel == null) || (priceLabel == String.Empty))
                    {
                        viewHolder.PurchaseButton.Price = "$0.99";
                    }
                    else
                    {
                        viewHolder.PurchaseButton.Price = priceLabel;
                    }
                    
                    viewHolder.PurchaseButton.MyState = PurchaseButtonState.Price;

                    // The button is hidden for any song that is free or already owned, even with
                    // purchasing enabled.
                    viewHolder.PurchaseButton.Visibility = Songs[position].FreeOrOwned ? ViewStates.Gone : ViewStates.Visible;
                }
                else
                {
                    viewHolder.PurchaseButton.Visibility = ViewStates.Gone;
                }
            }

            if (viewHolder.FreeLabel != null)
            {
                viewHolder.FreeLabel.Visibility = Songs[position].Free ? ViewStates.Visible : ViewStates.Gone;
            }

            if (viewHolder.OwnedStarIconView != null)
            {
                viewHolder.OwnedStarIconView.Visibility = Songs[position].Owned ? ViewStates.Visible : ViewStates.Gone;
            }

            return convertView;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag, which takes a Java
        /// object.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            Song mySong;
            bool isPlaying;
            public TextView SongTitleView;
            public TextView SongArtistView;
            public TextView SongArtistTagLineView;
            public ImageView SongAlbumView;
            public AppCompatImageView CensoredView;
            public AppCompatImageView PlayPauseIconView;
            public AppCompatImageView OwnedStarIconView;
            public FrameLayout PlayPauseButtonView;
            public PurchaseButton PurchaseButton;
            public TextView FreeLabel;
            /// <summary>
            /// Written on the UI thread in GetView and compared on the UI thread after the
            /// background load.
            /// </summary>
            public Song BoundSong;
        }
    }
}
