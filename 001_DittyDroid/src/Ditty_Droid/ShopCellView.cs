/*
 * A shop list cell that inflates its layout on construction and opens a song bundle when tapped.
 * Tapping either the whole cell or its view-pack button runs the shop's bundle-clicked command
 * with the bundle's id, so MyBundle must be set before the cell can be tapped. Title and subtitle
 * views are found by id on first access and then cached.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty;
using Ditty.Common;

namespace Ditty_Droid
{
    public class ShopCellView : LinearLayout
    {

        Context context;

        SongBundle myBundle;
        DittyTextView titleView;
        DittyTextView subtitleView;
        DittyButton viewPackButton;
        public ShopCellView(Context context) : base(context)
        {
            this.context = context;

            Initialize();
        }

        public ShopCellView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;

            Initialize();
        }

        public ShopCellView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;

            Initialize();
        }

        public SongBundle MyBundle {
            get {
                return myBundle;
            }
            set
            {
                myBundle = value;
            }
        }

        public DittyButton ViewPackButton
        {
            get
            {
                if (viewPackButton == null)
                {
                    viewPackButton = FindViewById<DittyButton>(Resource.Id.shopViewPackButton);
                }
                return viewPackButton;
            }
        }

        public DittyTextView TitleView
        {
            get
            {
                if (titleView == null)
                {
                    titleView = FindViewById<DittyTextView>(Resource.Id.title_textview);
                }
                return titleView;
            }
        }

		public DittyTextView SubtitleView
		{
			get
			{
				if (subtitleView == null)
				{
                    subtitleView = FindViewById<DittyTextView>(Resource.Id.subtitle_textview);
				}
				return subtitleView;
			}
		}

        void Initialize()
        {
            // Inflation comes first because the view-pack lookup just below finds the button in
            // this layout.
            View.Inflate(context, Resource.Layout.collection_shop_cell, this);

			// Layouts without the button get only the whole-cell handler.
			if (ViewPackButton != null)
			{
				ViewPackButton.Click += (object sender, EventArgs e) =>
				{
                    App.Locator.Shop.BundleClickedCommand.Execute(MyBundle.id);
				};
			}

            // MyBundle is read at tap time rather than when the handler is attached, so a reused
            // cell opens whichever bundle it holds then.
            Click += (sender, e) => 
            {
                App.Locator.Shop.BundleClickedCommand.Execute(MyBundle.id);
            };
        }
    }
}
