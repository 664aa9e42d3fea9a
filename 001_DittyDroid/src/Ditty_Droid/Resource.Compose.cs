/*
 * Gives the song list cells their view ids under Ditty_Droid, then mirrors them under Ditty.Droid
 * so the same numbers are reachable from both namespaces. Each Ditty.Droid id is a const set equal
 * to a Ditty_Droid one. The compiler copies the number in, so both names always carry the same
 * value. The Ditty_Droid values here start 0x7f3410 and count 001 to 00b.
 */
namespace Ditty_Droid
{
    public partial class Resource
    {
        public partial class Id
        {
            // The song list cells (songlist_cell_*), read by Ditty.Droid.SongListAdapter and SongListCell.
            public const int songTitleView = 0x7f341001;
            public const int songArtistTagLineView = 0x7f341002;
            public const int songArtistView = 0x7f341003;
            public const int songAlbumView = 0x7f341004;
            public const int censoredView = 0x7f341005;
            public const int freeLabel = 0x7f341006;
            public const int availableStarIconView = 0x7f341007;
            public const int separatorView = 0x7f341008;
            public const int songCardButton = 0x7f341009;
            public const int playPauseIcon = 0x7f34100a;
            public const int imagescrubber_playpausebutton = 0x7f34100b;
        }
    }
}

namespace Ditty.Droid
{
    // Ditty.Droid.SongListAdapter is built for the Ditty_Droid cells: its id names are the cells' ids.
    public partial class Resource
    {
        public partial class Id
        {
            public const int songTitleView = Ditty_Droid.Resource.Id.songTitleView;
            public const int songArtistTagLineView = Ditty_Droid.Resource.Id.songArtistTagLineView;
            public const int songArtistView = Ditty_Droid.Resource.Id.songArtistView;
            public const int songAlbumView = Ditty_Droid.Resource.Id.songAlbumView;
            public const int censoredView = Ditty_Droid.Resource.Id.censoredView;
            /// <summary>
            /// Three names differ between the two sides: iconPlayPauseView is playPauseIcon,
            /// playPauseButtonView is imagescrubber_playpausebutton, and purchaseButton is
            /// songCardButton (0x7f341009).
            /// </summary>
            public const int iconPlayPauseView = Ditty_Droid.Resource.Id.playPauseIcon;
            public const int playPauseButtonView = Ditty_Droid.Resource.Id.imagescrubber_playpausebutton;
            public const int purchaseButton = Ditty_Droid.Resource.Id.songCardButton;
            public const int freeLabel = Ditty_Droid.Resource.Id.freeLabel;
            public const int availableStarIconView = Ditty_Droid.Resource.Id.availableStarIconView;
            public const int separatorView = Ditty_Droid.Resource.Id.separatorView;
        }

        public partial class Mipmap
        {
            /// <summary>
            /// Has its own number rather than an alias to a Ditty_Droid constant.
            /// </summary>
            public const int emoji_blue_pg = 0x7f34c001;
        }
    }
}
