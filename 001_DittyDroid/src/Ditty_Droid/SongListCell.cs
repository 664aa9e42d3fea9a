/*
 * A song list cell whose layout depends on a type index, with a play/pause control bound to the
 * song's playing state and a two-step purchase button. Setting MySong rebinds the icon to that
 * song's IsPlaying, and taps start or stop the preview through the song player. The purchase
 * button's first tap switches it to Buy and records the song for upsell on the current page; the
 * second tap buys the product. The hottest-table view model remembers the last tapped button, so a
 * button tapped earlier in another cell is reset to Price.
 */
using System.Linq.Expressions;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;
using Xamarin.InAppBilling;

namespace Ditty_Droid
{
    public class SongListCell : FrameLayout
    {
        Context context;
        /// <summary>
        /// The live binding for the current song, kept so it can be detached when the song changes.
        /// </summary>
        Binding playPauseBinding;

        Song mySong;
        AppCompatImageView playPauseIcon;
		FrameLayout playPauseButtonView;
        PurchaseButton myPurchaseButton;
        bool isPlaying;
        public HottestSongTableViewModel ViewModelHottestTable {
            get {
                return App.Locator.HottestTable;
            }
        }

        public SongListCell(Context context, int typeIndex)
            : base(context)
        {
            this.context = context;

            Initialize(typeIndex);
        }

		public SongListCell(Context context, int typeIndex, IAttributeSet attrs)
            : base(context, attrs)
		{
            this.context = context;

			Initialize(typeIndex);
		}

		public SongListCell(Context context, int typeIndex, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
		{
			this.context = context;

			Initialize(typeIndex);
		}

		public Song MySong
		{
			get { return mySong; }
            set
            {
				// Detaching first stops the previous song's playing state from driving this cell
				// once it holds a new song.
				if (playPauseBinding != null)
				{
					playPauseBinding.Detach();
				}
                mySong = value;

				// One-way: changes to MySong.IsPlaying update IsPlaying, never the reverse.
				playPauseBinding = this.SetBinding(
					() => MySong.IsPlaying,
					() => IsPlaying,
                    GalaSoft.MvvmLight.Helpers.BindingMode.OneWay
				);
            }
		}

		public bool IsPlaying
		{
			get => isPlaying; set
            {
				// The icon is swapped only when the value actually changes.
				if (isPlaying != value)
				{
					isPlaying = value;

					if (isPlaying)
					{
						PlayPauseIcon.SetImageResource(Resource.Drawable.cardBtnPause);
					}

					else
					{
						PlayPauseIcon.SetImageResource(Resource.Drawable.cardBtnPlay);
					}
				}
            }
		}

        public PurchaseButton MyPurchaseButton {
            get {
                if (myPurchaseButton == null)
                {
                    myPurchaseButton = FindViewById<PurchaseButton>(Resource.Id.songCardButton);
                }
                return myPurchaseButton;
            }
        }

        public AppCompatImageView PlayPauseIcon
		{
			get
			{
                if (playPauseIcon == null)
				{
					playPauseIcon = FindViewById<AppCompatImageView>(Resource.Id.playPauseIcon);
				}
				return playPauseIcon;
			}
		}

        public FrameLayout PlayPauseButtonView
		{
			get
			{
                if (playPauseButtonView == null)
				{
					playPauseButtonView = FindViewById<FrameLayout>(Resource.Id.imagescrubber_playpausebutton);
				}
				return playPauseButtonView;
			}
		}

        void Initialize(int typeIndex)
        {
            // Indexes 0 to 3 pick four layouts; any other index uses the display case layout, the
            // same as 2.
            switch (typeIndex)
            {
                case 0:
                    View.Inflate(context, Resource.Layout.songlist_cell_engagement, this);
                    break;
                case 1:
                    View.Inflate(context, Resource.Layout.songlist_cell_recommended, this);
                    break;
                case 2:
                    View.Inflate(context, Resource.Layout.songlist_cell_displaycase, this);
                    break;
                case 3:
                    View.Inflate(context, Resource.Layout.songlist_cell_creative, this);
                    break;
                default:
                    View.Inflate(context, Resource.Layout.songlist_cell_displaycase, this);
                    break;
            }

			// Layouts without this view get no play/pause handler.
			if (PlayPauseButtonView != null)
			{
				PlayPauseButtonView.Click += (sender, e) =>
				{
					if (IsPlaying)
					{
						SongPlayer.Instance.StopPreview();
					}

					else
					{
						SongPlayer.Instance.PlayPreview(MySong);
					}
				};
			}

            if (MyPurchaseButton != null)
            {
                MyPurchaseButton.Click += (sender, e) =>
                {
                    // Resets the button tapped before, if it belongs to another cell, so it goes
                    // back to showing the price.
                    if (ViewModelHottestTable.PurchaseButtonView != null)
                    {
                        var oldButton = (PurchaseButton)ViewModelHottestTable.PurchaseButtonView;
                        if (oldButton != null && oldButton != MyPurchaseButton)
                        {
                            oldButton.MyState = PurchaseButtonState.Price;
                        }
                    }
                    ViewModelHottestTable.PurchaseButtonView = MyPurchaseButton;
                  
					// For example, a first tap on a Price button sets Buy and, on SongHomeView or
					// SongListView, stores the song as that page's upsell song; on any other page
					// nothing is stored. A second tap buys and sets the button back to Price.
					switch (MyPurchaseButton.MyState)
					{
						case PurchaseButtonState.Price:
							MyPurchaseButton.MyState = PurchaseButtonState.Buy;

							if (App.Locator.Navigation.CurrentPageKey == "SongHomeView")
							{
								App.Locator.SongHome.UpsellSong = MySong;
							}

							else if (App.Locator.Navigation.CurrentPageKey == "SongListView")
							{
								App.Locator.SongList.UpsellSong = MySong;
							}

						    break;
						case PurchaseButtonState.Buy:
							MySong.BuyProduct();
							MyPurchaseButton.MyState = PurchaseButtonState.Price;
							break;
					}
                };
            }
        }
    }
}
