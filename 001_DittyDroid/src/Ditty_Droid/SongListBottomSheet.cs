/*
 * Bottom sheet telling the user that the current song is also in a bundle, with a button that
 * opens that bundle in the shop. SetSheetBundle stores the bundle and sets the text. The button's
 * click handler reads the stored bundle later.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using Ditty.Common.ServiceInterfaces;

namespace Ditty_Droid
{
    public class SongListBottomSheet : RelativeLayout
    {
        public SongListBottomSheet(Context context) : base(context)
        {
            Initialize();
        }

        public SongListBottomSheet(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SongListBottomSheet(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private Button viewPackButton;
        public Button ViewPackButton
        {
            get { return viewPackButton ?? (viewPackButton = this.FindViewById<Button>(Resource.Id.song_list_sheet_expand_btn)); }
        }

        TextView sheetTextView;
        public TextView SheetTextView
        {
            get { return sheetTextView ?? (sheetTextView = this.FindViewById<TextView>(Resource.Id.bundle_bottom_sheet_tv)); }
        }

        Ditty.SongBundle myBundle;
        
        void Initialize()
        {
            Inflate(Application.Context, Resource.Layout.view_song_list_bottom_sheet, this);

            ViewPackButton.Click += delegate
            {
                // Before SetSheetBundle has run, a click does nothing; afterwards it passes the
                // bundle id to the shop's BundleClickedCommand.
                if (myBundle != null)
                {
                    App.Locator.Shop.BundleClickedCommand.Execute(myBundle.id);
                }
            };
        }

        public void SetSheetBundle(Ditty.SongBundle bundle)
        {
            // bundle must not be null, because its title is read straight away.
            myBundle = bundle;
            SheetTextView.Text = "This song is also in our " + bundle.GetTitle();
        }
    }
}
