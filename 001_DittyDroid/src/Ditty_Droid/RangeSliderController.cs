/*
 * Hosts a RangeSliderView and turns its drag callbacks into calls on the shared range-slider view
 * model. Moves are reported with false and drag ends with true. A binding from the view model's
 * NeedRefresh rebuilds the slider from the view model's lengths, and each layout pass reports the
 * control's width to the view model.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
	public class RangeSliderController : FrameLayout
	{
		/// <summary>
		/// Keeps the created bindings referenced for as long as the control exists.
		/// </summary>
		readonly List<Binding> bindings = new List<Binding>();
		bool needRefresh;
		public bool NeedRefresh {
			// Setting true resets the slider at once. Reset then sets false, which returns without
			// calling Reset again.
			get{ return needRefresh; } set { 
				needRefresh = value;
				if (needRefresh){
					Reset();	
				}
			}
		}

		RangeSliderView rangeSliderView;

		public RangeSliderController(Context context) : base(context)
		{
			Initialize();
		}

		public RangeSliderController(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public RangeSliderController(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private Ditty.ViewModel.RangeSliderViewModel Vm{
			get{ return App.Locator.RangeSlider; }
		}

		private void Initialize()
		{
			rangeSliderView = new RangeSliderView(Context);

			rangeSliderView.OnLeftHandleMoved += LeftHanldeMoved;
			rangeSliderView.OnRightHandleMoved += RightHanldeMoved;
			rangeSliderView.OnRangeMoved += RangeMoved;

			rangeSliderView.OnLeftHandleEnded += LeftHanldeEnded;
			rangeSliderView.OnRightHandleEnded += RightHanldeEnded;
			rangeSliderView.OnRangeEnded += RangeEnded;

			// Binds the view model's NeedRefresh to this control's NeedRefresh, so a refresh
			// request from the view model reaches the setter above.
			bindings.Add(this.SetBinding(() => Vm.NeedRefresh, () => NeedRefresh));

			AddView(rangeSliderView);
		}

		protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
		{
            base.OnLayout(changed, left, top, right, bottom);
            // The slider always fills the whole frame. The control's width is passed as the frame
            // length after every layout.
            rangeSliderView.Layout(0, 0, right - left, bottom - top);
            Vm.SetFrameLength(Width);
		}

        public void Reset()
        {
            rangeSliderView.ResetSlider(
                Vm.clipMaxLength,
                Vm.videoLength,
                Vm.maxSelectedLength,
                Vm.startingLength,
                Vm.frameLength
            );
			NeedRefresh = false;
        }

		public void LeftHanldeMoved(double percentage)
		{
            Vm.SetVideoHead(percentage, false);
		}
		public void LeftHanldeEnded(double percentage)
        {
            Vm.SetVideoHead(percentage, true);
		}

		public void RightHanldeMoved(double percentage)
		{
            Vm.SetVideoEnd(percentage, false);
		}
		public void RightHanldeEnded(double percentage)
        {
            Vm.SetVideoEnd(percentage, true);
		}

		public void RangeMoved(double percentage)
		{
            var delta = Vm.SetRange(percentage, false);

			// Converts the view model's fractional delta into pixels and shifts the background the
			// opposite way from the drag. With delta 0.1, standardLength 500 and paddingPx 20, the
			// distance is 50 and the new X is -30.
			float distance = (float)delta * rangeSliderView.standardLength;
			var newBackgroundX = -distance + rangeSliderView.paddingPx;

			rangeSliderView.SetBackgroundPosition(newBackgroundX);
		}
		public void RangeEnded(double percentage)
        {
            // The ended call only updates the view model. The background keeps the offset set by
            // the last RangeMoved.
            Vm.SetRange(percentage, true);
		}

	}
}
