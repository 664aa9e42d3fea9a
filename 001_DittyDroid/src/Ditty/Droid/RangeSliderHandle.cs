/*
 * Draws one range-slider handle as a rounded rectangle with a narrow notch at its centre, both
 * centred vertically in the view. The side given at construction sets the edge: a Left handle sits
 * against the right edge of its canvas, and a Right handle sits against the left edge. OnDraw
 * paints the handle first and the notch second, so the notch is drawn on top. Sizes are kept as dp
 * constants and converted to pixels on every draw.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;

namespace Ditty.Droid
{
    public class RangeSliderHandle : View
    {
        public static readonly int handlePaddingDp = 14;

        private readonly Context context;

        private const int handleWidthDp = 14;
        private const int handleHeightDp = 30;
        private const int handleCornerRadius = 4;

        private const int innerNotchWidthDp = 2;
        private const int innerNotchHeightDp = 16;

        /// <summary>
        /// Recomputed from the dp constants each time DrawHandle runs.
        /// </summary>
        private int handleWidth;
        private int handleHeight;

        public enum HandleSide
        {
            Left,
            Right
        }

        private HandleSide side;

        public RangeSliderHandle(Context context, HandleSide side) : base(context)
        {
            this.context = context;
            this.side = side;
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // One new anti-aliased Paint is shared by both drawing steps, and each step sets its
            // own colour before drawing.
            var paint = new Paint();
            paint.AntiAlias = true;

            this.DrawHandle(canvas, paint);

            this.DrawNotch(canvas, paint);
        }

        private void DrawHandle(Canvas canvas, Paint paint)
        {
            handleWidth = AndroidUtils.ConvertDpToPixels(handleWidthDp);
            handleHeight = AndroidUtils.ConvertDpToPixels(handleHeightDp);

            float left = 0f;
            float top = 0f;
            float right = 0f;
            float bottom = 0f;

            switch (side)
            {
                case HandleSide.Left:
                    // For example, take a canvas 56 pixels wide and 80 high, where the handle
                    // converts to 28 pixels wide and 60 high. The handle then spans x from 28 to
                    // 56 and y from 10 to 70.
                    left = canvas.Width - handleWidth;
                    top = (canvas.Height / 2f) - (handleHeight / 2f);
                    right = canvas.Width;
                    // This conversion gives the same value as handleHeight, so the rectangle is
                    // exactly one handle height tall.
                    bottom = top + AndroidUtils.ConvertDpToPixels(handleHeightDp);
                    break;
                case HandleSide.Right:
                    left = 0;
                    top = (canvas.Height / 2f) - (handleHeight / 2f);
                    right = handleWidth;
                    bottom = top + AndroidUtils.ConvertDpToPixels(handleHeightDp);
                    break;
            }

            var rectangle = new RectF(left, top, right, bottom);
            paint.Color = new Color(ContextCompat.GetColor(context, Resource.Color.tangyBrown));

            canvas.DrawRoundRect(rectangle, AndroidUtils.ConvertDpToPixels(handleCornerRadius), AndroidUtils.ConvertDpToPixels(handleCornerRadius), paint);
        }

        private void DrawNotch(Canvas canvas, Paint paint)
        {
            var innerNotchWidth = AndroidUtils.ConvertDpToPixels(innerNotchWidthDp);
            var innerNotchHeight = AndroidUtils.ConvertDpToPixels(innerNotchHeightDp);

            float left = 0f;
            float top = 0f;
            float right = 0f;
            float bottom = 0f;

            switch (side)
            {
                case HandleSide.Left:
                    // Centres the notch on the handle's midline. With a 56-pixel canvas, a
                    // 28-pixel handle and a 4-pixel notch, left is 56 - 14 - 2 = 40 and right is
                    // 44, around the handle centre at 42.
                    left = canvas.Width - AndroidUtils.ConvertDpToPixels(handleWidthDp) / 2f - (innerNotchWidth / 2f);
                    top = (canvas.Height / 2f) - (innerNotchHeight / 2f);
                    right = left + innerNotchWidth;
                    bottom = top + innerNotchHeight;
                    break;
                case HandleSide.Right:
                    // Uses the same centring measured from the left edge: with the same sizes, the
                    // notch spans 12 to 16 around the centre at 14.
                    left = AndroidUtils.ConvertDpToPixels(handleWidthDp) / 2f - (innerNotchWidth / 2f);
                    top = (canvas.Height / 2f) - (innerNotchHeight / 2f);
                    right = left + innerNotchWidth;
                    bottom = top + innerNotchHeight;
                    break;
            }

            var rectangle = new RectF(left, top, right, bottom);
            paint.Color = new Color(ContextCompat.GetColor(context, Resource.Color.bookmarksRangeNotch));

            canvas.DrawRect(rectangle, paint);
        }
    }
}
