/*
 * Draws a time-range picker over a video or image timeline: a dark strip with a metered line, a
 * gradient marking the chosen span, and a draggable handle on each side. OnLayout sizes the strips
 * and converts dp constants to pixels, and ResetSlider then derives a pixel-per-second scale from
 * the frame width and positions the handles. The touch handlers move and clamp the handles, redraw
 * the gradient, and report positions as ratios of standardLength through the public callbacks.
 * When the timeline is wider than the frame, dragging the strip itself reports scroll ratios
 * instead, and the owner moves the strips with SetBackgroundPosition.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System;
using System.Threading.Tasks;
using Ditty.ViewModel;

namespace Ditty.Droid
{
    public sealed class RangeSliderView : FrameLayout
    {
        /// <summary>
        /// Move callbacks fire on every drag step with the current ratio; the matching Ended
        /// callbacks fire once when the finger lifts.
        /// </summary>
        public SetPercentage OnLeftHandleMoved;
        public SetPercentage OnRightHandleMoved;
        public SetPercentage OnRangeMoved;

        public SetPercentage OnLeftHandleEnded;
        public SetPercentage OnRightHandleEnded;
        public SetPercentage OnRangeEnded;

        private View backgroundView;
        private MeteredLineView meteredLineView;
        private readonly RangeSliderHandle handleLeft;
        private readonly RangeSliderHandle handleRight;
        private readonly RangeSliderGradient gradient;
        /// <summary>
        /// Screen-space X from the previous strip-scroll event; each Move reports only the delta
        /// since then.
        /// </summary>
        private float rangeScrollLastPositionX;
        /// <summary>
        /// Touch X inside the left handle at Down; Move subtracts it so the handle stays under the
        /// same point of the finger.
        /// </summary>
        private float leftHandleOffset;
        private float rightHandleOffset;
        private bool isBackgroundScrollable = true;

        private const int minDistanceDp = 0;
        private const int paddingDp = 28;
        public int paddingPx;
        private int minDistancePx;
        public const int backgroundViewHeightDp = 22;
        public const int handleInternalPaddingDp = 14;
        public const int handleWidthDp = 14;
        public const int handleHeightDp = 30;
        public int backgroundViewHeightPx;
        public int handleInternalPaddingPx;
        public int handleWidthPx;
        public int handleHeightPx;

        /// <summary>
        /// Pixels per second of media, set by ResetSlider; every width and the one-second minimum
        /// gap derive from it.
        /// </summary>
        public float lengthPerSecond;
        public float clipMaxLength;
        public float standardLength;
        private float backgroundViewWidth;
        private float maxSelectedWidth;
        public float availableScrollLength;

        public float videoLength;
        public float maxSelectedLength;
        
        /// <summary>
        /// Furthest X the right handle may reach: the end of the timeline strip or the view's right
        /// padding, whichever comes first.
        /// </summary>
        private float rightLimit;

        private RangeSliderViewModel Vm => App.Locator.RangeSlider;

        /// <summary>
        /// Views are added back to front, so the handles sit above the metered line, gradient and
        /// dark strip and receive touches first.
        /// </summary>
        public RangeSliderView(Context context) : base(context)
        {
            backgroundView = new View(context);
            backgroundView.SetBackgroundColor(new Color(0, 0, 0, 150));

            meteredLineView = new MeteredLineView(context);

            handleLeft = new RangeSliderHandle(context, RangeSliderHandle.HandleSide.Left);
            handleRight = new RangeSliderHandle(context, RangeSliderHandle.HandleSide.Right);
            gradient = new RangeSliderGradient(context);

            handleLeft.Touch += HandleLeftTouched;
            handleRight.Touch += HandleRightTouched;
            this.Touch += HandleBackgroundTouched;

            this.AddView(backgroundView);
            this.AddView(gradient);
            this.AddView(meteredLineView);
            this.AddView(handleLeft);
            this.AddView(handleRight);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);

            backgroundViewHeightPx = AndroidUtils.ConvertDpToPixels(backgroundViewHeightDp);
            paddingPx = AndroidUtils.ConvertDpToPixels(paddingDp);
            handleInternalPaddingPx = AndroidUtils.ConvertDpToPixels(handleInternalPaddingDp);
            handleWidthPx = AndroidUtils.ConvertDpToPixels(handleWidthDp);
            handleHeightPx = AndroidUtils.ConvertDpToPixels(handleHeightDp);

            // Both strips are centred vertically and start at paddingPx; their width stays 0 until
            // ResetSlider sets backgroundViewWidth.
            backgroundView.Layout(paddingPx, (bottom - top) / 2 - backgroundViewHeightPx / 2, paddingPx + (int)backgroundViewWidth, (bottom - top) / 2 + backgroundViewHeightPx / 2);
            meteredLineView.Layout(paddingPx, (bottom - top) / 2 - backgroundViewHeightPx / 2, paddingPx + (int)backgroundViewWidth, (bottom - top) / 2 + backgroundViewHeightPx / 2);
            // Both handles are first placed so their right edge meets paddingPx, and their width
            // is handleWidthPx plus handleInternalPaddingPx; ResetSlider and dragging later move
            // them with SetX.
            handleLeft.Layout(paddingPx - handleWidthPx - handleInternalPaddingPx, (bottom - top) / 2 - (handleHeightPx + handleInternalPaddingPx * 2) / 2, paddingPx, (bottom - top) / 2 + (handleHeightPx + handleInternalPaddingPx * 2) / 2);
            handleRight.Layout(paddingPx - handleWidthPx - handleInternalPaddingPx, (bottom - top) / 2 - (handleHeightPx + handleInternalPaddingPx * 2) / 2, paddingPx, (bottom - top) / 2 + (handleHeightPx + handleInternalPaddingPx * 2) / 2);
            gradient.Layout(paddingPx, (bottom - top) / 2 - backgroundViewHeightPx / 2, right - left, (bottom - top) / 2 + backgroundViewHeightPx / 2);

            UpdateGradientBar();
        }

        public async void ResetSlider(double _clipMaxLength, double _videoLength
                                      , double _maxSelectedLength, double _startingLength
                                      , double _framelength)
        {
            clipMaxLength = (float)_clipMaxLength;
            videoLength = (float)_videoLength;
            maxSelectedLength = (float)_maxSelectedLength;
            // paddingPx comes from OnLayout, so this uses the padding from the most recent layout
            // pass.
            standardLength = (float)_framelength - 2*paddingPx;

            // Clips under 15 seconds stretch to fill standardLength; longer clips show 15 seconds
            // per frame width. For example, with standardLength 600, a 10 s clip gives 60 px/s and
            // a 600 px strip, while a 30 s clip gives 40 px/s and a 1200 px strip.
            if (videoLength < 15)
            {
                clipMaxLength = videoLength / standardLength;
                lengthPerSecond = standardLength / videoLength;
            }
            else
            {
                clipMaxLength = 15;
                lengthPerSecond = standardLength / clipMaxLength;
            }

            backgroundViewWidth = lengthPerSecond * videoLength;
            maxSelectedWidth = lengthPerSecond * maxSelectedLength;

            // The handles must stay at least one second apart; at 40 px/s that is 40 px, because
            // minDistanceDp converts to 0.
            minDistancePx = Math.Max((int)(1 * lengthPerSecond), AndroidUtils.ConvertDpToPixels(minDistanceDp));

            // A selection cap shorter than the minimum gap could not be met by any handle
            // position, so the cap is raised to that gap.
            if (maxSelectedWidth < minDistancePx)
            {
                maxSelectedWidth = minDistancePx;
            }

            // Only video timelines longer than the frame can be scrolled; images and short clips
            // fit entirely and ignore strip drags.
            if (!Vm.isImage && backgroundViewWidth > standardLength)
            {
                availableScrollLength = standardLength;
                isBackgroundScrollable = true;
            }
            else
            {
                availableScrollLength = backgroundViewWidth;
                isBackgroundScrollable = false;
            }

            rightLimit = (float)Math.Min(paddingPx + backgroundViewWidth, Width - paddingPx);

            float handleLeftX = paddingPx - handleWidthPx - handleInternalPaddingPx;
            // The right handle starts at the maximum selection, cut back to rightLimit when the
            // timeline is shorter.
            float handleRightX = Math.Min(rightLimit, paddingPx + maxSelectedWidth);

            meteredLineView.SetMeter(lengthPerSecond, videoLength);
            meteredLineView.Invalidate();
            // Callers can't await this async void method; the repositioning below runs about 100
            // ms later, after the metered line has been set up and invalidated.
            await Task.Delay(100);

            backgroundView.Left = paddingPx;
            backgroundView.Right = paddingPx + (int)backgroundViewWidth;
            // Left and Right set the width, while SetX places the strips at this view's X plus the
            // padding.
            backgroundView.SetX(GetX() + paddingPx);
            backgroundView.Invalidate();

            meteredLineView.Left = paddingPx;
            meteredLineView.Right = paddingPx + (int)backgroundViewWidth;
            meteredLineView.SetX(GetX() + paddingPx);
            meteredLineView.Invalidate();

            handleLeft.SetX(handleLeftX);
            handleLeft.Invalidate();
            handleRight.SetX(handleRightX);
            handleRight.Invalidate();

            UpdateGradientBar();
        }

        /// <summary>
        /// Scrolls the dark strip and metered line together; the handles and gradient keep their
        /// place.
        /// </summary>
        public void SetBackgroundPosition(float backgroundX)
        {
            meteredLineView.SetX(backgroundX);
            backgroundView.SetX(backgroundX);
        }

        /// <summary>
        /// Raw (screen) X is used because this view's own coordinates would not reflect the owner
        /// moving the strips while scrolling.
        /// </summary>
        private void HandleBackgroundTouched(object sender, View.TouchEventArgs e)
        {
            if (!isBackgroundScrollable)
            {
                return;
            }

            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    rangeScrollLastPositionX = e.Event.RawX;
                    break;
                case MotionEventActions.Move:
                    var diffX = e.Event.RawX - rangeScrollLastPositionX;
                    rangeScrollLastPositionX = e.Event.RawX;

                    // Dragging right gives a negative ratio: 30 px with standardLength 600 reports
                    // -0.05.
                    var ratio = -diffX / standardLength;

                    OnRangeMoved?.Invoke(ratio);
                    break;
                case MotionEventActions.Up:
                    // Lifting the finger always reports 0; the owner receives only the signal that
                    // the scroll ended.
                    OnRangeEnded?.Invoke(0);
                    break;
            }
        }

        private void HandleLeftTouched(object sender, View.TouchEventArgs e)
        {
            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    leftHandleOffset = e.Event.GetX();
                    break;
                case MotionEventActions.Move:
                    // GetX here is relative to the handle, which itself moves, so this adds the
                    // finger's shift since the last event.
                    float handleLeftX = handleLeft.GetX() + e.Event.GetX() - leftHandleOffset;

                    this.handleLeft.SetX(handleLeftX);

                    // The right edge of the left handle is pushed back to keep minDistancePx
                    // before the right handle; otherwise it is held no further left than
                    // paddingPx, the start of the timeline.
                    if (this.handleLeft.GetX() + this.handleLeft.Width > this.handleRight.GetX() - this.minDistancePx)
                    {
                        this.handleLeft.SetX(this.handleRight.GetX() - this.minDistancePx - this.handleLeft.Width);
                    }
                    else if (this.handleLeft.GetX() + this.handleLeft.Width < this.paddingPx)
                    {
                        this.handleLeft.SetX(this.paddingPx - this.handleLeft.Width);
                    }

                    // If the span now exceeds maxSelectedWidth, the right handle is dragged along
                    // instead of limiting the left one.
                    if (this.handleLeft.GetX() + this.handleLeft.Width + this.maxSelectedWidth < this.handleRight.GetX())
                    {
                        this.handleRight.SetX(this.handleLeft.GetX() + this.handleLeft.Width + this.maxSelectedWidth);
                    }

                    this.UpdateGradientBar();

                    // The ratio is measured from the left handle's right edge: an edge at
                    // paddingPx + 150 with standardLength 600 reports 0.25.
                    var ratio = (handleLeft.GetX() + handleLeft.Width - paddingPx) / (standardLength);
                    OnLeftHandleMoved?.Invoke(ratio);
                    break;
                case MotionEventActions.Up:
                    var ratioEnd = (handleLeft.GetX() + handleLeft.Width - paddingPx) / (standardLength);
                    OnLeftHandleEnded?.Invoke(ratioEnd);
                    break;
            }
        }

        private void HandleRightTouched(object sender, View.TouchEventArgs e)
        {
            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    rightHandleOffset = e.Event.GetX();
                    break;
                case MotionEventActions.Move:
                    var handleRightX = handleRight.GetX() + e.Event.GetX() - rightHandleOffset;
                    handleRight.SetX(handleRightX);

                    // The minimum-gap clamp runs first, then rightLimit, so at the end of the
                    // timeline the limit wins over the gap.
                    if (handleRight.GetX() < handleLeft.GetX() + handleLeft.Width + this.minDistancePx)
                    {
                        handleRight.SetX(handleLeft.GetX() + handleLeft.Width + this.minDistancePx);
                    }
                    
                    //After movement, if the end exceeds the max, fix it
                    if (handleRight.GetX() > this.rightLimit)
                    {
                        handleRight.SetX(rightLimit);
                    }

                    // When the span is too wide, an image selection keeps the left handle and
                    // pulls the right one back, while a video selection keeps the right handle and
                    // drags the left one along.
                    if (handleRight.GetX() > (handleLeft.GetX() + handleLeft.Width + maxSelectedWidth))
                    {
                        if (Vm.isImage)
                        {
                            handleRight.SetX(handleLeft.GetX() + handleLeft.Width + maxSelectedWidth);
                        }
                        else
                        {
                            handleLeft.SetX(handleRight.GetX() - handleLeft.Width - maxSelectedWidth);
                        }
                    }

                    this.UpdateGradientBar();

                    // The right handle's left edge marks the selection end, so no handle width is
                    // added here, unlike the left-handle ratio.
                    var ratio = (handleRight.GetX() - paddingPx) / (standardLength);
                    OnRightHandleMoved?.Invoke(ratio);
                    break;
                case MotionEventActions.Up:
                    var ratioEnd = (handleRight.GetX() - paddingPx) / (standardLength);
                    OnRightHandleEnded?.Invoke(ratioEnd);
                    break;
            }
        }

        /// <summary>
        /// The gradient fills exactly the gap between the handles; it must be refreshed after every
        /// handle move or layout, or it lags behind them.
        /// </summary>
        private void UpdateGradientBar()
        {
            gradient.Left = (int)handleLeft.GetX() + handleLeft.Width;
            gradient.Right = (int)handleRight.GetX();
            gradient.Invalidate();
        }
    }
}
