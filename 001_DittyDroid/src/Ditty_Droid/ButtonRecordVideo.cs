/*
 * Draws a round record button as two stacked child views inside a FrameLayout: a gradient ring and
 * a white filled circle inset within it. Both children cache their size from the laid-out width in
 * OnLayout and read those values in OnDraw, so drawing relies on layout having run first. The
 * owner reports presses through TouchEvent, which animates only the inner circle while the ring
 * stays still.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace Ditty_Droid
{
    /// <summary>
    /// All three constructors funnel into Initialize, so the children exist whether the view is
    /// built in code or inflated from XML.
    /// </summary>
    public class ButtonRecordVideo : FrameLayout
    {
        ButtonRing mRing;
        ButtonCircle mCircle;

        public ButtonRecordVideo(Context context) : base(context)
        {
            Initialize();
        }

        public ButtonRecordVideo(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ButtonRecordVideo(Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// The ring is added before the circle, so the circle is drawn on top of it.
        /// </summary>
        private void Initialize()
        {
            mRing = new ButtonRing(Context);
            mCircle = new ButtonCircle(Context);

            AddView(mRing);
            AddView(mCircle);
        }

        /// <summary>
        /// Shrinks the circle to 89% of its size on press and grows it back to full size on
        /// release, scaling about its centre. FillAfter keeps the last frame, so the circle stays
        /// shrunk until the release call. The press animation takes 50 ms and the release takes 100
        /// ms.
        /// </summary>
        public void TouchEvent(bool isDown)
        {
            
            float startValue = (float)(isDown ? 1.0 : 0.89);
            float endValue = (float)(isDown ? 0.89 : 1);
            var anim = new ScaleAnimation(startValue, endValue, startValue, endValue, mCircle.Width / 2f, mCircle.Height / 2);
            anim.Duration = isDown ? 50 : 100;
            anim.FillAfter = true;
            mCircle.StartAnimation(anim);

        }

        /// <summary>
        /// Paints only the outline of an oval, using a stroke filled with a multi-stop gradient.
        /// </summary>
        class ButtonRing : View
        {
            ShapeDrawable ring;
            float strokeWidth;
            float ringDiameter;

            public ButtonRing(Context context) : base(context)
            {
                Initialize();
            }
            public ButtonRing(Context context, IAttributeSet attrs) : base(context, attrs)
            {
                Initialize();
            }
            public ButtonRing(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
            {
                Initialize();
            }

            void Initialize()
            {
                ring = new ShapeDrawable(new OvalShape());
            }

            protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
            {
                base.OnLayout(changed, left, top, right, bottom);

                // The stroke is a fixed 3dp, and the width alone sets the diameter used for both
                // axes.
                strokeWidth = AndroidUtils.ConvertDpToPixels(3f);
                ringDiameter = right - left;
            }

            protected override void OnDraw(Canvas canvas)
            {
                base.OnDraw(canvas);
                //draw ring
                var innerPaint = new Paint();
                innerPaint.AntiAlias = true;

                var innerGradient = new LinearGradient(Right, Top, Bottom, Left,
                    new[] { Color.Rgb(0xf5, 0x6c, 0x62), Color.Rgb(0xfe, 0x46, 0x64), Color.Rgb(0xfb, 0x45, 0x67), Color.Rgb(0xe9, 0x4a, 0x7b), Color.Rgb(0xe2, 0x4c, 0x82) },
                    new[] { 0.3f, 0.45f, 0.5f, 0.65f, 0.8f },
                    Shader.TileMode.Clamp);

                innerPaint.SetShader(innerGradient);
                innerPaint.SetStyle(Paint.Style.Stroke);
                innerPaint.StrokeWidth = strokeWidth;

                ring.Paint.Set(innerPaint);
                // Bounds are inset by one stroke width on every side; for example, with a 100px
                // width and a 6px stroke the oval spans 6 to 94 on both axes.
                int startPoint = (int)strokeWidth;
                int endPoinst = (int)strokeWidth;
                int right = (int)(ringDiameter - strokeWidth);
                int bottom = (int)(ringDiameter - strokeWidth);

                ring.SetBounds(startPoint, endPoinst, right, bottom);
                ring.Draw(canvas);
            }
        }

        /// <summary>
        /// Fills a white oval sized at 85% of the layout width and centred inside the area where
        /// the ring is drawn.
        /// </summary>
        class ButtonCircle : View
        {
            ShapeDrawable circle;
            float strokeWidth;
            float ringDiameter;
            float circleDiameter;

            public ButtonCircle(Context context) : base(context)
            {
                Initialize();
            }
            public ButtonCircle(Context context, IAttributeSet attrs) : base(context, attrs)
            {
                Initialize();
            }
            public ButtonCircle(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
            {
                Initialize();
            }

            void Initialize()
            {
                circle = new ShapeDrawable(new OvalShape());
            }



            protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
            {
                base.OnLayout(changed, left, top, right, bottom);

                strokeWidth = AndroidUtils.ConvertDpToPixels(3f);
                ringDiameter = right - left;
                circleDiameter = ringDiameter * 0.85f;
            }

            protected override void OnDraw(Canvas canvas)
            {
                base.OnDraw(canvas);
                //draw circle
                var innerPaint = new Paint();
                innerPaint.AntiAlias = true;

                innerPaint.SetStyle(Paint.Style.Fill);
                innerPaint.SetShader(null);
                innerPaint.Color = Color.White;

                // Worked example: with a 100px width and a 6px stroke, circleDiameter is 85 and
                // offset is 100 - 85 - 12 = 3. The circle then spans 9 to 91 on both axes, inside
                // the ring's 6 to 94.
                float offset = ringDiameter - circleDiameter - strokeWidth * 2;
                int startPoint = (int)(strokeWidth + offset);
                int endPoint = (int)(strokeWidth + offset);
                int right = (int)(ringDiameter - offset - strokeWidth);
                int bottom = (int)(ringDiameter - offset - strokeWidth);

                circle.Paint.Set(innerPaint);
                circle.SetBounds(startPoint, endPoint, right, bottom);
                circle.Draw(canvas);
            }

        }
    }
}
