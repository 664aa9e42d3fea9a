/*
 * Gives the feed a pull-to-refresh container whose refresh indicator is coloured from five color
 * resources, set once when the view is constructed.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Runtime;

using RecyclerViewClicks;
using JimBobBennett.MvvmLight.AppCompat;
using Android.Animation;
using Android.Support.V4.Widget;

namespace Ditty_Droid
{
    public class DittyFeedPullToRefreshView : SwipeRefreshLayout
    {
        public DittyFeedPullToRefreshView(Context context) 
            : base(context)
        {
            Initialize();
        }
        public DittyFeedPullToRefreshView(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
            Initialize();
        }

        void Initialize()
        {
            // The refresh spinner cycles through these colors in the order they are passed.
            SetColorSchemeResources(Resource.Color.color_1, Resource.Color.color_2, Resource.Color.color_3, Resource.Color.color_4, Resource.Color.color_5);
        }
    }
}
