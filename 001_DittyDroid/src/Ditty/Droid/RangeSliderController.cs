/*
 * Hosts a RangeSliderView that fills this FrameLayout and relays its drag events to the shared
 * RangeSliderViewModel. Each handle or range drag calls the matching view-model setter with false
 * while the gesture moves and with true when it ends. A two-way binding on NeedRefresh lets the
 * view model ask for a redraw: setting it true rebuilds the slider from the view model's lengths,
 * then clears the flag. Each layout pass also gives the view model this control's width as the
 * frame length.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using GalaSoft.MvvmLight.Helpers;
using System.Collections.Generic;
using Ditty.ViewModel;

namespace Ditty.Droid
{
    public class RangeSliderController : FrameLayout
    {
        private bool needRefresh;
        public bool NeedRefresh
        {
            get { return needRefresh; }
            // Only a true value triggers Reset, and Reset itself writes false, so the setter does
            // not recurse.
            set
            {
                needRefresh = value;
                if (needRefresh)
                {
                    this.Reset();
                }
            }
        }

        /// <summary>
        /// Keeps each created binding referenced for as long as the controller lives.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();

        private RangeSliderView rangeSliderView;
        private RangeSliderViewModel Vm => App.Locator.RangeSlider;

        public RangeSliderController(Context context) : base(context)
        {
            this.Initialize();
        }

        public RangeSliderController(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.Initialize();
        }

        public RangeSliderController(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            rangeSliderView = new RangeSliderView(base.Context);
            rangeSliderView.OnLeftHandleMoved += LeftHandleMoved;
            rangeSliderView.OnRightHandleMoved += RightHandleMoved;
            rangeSliderView.OnRangeMoved += RangeMoved;
            rangeSliderView.OnLeftHandleEnded += LeftHandleEnded;
            rangeSliderView.OnRightHandleEnded += RightHandleEnded;
            rangeSliderView.OnRangeEnded += RangeEnded;

            this.bindings.Add(this.SetBinding(() => Vm.NeedRefresh, () => this.NeedRefresh, BindingMode.TwoWay));

            this.AddView(rangeSliderView);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);

            // The child is placed at this control's own origin, so it spans the full width and
            // height given to the controller.
            rangeSliderView.Layout(0, 0, right - left, bottom - top);

            Vm.SetFrameLength(Width);
        }

        public void Reset()
        {
            rangeSliderView.ResetSlider(Vm.clipMaxLength, Vm.videoLength, Vm.maxSelectedLength, Vm.startingLength, Vm.frameLength);
            // Clearing the flag here sends false back to Vm.NeedRefresh through the two-way
            // binding, so the next true from the view model triggers another reset.
            NeedRefresh = false;
        }

        public void LeftHandleMoved(double percentage)
        {
            Vm.SetVideoHead(percentage, false);
        }

        public void LeftHandleEnded(double percentage)
        {
            Vm.SetVideoHead(percentage, true);
        }

        public void RightHandleMoved(double percentage)
        {
            Vm.SetVideoEnd(percentage, false);
        }

        public void RightHandleEnded(double percentage)
        {
            Vm.SetVideoEnd(percentage, true);
        }

        public void RangeMoved(double percentage)
        {
            // The value returned by SetRange is scaled by standardLength. For example, 0.25 with a
            // standardLength of 400 gives 100, so the background shifts to paddingPx minus 100.
            float ratio = (float)Vm.SetRange(percentage, false) * this.rangeSliderView.standardLength;

            rangeSliderView.SetBackgroundPosition(-ratio + rangeSliderView.paddingPx);
        }

        public void RangeEnded(double percentage)
        {
            Vm.SetRange(percentage, true);
        }
    }
}
