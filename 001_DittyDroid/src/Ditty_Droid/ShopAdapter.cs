/*
 * Supplies a list view with one row per song bundle from the assigned collection, making a
 * ShopCellView or reusing a recycled one for each position. Each row shows the bundle's title and
 * description, and owned bundles stay in the list but are shrunk to zero size and hidden.
 * SongBundles must be set before the list asks for Count, which reads it directly.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Ditty;
using Ditty.Model;

namespace Ditty_Droid
{
   
    public class ShopAdapter : BaseAdapter
    {
        const int TYPE_ITEM = 0;
        const int TYPE_SEPARATOR = 1;
        const int TYPE_MAX_COUNT = TYPE_SEPARATOR + 1;

        private Context context;
        readonly LayoutInflater inflater;
        private GenericObservableCollection<SongBundle> _songBundles;

        public ShopAdapter(Activity context)
        {
            this.context = context;
            inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

        }

        public GenericObservableCollection<SongBundle> SongBundles
        {
            get
            {
                return _songBundles;
            }
            set
            {
                _songBundles = value;
            }
        }

        public override int ViewTypeCount
        {
            get
            {
                return TYPE_MAX_COUNT;
            }
        }

        public override int GetItemViewType(int position)
        {
            return TYPE_ITEM;
        }

        /// <summary>
        /// The row id is the position itself, so a bundle's id changes if the collection is
        /// reordered.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
            }

        /// <summary>
        /// No item object is returned; GetView reads the row's data from SongBundles by position
        /// instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override int Count
        {
            get
            {
                return SongBundles.Count;
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            int sectionType = GetItemViewType(position);
            // The list passes back an earlier row for reuse when it can, so a new cell is made
            // only when none is free.
            if (convertView == null)
            {
                convertView = new ShopCellView(context);
            }

            // Grab the appropriate item by ItemViewType
            ShopCellView item = (ShopCellView)convertView;

            // MyBundle is set first because the Owned check below reads it from the cell.
            item.MyBundle = SongBundles[position];

            if (sectionType == TYPE_SEPARATOR)
            {
                return convertView;
            }

            if (item.TitleView != null)
            {
                item.TitleView.Text = SongBundles[position].GetTitle();
            }

            if (item.SubtitleView != null)
            {
                item.SubtitleView.Text = SongBundles[position].description;
            }

            if (item.MyBundle.Owned)
            {
                item.LayoutParameters = new ViewGroup.LayoutParams(0, 0);
                item.RequestLayout();
                item.Invalidate();
                item.Visibility = ViewStates.Gone;
            }
            else
            {
                // A reused cell may come from an owned bundle and still be zero-sized and gone, so
                // its size and visibility are restored here.
                item.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                item.Visibility = ViewStates.Visible;
            }

            
           
            return convertView;
        }
    }
}
