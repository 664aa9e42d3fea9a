/*
 * Draws one end handle of a range slider: a red rounded rectangle with a small grey vertical notch
 * in its middle. The side chosen at construction decides which edge the handle hugs. A Left handle
 * is drawn against the canvas's right edge, and a Right handle against its left edge. Both shapes
 * are vertically centred on the canvas, and every size is a dp constant converted again on each
 * draw.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Ditty_Droid
{
    public class RangeSliderHandle : View
    {
        private readonly Context context;

        private const int handleWidthDp = 14;
        private const int handleHeightDp = 30;
        private const int handleCornerRadius = 4;

        private const int innerNotchWidthDp = 2;
        private const int innerNotchHeightDp = 16;

        /// <summary>
        /// Public copy of the handle width in dp, for callers to use as padding.
        /// </summary>
        public static readonly int handlePaddingDp = RangeSliderHandle.handleWidthDp;

        int handleWidth;
        int handleHeight;

        /// <summary>
        /// Fixed at construction; it selects the edge used by both DrawHandle and DrawNotch.
        /// </summary>
        HandleSide side;

        public enum HandleSide
        {
            Left, Right
        }

        public RangeSliderHandle(Context context, HandleSide side) : base(context)
        {
            this.context = context;
            this.side = side;
        }


        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
        }


        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            base.OnDraw(canvas);

            Paint paint = new Paint();
            paint.AntiAlias = true;
           
            // The handle is drawn before the notch so the notch shows on top; both calls share one
            // Paint, and each sets its own color.
            this.DrawHandle(canvas, paint);
            this.DrawNotch(canvas, paint);
            
        }

       

        private void DrawHandle(Android.Graphics.Canvas canvas, Paint paint)
        {
            handleWidth = AndroidUtils.ConvertDpToPixels(handleWidthDp);
            handleHeight = AndroidUtils.ConvertDpToPixels(handleHeightDp);

            float left = 0;
            float top = 0;
            float right = 0;
            float bottom = 0;

            switch (side)
            {
                case HandleSide.Left:
                    // A Left handle is right-aligned to the canvas. For example, on a 200x100px
                    // canvas with the handle converted to 28x60px, the rect spans 172 to 200
                    // across and 20 to 80 down.
                    left = (float)canvas.Width - (float)handleWidth;
                    top = (float)canvas.Height / 2 - (float)handleHeight / 2;
                    right =  (float)canvas.Width;
                    bottom = top + AndroidUtils.ConvertDpToPixels(handleHeightDp);
                    break;
                case HandleSide.Right:
                    left = 0;
                    top = (float)canvas.Height / 2 - (float)handleHeight / 2;
                    right = handleWidth;
                    bottom = top + AndroidUtils.ConvertDpToPixels(handleHeightDp);
                    break;
            }
            RectF rect = new RectF(left, top, right, bottom);

            paint.Color = new Color(Android.Support.V4.Content.ContextCompat.GetColor(context, Resource.Color.buttonRed));
            canvas.DrawRoundRect(rect, AndroidUtils.ConvertDpToPixels(handleCornerRadius), AndroidUtils.ConvertDpToPixels(handleCornerRadius), paint);

        }

        /// <summary>
        /// Centres a 2x16dp rectangle horizontally within the handle's width and vertically within
        /// the canvas.
        /// </summary>
        private void DrawNotch(Android.Graphics.Canvas canvas, Paint paint)
        {
           
            int width = AndroidUtils.ConvertDpToPixels(innerNotchWidthDp);
            int height = AndroidUtils.ConvertDpToPixels(innerNotchHeightDp);

            float left = 0;
            float top = 0;
            float right = 0;
            float bottom = 0;

            switch(side)
            {
                case HandleSide.Left:
                    // Subtracting half the notch width from half the handle width puts the notch's
                    // centre on the handle's centre line; for example, a 28px handle and a 4px
                    // notch place the notch 12px in from the handle's edge.
                    left = (float)canvas.Width - AndroidUtils.ConvertDpToPixels(handleWidthDp) / 2f - width / 2f;
                    top = (float)canvas.Height / 2 - height / 2f;
                    right =  left + width;
                    bottom = top + height;
                    break;
                case HandleSide.Right:
                    left = AndroidUtils.ConvertDpToPixels(handleWidthDp) / 2f - width / 2f;
                    top = (float)canvas.Height / 2 - height / 2f;
                    right = left + width;
                    bottom = top + height;
                    break;
            }
               
            RectF rect = new RectF(left, top, right, bottom);
             paint.Color = new Color(Android.Support.V4.Content.ContextCompat.GetColor(context, Resource.Color.grey_mediumLine));
             canvas.DrawRect(rect, paint);
          

        }
        
    }
}
