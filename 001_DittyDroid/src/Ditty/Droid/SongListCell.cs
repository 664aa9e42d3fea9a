/*
 * A song-list row that picks one of four layouts by a type index and drives song preview playback
 * and a two-tap purchase from its buttons. The play button starts or stops a preview through the
 * shared song player. It also adds or removes a media-controller finish callback, which clears the
 * song's playing flag and updates the icon. The purchase button keeps shared state in the
 * hottest-table view model: each tap resets the previously tapped cell's button to price and
 * records this one. It then goes from price to buy, noting the song as the upsell on the current
 * home or list page, or from buy to purchasing the song. MySong must be set before either button
 * is tapped.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Ditty.Common;

namespace Ditty.Droid
{
	public class SongListCell : FrameLayout
	{
		/// <summary>
		/// Fetched from the locator on each access, so all cells work with the one
		/// PurchaseButtonView held there.
		/// </summary>
		public Ditty.ViewModel.HottestSongTableViewModel HottestSongTableVM
		{
			get
			{
				return App.Locator.HottestTable;
			}
		}

		private Song mySong;

		public Song MySong
		{
			get
			{
				return mySong;
			}
			set
			{
				mySong = value;
			}
		}

		private Android.Support.V7.Widget.AppCompatImageView playIcon;

		private Android.Widget.FrameLayout playButton;

		private PurchaseButton purchaseButton;

		public SongListCell(Android.Content.Context context, int typeIndex)
			: base(context)
		{
			Initialize(typeIndex);
		}

		public SongListCell(Android.Content.Context context, int typeIndex, IAttributeSet attrs)
			: base(context, attrs)
		{
			Initialize(typeIndex);
		}

		public SongListCell(Android.Content.Context context, int typeIndex, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			Initialize(typeIndex);
		}

		private void Initialize(int typeIndex)
		{
			// Index 0 and 1 pick the two share layouts, 3 the plain list layout, and 2 or any
			// other value the vertical layout.
			switch(typeIndex)
			{
				case 0:
					{
						Inflate(Context, Resource.Layout.songListVerticalShareLayout, this);
					}
					break;
				case 1:
					{
						Inflate(Context, Resource.Layout.songListVerticalShareLayout2, this);
					}
					break;
				case 2:
					{
						Inflate(Context, Resource.Layout.songListVerticalLayout, this);
					}
					break;
				case 3:
					{
						Inflate(Context, Resource.Layout.songListLayout, this);
					}
					break;
				default:
					{
						Inflate(Context, Resource.Layout.songListVerticalLayout, this);
					}
					break;
			}

			// A layout may lack any of these ids, so each may be null; handlers are attached only
			// when found, and the play icon is used through null-conditional calls.
			purchaseButton = FindViewById<PurchaseButton>(Ditty.Droid.Resource.Id.purchaseButton);
			playIcon = FindViewById<Android.Support.V7.Widget.AppCompatImageView>(Ditty.Droid.Resource.Id.playIconImageView);
			playButton = FindViewById<Android.Widget.FrameLayout>(Ditty.Droid.Resource.Id.playButton);

			if(playButton != null)
			{
				playButton.Click += (sender, e) =>
					{
						// Comparing with true makes a null song count as not playing, so it takes
						// the play branch.
						if(MySong?.IsPlaying == true)
						{
							SongPlayer.Instance.StopPreview();

							Locator.MediaController.RemoveFinishPlayCallBack(SongFinishedEvent);
						}
						else
						{
							SongPlayer.Instance.PlayPreview(MySong, null);

							// TogglePlay reads MySong.IsPlaying after PlayPreview has been called.
							TogglePlay();

							// The finish callback is removed again on stop and in TogglePlay's
							// not-playing branch.
							Locator.MediaController.AddFinishPlayCallBack(SongFinishedEvent);
						}
					};
			}

			if(purchaseButton != null)
			{
				purchaseButton.Click += (sender, e) =>
					{
						if(HottestSongTableVM.PurchaseButtonView != null)
						{
							var purchaseButtonOld = (PurchaseButton)HottestSongTableVM.PurchaseButtonView;

							// Only a different cell's button is reset; tapping the same button
							// again moves its own state forward.
							if(purchaseButtonOld != null && purchaseButtonOld != purchaseButton)
							{
								purchaseButtonOld.MyState = Ditty.Common.Enums.PurchaseButtonState.Price;
							}
						}

						HottestSongTableVM.PurchaseButtonView = purchaseButton;

						switch(purchaseButton.MyState)
						{
							case Ditty.Common.Enums.PurchaseButtonState.Price:
								{
									purchaseButton.MyState = Ditty.Common.Enums.PurchaseButtonState.Buy;

									// The page key is compared as a string; on any other page no
									// upsell song is recorded.
									if(App.Locator.Navigation.CurrentPageKey == "SongHomeView")
									{
										App.Locator.SongHome.UpsellSong = MySong;
									}
									else if(App.Locator.Navigation.CurrentPageKey == "SongListView")
									{
										App.Locator.SongList.UpsellSong = MySong;
									}

									break;
								}
							case Ditty.Common.Enums.PurchaseButtonState.Buy:
								{
									// Needs MySong to be set; a null song throws here.
									MySong.BuyProduct();

									purchaseButton.MyState = Ditty.Common.Enums.PurchaseButtonState.Price;
									
									break;
								}
						}
					};
			}
		}

		private void TogglePlay()
		{
			// Picks the icon from IsPlaying: btn_play while playing, otherwise btn_pause, and in
			// that case the finish callback is also removed.
			if(MySong.IsPlaying)
			{
				this.playIcon?.SetImageResource(Ditty.Droid.Resource.Drawable.btn_play);
			}
			else
			{
				this.playIcon?.SetImageResource(Ditty.Droid.Resource.Drawable.btn_pause);

				Locator.MediaController.RemoveFinishPlayCallBack(SongFinishedEvent);
			}
		}

		/// <summary>
		/// Called by the media controller when a preview ends; the flag is cleared first so
		/// TogglePlay takes its not-playing branch.
		/// </summary>
		private void SongFinishedEvent(object sender, EventArgs e)
		{
			MySong.IsPlaying = false;

			TogglePlay();
		}
	}
}
