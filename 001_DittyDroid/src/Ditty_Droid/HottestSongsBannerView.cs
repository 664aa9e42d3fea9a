/*
 * Shop banner that inflates its layout and, when its view-pack button is clicked, sends the fixed
 * bundle id "hottest" to the shared Shop view model's BundleClickedCommand.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using FFImageLoading.Views;
using GalaSoft.MvvmLight.Helpers;
using static Android.Widget.TextView;
using Android.Text.Style;

namespace Ditty_Droid
{
	public class HottestSongsBannerView : FrameLayout
	{
        DittyTextView _morePopularTextView;
        DittyButton _viewPackButton;
		/// <summary>
		/// Each constructor sets the bundle id before Initialize wires the click handler.
		/// </summary>
		public HottestSongsBannerView(Context context) : base(context) { hottestPackBundleId = "Hottest".ToLower (); Initialize(); }
		public HottestSongsBannerView(Context context, IAttributeSet attrs) : base(context, attrs) { hottestPackBundleId = "Hottest".ToLower (); Initialize(); }
		public HottestSongsBannerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { hottestPackBundleId = "Hottest".ToLower (); Initialize(); }

		string hottestPackBundleId;

        /// <summary>
        /// These lookups are lazy and cached once found after inflation.
        /// </summary>
        public DittyTextView MorePopularTextView { get { return _morePopularTextView ?? (_morePopularTextView = FindViewById<DittyTextView>(Resource.Id.recentMorePopularLabel)); } }
        public DittyButton ViewPackButton { get { return _viewPackButton ?? (_viewPackButton = FindViewById<DittyButton>(Resource.Id.viewPopularButton)); } }

		void Initialize() 
		{		
			// The layout is inflated with the application context, not the context passed to the
			// constructor.
			Inflate(Android.App.Application.Context, Resource.Layout.view_shop_latest_ditty_packs_banner, this);
			// Children and padding are not clipped, so inner views may draw beyond this layout's
			// bounds.
			SetClipChildren(false);
			SetClipToPadding(false);

			if (ViewPackButton != null) 
			{
				ViewPackButton.Click += (sender, e) =>
					{
						// The guard keeps an empty id from reaching the command.
						if (!string.IsNullOrEmpty (hottestPackBundleId)) {
							App.Locator.Shop.BundleClickedCommand.Execute (hottestPackBundleId);
						}
					};
			}
		}
	}
}
