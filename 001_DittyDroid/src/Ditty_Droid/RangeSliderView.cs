/*
 * A horizontal range slider for picking a time span of a video or image: a dark strip and a
 * metered line scaled to the media length, a gradient over the selected span, and two draggable
 * handles. ResetSlider turns seconds into pixels per second, sizes the strip and places the
 * handles. OnLayout recomputes the dp sizes and positions the children. The touch handlers clamp
 * the handles against each other, the padding, rightLimit and maxSelectedWidth, redraw the
 * gradient, then report positions as fractions of standardLength through the SetPercentage
 * callbacks. ResetSlider reads paddingPx, which stays zero until OnLayout has run.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty_Droid
{
	public sealed class RangeSliderView : FrameLayout
	{
        /// <summary>
        /// isImage from this view model changes both the scroll behaviour and which handle gives
        /// way at the maximum selection.
        /// </summary>
        private Ditty.ViewModel.RangeSliderViewModel Vm
        {
            get { return App.Locator.RangeSlider; }
        }

		/// <summary>
		/// Handle callbacks receive a selection edge as (pixel X minus paddingPx) divided by
		/// standardLength; OnRangeMoved receives a per-move delta fraction instead.
		/// </summary>
		public SetPercentage OnLeftHandleMoved;
		public SetPercentage OnRightHandleMoved;
		public SetPercentage OnRangeMoved;

		/// <summary>
		/// Fired on finger up; OnRangeEnded always receives 0.
		/// </summary>
		public SetPercentage OnLeftHandleEnded;
		public SetPercentage OnRightHandleEnded;
		public SetPercentage OnRangeEnded;

		View backgroundView;
		MeteredLineView meteredLineView;

		readonly RangeSliderHandle handleLeft;
		readonly RangeSliderHandle handleRight;
		readonly RangeSliderGradient gradient;
		bool isBackgroundScrollable = true;

		/// <summary>
		/// Raw screen X of the previous background touch event, so each Move reports only the
		/// distance since the last one.
		/// </summary>
		float rangeScrollLastPositionX;

		/// <summary>
		/// Touch X inside the handle at Down, subtracted on Move so the handle keeps its grab point
		/// instead of jumping to the finger.
		/// </summary>
		float leftHandleOffset;
		float rightHandleOffset;

		const int minDistanceDp = 0;
		const int paddingDp = 28;
		public int paddingPx;
		int minDistancePx;

		public const int backgroundViewHeightDp = 22;
		public const int handleInternalPaddingDp = 14;
		public const int handleWidthDp = 14;
		public const int handleHeightDp = 30;

		public int backgroundViewHeightPx;
		public int handleInternalPaddingPx;
		public int handleWidthPx;
		public int handleHeightPx;

		/// <summary>
		/// Pixels per second of media, set in ResetSlider.
		/// </summary>
		public float lengthPerSecond;

		public float clipMaxLength;
		public float standardLength;
		float backgroundViewWidth;
		float maxSelectedWidth;
		public float availableScrollLength;
		public float videoLength;
		public float maxSelectedLength;
		/// <summary>
		/// Furthest X the right handle may reach: the end of the strip or the view width minus
		/// padding, whichever is smaller.
		/// </summary>
		float rightLimit;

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
			Touch += HandleBackgroundTouched;

			AddView(backgroundView);
			AddView(gradient);
			AddView(meteredLineView);
			AddView(handleLeft);
			AddView(handleRight);
		}

		protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
		{
			base.OnLayout(changed, left, top, right, bottom);

			// These pixel sizes are refreshed on every layout and are also read by ResetSlider and
			// the touch handlers.
			backgroundViewHeightPx = AndroidUtils.ConvertDpToPixels(backgroundViewHeightDp);
			paddingPx = AndroidUtils.ConvertDpToPixels(paddingDp);
			handleInternalPaddingPx = AndroidUtils.ConvertDpToPixels(handleInternalPaddingDp);
			handleWidthPx = AndroidUtils.ConvertDpToPixels(handleWidthDp);
			handleHeightPx = AndroidUtils.ConvertDpToPixels(handleHeightDp);

			// The strip is centred vertically and starts at paddingPx; its width is 0 until
			// ResetSlider sets backgroundViewWidth.
			backgroundView.Layout(
				paddingPx,
				(bottom - top) / 2 - backgroundViewHeightPx / 2,
				paddingPx + (int)backgroundViewWidth,
				(bottom - top) / 2 + backgroundViewHeightPx / 2
			);

			meteredLineView.Layout(
				paddingPx,
				(bottom - top) / 2 - backgroundViewHeightPx / 2,
				paddingPx + (int)backgroundViewWidth,
				(bottom - top) / 2 + backgroundViewHeightPx / 2
			);

			// Both handles are laid out ending at paddingPx, the strip start, and are moved later
			// only through SetX. The box height adds internal padding above and below, so at
			// density 1 it is 30 + 2*14 = 58 px.
			handleLeft.Layout(
				paddingPx - handleWidthPx - handleInternalPaddingPx, //left
				(bottom - top) / 2 - (handleHeightPx + handleInternalPaddingPx * 2) / 2, //top
				paddingPx,
				(bottom - top) / 2 + (handleHeightPx + handleInternalPaddingPx * 2) / 2
			);

			handleRight.Layout(
				paddingPx - handleWidthPx - handleInternalPaddingPx, //left
				(bottom - top) / 2 - (handleHeightPx + handleInternalPaddingPx * 2) / 2, //top
				paddingPx,
				(bottom - top) / 2 + (handleHeightPx + handleInternalPaddingPx * 2) / 2
			);

			// The initial span runs to the full view width; UpdateGradientBar narrows it to the
			// gap between the handles.
			gradient.Layout(
                paddingPx,
				(bottom - top) / 2 - backgroundViewHeightPx / 2,
				right - left,
				(bottom - top) / 2 + backgroundViewHeightPx / 2
			);

			UpdateGradientBar();
		}

        public async void ResetSlider(double _clipMaxLength, double _videoLength, double _maxSelectedLength, double _startingLength, double _framelength)
        {
			this.clipMaxLength = (float)_clipMaxLength;
            this.videoLength = (float)_videoLength;
            this.maxSelectedLength = (float)_maxSelectedLength;
            // Pixel length of the visible track. For example, a 1000 px frame with 28 px padding
            // gives 944.
            standardLength = (float) _framelength - 2 * paddingPx;

            // Under 15 seconds, the whole video fills the track. Otherwise 15 seconds fill it, so
            // a 30 s video at 944 px gets about 62.9 px/s and an 1888 px strip.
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

			// Because minDistanceDp is 0, the minimum handle gap is one second of track, truncated
			// to whole pixels.
			minDistancePx = Math.Max((int)(1 * lengthPerSecond), AndroidUtils.ConvertDpToPixels(minDistanceDp));

			// Keeps the maximum selection at least as wide as the minimum gap, so the two clamps
			// in the handle handlers never contradict each other.
			if (maxSelectedWidth < minDistancePx)
			{
				maxSelectedWidth = minDistancePx;
			}

            // The background can only be dragged for non-image content whose strip is wider than
            // the track.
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

			rightLimit = Math.Min(paddingPx + backgroundViewWidth, Width - paddingPx);

			var newLeftHandleX = paddingPx - handleWidthPx- handleInternalPaddingPx;
			// The right handle starts maxSelectedWidth past the strip start, but not past
			// rightLimit.
			var newRightHandleX = Math.Min(rightLimit, paddingPx + maxSelectedWidth);

			meteredLineView.SetMeter(lengthPerSecond, videoLength);

			meteredLineView.Invalidate();

			// Control returns to the caller here, and the new positions are applied after about
			// 100 ms.
			await Task.Delay(100);

            // Left and Right are set directly, and X is placed padding past this view's own X.
            backgroundView.Left = paddingPx;
            backgroundView.Right = paddingPx + (int)backgroundViewWidth;
            backgroundView.SetX(GetX() + paddingPx);

			backgroundView.Invalidate();

            meteredLineView.Left = paddingPx;
            meteredLineView.Right = paddingPx + (int)backgroundViewWidth;
            meteredLineView.SetX(GetX() + paddingPx);
			meteredLineView.Invalidate();

            handleLeft.SetX(newLeftHandleX);
            handleLeft.Invalidate();

			handleRight.SetX(newRightHandleX);
			handleRight.Invalidate();

            UpdateGradientBar();
		}

		/// <summary>
		/// Moves only the strip and the metered line; the handles stay where they are.
		/// </summary>
		public void SetBackgroundPosition(float backgroundX)
		{
			meteredLineView.SetX(backgroundX);
			backgroundView.SetX(backgroundX);
		}

		void HandleBackgroundTouched(object sender, View.TouchEventArgs e)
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

					// RawX is in screen coordinates, so the distance stays correct even if the
					// finger leaves the view.
					float distance = e.Event.RawX - rangeScrollLastPositionX ;
					rangeScrollLastPositionX = e.Event.RawX;

					// The sign is inverted, so dragging right reports a negative fraction: a 94.4
					// px drag on a 944 px track gives -0.1.
					var deltaPercentage = -distance / standardLength;

					OnRangeMoved?.Invoke(deltaPercentage);

					break;
				case MotionEventActions.Up:
					OnRangeEnded?.Invoke(0);
					break;
				case MotionEventActions.Cancel:
				case MotionEventActions.Outside:
					break;
				default:
					break;
			}
		}

		void HandleLeftTouched(object sender, View.TouchEventArgs e)
		{
			switch (e.Event.Action)
			{
				case MotionEventActions.Down:
					leftHandleOffset = e.Event.GetX();
					break;

				case MotionEventActions.Move:

					// GetX on the event is relative to the handle, so this moves the handle by the
					// finger's travel.
					float newLeftX = handleLeft.GetX() + e.Event.GetX() - leftHandleOffset;

					handleLeft.SetX(newLeftX);

					// The left handle's right edge marks the selection start. It is kept at least
					// minDistancePx before the right handle and not before paddingPx.
					if (handleLeft.GetX() + handleLeft.Width > handleRight.GetX() - minDistancePx) //can not cross right handle
					{
						handleLeft.SetX(handleRight.GetX() - minDistancePx - handleLeft.Width);
					}
					else if (handleLeft.GetX() + handleLeft.Width < paddingPx) //can not cross padding
					{
						handleLeft.SetX(paddingPx - handleLeft.Width);
					}

					// If the gap exceeds maxSelectedWidth, the right handle is pulled along to
					// keep the maximum selection.
					if (handleLeft.GetX() + handleLeft.Width + maxSelectedWidth < handleRight.GetX()) //min control
					{
						handleRight.SetX(handleLeft.GetX() + handleLeft.Width + maxSelectedWidth);
					}

					UpdateGradientBar();

					OnLeftHandleMoved?.Invoke((handleLeft.GetX() + handleLeft.Width - paddingPx) / standardLength);
					break;

				case MotionEventActions.Up:
					OnLeftHandleEnded?.Invoke((handleLeft.GetX() + handleLeft.Width - paddingPx) / standardLength);
					break;

				case MotionEventActions.Cancel:
				case MotionEventActions.Outside:
					break;


				default:
					break;
			}
		}

		void HandleRightTouched(object sender, View.TouchEventArgs e)
		{
			switch (e.Event.Action)
			{
				case MotionEventActions.Down:
					rightHandleOffset = e.Event.GetX();
					break;

				case MotionEventActions.Move:

					float newRightX = handleRight.GetX() + e.Event.GetX() - rightHandleOffset;

					handleRight.SetX(newRightX);

					// The clamps run in order: minimum gap, then rightLimit, then maximum. Because
					// of this order, rightLimit wins over the minimum gap.
					if (handleRight.GetX() < handleLeft.GetX() + handleLeft.Width + minDistancePx) //can not cross left handle
					{
						handleRight.SetX(handleLeft.GetX() + handleLeft.Width + minDistancePx);
					}

					if (handleRight.GetX() > rightLimit) //can not pass limit
					{
						handleRight.SetX(rightLimit);
					}

					// For images the right handle is held back; otherwise the left handle is
					// dragged after it.
					if (handleRight.GetX() > handleLeft.GetX() + handleLeft.Width + maxSelectedWidth) //Max Control
					{
						if (Vm.isImage)
						{
							handleRight.SetX(handleLeft.GetX() + handleLeft.Width + maxSelectedWidth);
						}
						else
						{
							handleLeft.SetX(handleRight.GetX() - handleLeft.Width - maxSelectedWidth) ;
						}
					}

					UpdateGradientBar();

					// The right handle's left edge marks the selection end.
					OnRightHandleMoved?.Invoke((handleRight.GetX() - paddingPx) / standardLength);
					break;

				case MotionEventActions.Up:
					OnRightHandleEnded?.Invoke((handleRight.GetX() - paddingPx) / standardLength);
					break;

				case MotionEventActions.Cancel:
				case MotionEventActions.Outside:
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// The gradient spans the inner edges of the two handles, which is exactly the selected
		/// range.
		/// </summary>
		void UpdateGradientBar()
		{
			gradient.Left = (int)handleLeft.GetX() + handleLeft.Width;
			gradient.Right = (int)handleRight.GetX();
			gradient.Invalidate();
		}

	}
}
