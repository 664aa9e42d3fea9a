/*
 * Draws one white round dot for each page of a ViewPager, with the current page's dot at full
 * opacity and the rest dimmed. SetPagerView builds the dots from the adapter's count and
 * subscribes to PageSelected. Each selection then goes through SelectDot, which also serves
 * SetStartingPageIndex.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty_Droid
{
    /// <summary>
    /// A row of dots under a ViewPager, one a page, the current page's dot lit.
    /// </summary>
    public class ViewPagerDots : FrameLayout
    {
        const float UnselectedDotAlpha = 0.4f;

        readonly List<View> dots = new List<View>();
        ViewPager pagerView;

        LinearLayout _dotsLayout;
        /// <summary>
        /// Works only after Initialize has inflated the layout that holds this LinearLayout.
        /// </summary>
        LinearLayout DotsLayout => _dotsLayout ?? (_dotsLayout = FindViewById<LinearLayout>(Resource.Id.viewPagerDots));

        public ViewPagerDots(Context context) : base(context)
        {
            Initialize();
        }

        public ViewPagerDots(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ViewPagerDots(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            // Every constructor inflates the dots layout into this view, so DotsLayout can find
            // its container.
            Inflate(Context, Resource.Layout.view_pager_dots, this);
        }

        /// <summary>
        /// Makes a dot for each page of the pager's adapter and follows the pager's page.
        /// </summary>
        public void SetPagerView(ViewPager pager)
        {
            // Unsubscribes the old pager so that only the current pager's page changes move the
            // dot.
            if (pagerView != null)
            {
                pagerView.PageSelected -= PagerView_PageSelected;
            }

            pagerView = pager;
            pagerView.PageSelected += PagerView_PageSelected;

            // The dot count is fixed when this runs, and a missing adapter gives no dots. Pages
            // added to the adapter later do not add dots until SetPagerView is called again.
            CreateDots(pagerView.Adapter != null ? pagerView.Adapter.Count : 0);
            SelectDot(pagerView.CurrentItem);
        }

        /// <summary>
        /// Marks a dot without moving the pager. The next PageSelected event overrides it.
        /// </summary>
        public void SetStartingPageIndex(int index)
        {
            SelectDot(index);
        }

        void PagerView_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            SelectDot(e.Position);
        }

        void CreateDots(int count)
        {
            DotsLayout.RemoveAllViews();
            dots.Clear();

            // Both values come from dimension resources and are already in pixels.
            int dotSize = Resources.GetDimensionPixelSize(Resource.Dimension.onboarding_screen_dot_size);
            int dotMargin = Resources.GetDimensionPixelSize(Resource.Dimension.onboarding_screen_dot_margins);

            for (int i = 0; i < count; i++)
            {
                var dotShape = new GradientDrawable();
                dotShape.SetShape(ShapeType.Oval);
                dotShape.SetColor(Color.White);

                var dot = new View(Context);
                dot.Background = dotShape;

                var dotParams = new LinearLayout.LayoutParams(dotSize, dotSize);
                // The horizontal margins go on both sides, so adjacent dots are two margins apart.
                dotParams.SetMargins(dotMargin, 0, dotMargin, 0);

                DotsLayout.AddView(dot, dotParams);
                dots.Add(dot);
            }
        }

        /// <summary>
        /// An index outside the dots leaves all of them dimmed. For example, index 5 with 3 dots
        /// gives each dot 0.4.
        /// </summary>
        void SelectDot(int index)
        {
            for (int i = 0; i < dots.Count; i++)
            {
                dots[i].Alpha = i == index ? 1f : UnselectedDotAlpha;
            }
        }
    }
}
