/*
 * Holds a fill paint and a circle anchored near the layout's bottom-right corner, recolouring the
 * paint whenever the main feed view model's selected feed type changes. Initialize enables drawing
 * and binds FeedTypeSelected one way onto SelectedDittyFeed, whose setter recolours the paint and
 * invalidates the view. Each layout pass recomputes the circle's centre and default radius and
 * reapplies the current feed type. UpdateCircleRadius later grows the radius so the circle reaches
 * a given view.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using GalaSoft.MvvmLight.Helpers;
using Java.Lang;
using Android.Content.Res;
using System.Collections.Generic;
using Ditty.ViewModel;
using Ditty.Common.Enums;
using Android.Support.V4.Content;              

namespace Ditty_Droid
{
    public class ProfileRoundShape : RelativeLayout
    {
        Paint paint;
        float circleX;
        float circleY;
        float circleRadius;

        FeedType selectedDittyFeed;
        readonly List<GalaSoft.MvvmLight.Helpers.Binding> bindings = new List<GalaSoft.MvvmLight.Helpers.Binding>();

        public ProfileRoundShape(Android.Content.Context context) : base(context) { Initialize(); }
        public ProfileRoundShape(Android.Content.Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public ProfileRoundShape(Android.Content.Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        public DittyFeedViewModel ViewModelDittyFeed
        {
            get { return App.Locator.DittyFeed; }
        }
        public MainFeedViewModel ViewModelMainFeed
        {
            get { return App.Locator.MainFeed; }
        }

        public FeedType SelectedDittyFeed
        {
            get { return selectedDittyFeed; }
            set
            {
                selectedDittyFeed = value;
                UpdateCircleColor(value);
            }
        }

        void Initialize()
        {
            // A ViewGroup skips its own drawing by default; clearing that flag lets Invalidate
            // cause a redraw.
            SetWillNotDraw(false);
            paint = new Paint();
            paint.SetStyle(Paint.Style.Fill);
            paint.AntiAlias = true;
            bindings.Add(this.SetBinding(() => ViewModelMainFeed.FeedTypeSelected, () => SelectedDittyFeed, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
        }


        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            // The centre sits 44 dp in from the right and bottom edges reported by OnLayout. Each
            // pass also resets the radius to 400 dp, replacing any value set by
            // UpdateCircleRadius.
            circleX = r - AndroidUtils.ConvertDpToPixels(44);
            circleY = b - AndroidUtils.ConvertDpToPixels(44);
            circleRadius = AndroidUtils.ConvertDpToPixels(400);

            SelectedDittyFeed = ViewModelMainFeed.FeedTypeSelected;
        }

        public void UpdateCircleColor(FeedType feedType)
        {
            // Main, OtherUser, Activity and any other value leave the paint colour as it was,
            // though the view is still invalidated.
            switch (feedType)
            {
                case FeedType.Public:
                    paint.Color = new Color(ContextCompat.GetColor(Context, Resource.Color.white));
                    paint.SetShader(null);
                    break;

                case FeedType.Private:
                    paint.Color = new Color(ContextCompat.GetColor(Context, Resource.Color.feed_private));
                    paint.SetShader(null);
                    break;

                case FeedType.Likes:
                    paint.Color = new Color(ContextCompat.GetColor(Context, Resource.Color.white));
                    paint.SetShader(null);
                    break;
            }
            Invalidate();
        }

        public void UpdateCircleRadius(View view)
        {
            int[] viewLocation = new int[2];
            view.GetLocationOnScreen(viewLocation);
            Point point = new Point(viewLocation[0], viewLocation[1]);
            Point theDiff = new Point((int)Math.Abs(circleX - point.X), (int)Math.Abs(circleY - point.Y));

            // The radius is the straight-line distance to the view's screen position plus 80 dp.
            // For example, offsets of 300 and 400 px give 500 px plus 80 dp.
            circleRadius = (float)(Math.Sqrt(Math.Pow(theDiff.X, 2) + Math.Pow(theDiff.Y, 2))) + AndroidUtils.ConvertDpToPixels(80);
            Invalidate();
        }
    }
}
