/*
 * Hosts a record button that acts as press-and-hold. It forwards the start and end of a press to
 * App.Locator.Enhance as the RecordDown and RecordUp commands. The touchIsDown flag makes sure
 * each press triggers RecordUp only once, whether the finger lifts, the gesture is cancelled or
 * the finger drags too far. The button is sized once, on the first global layout, to a centred
 * square. RootView must be inflated in OnCreateView before OnActivityCreated hooks up these
 * handlers.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Android.Util;

namespace Ditty.Droid
{
	public class EnhanceRecordFragment : Fragment
	{
		public ViewGroup RootView { get; set; }

		float dragCancelRadius;
		bool touchIsDown = false;

		private ButtonRecordVideo _buttonRecord;
		public ButtonRecordVideo ButtonRecord
		{
			get
			{
				// The button is looked up lazily and cached. OnCreateView clears the cache because
				// each call inflates a new view tree.
				return _buttonRecord ?? (_buttonRecord = RootView.FindViewById<ButtonRecordVideo>(Resource.Id.buttonRecordVideo));
			}
		}

		public EnhanceRecordFragment() {}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			RootView = (ViewGroup)inflater.Inflate(Resource.Layout.container_enhance_record, container, false);
			_buttonRecord = null;
			return RootView;
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);

			ViewConfiguration viewConfiguration = new ViewConfiguration();

			// The margin allowed outside the button before a drag ends the press is twice the
			// converted fading-edge length.
			dragCancelRadius = TypedValue.ApplyDimension(ComplexUnitType.Dip, viewConfiguration.ScaledFadingEdgeLength, Activity.Resources.DisplayMetrics) * 2;

			RootView.ViewTreeObserver.GlobalLayout += LayoutRecordButton;
			ButtonRecord.Touch += ButtonRecord_Touch;
		}

		private void LayoutRecordButton(object sender, EventArgs e)
		{
			var size = (int)(RootView.Height * 0.85f);
			var param = new FrameLayout.LayoutParams(size, size, GravityFlags.Center);

			ButtonRecord.LayoutParameters = param;

			// The handler removes itself, so the size is set only once and the layout change it
			// causes does not trigger it again.
			RootView.ViewTreeObserver.GlobalLayout -= LayoutRecordButton;
		}

		void ButtonRecord_Touch(object sender, View.TouchEventArgs e)
		{
			switch (e.Event.Action)
			{
				case MotionEventActions.Down:
					{
						touchIsDown = true;
						ButtonRecord.TouchEvent(touchIsDown);
						RecordButtonDown();
						break;
					}
				case MotionEventActions.Up:
					{
						if (touchIsDown)
						{

							touchIsDown = false;
							ButtonRecord.TouchEvent(touchIsDown);
							RecordButtonUp();
						}

						break;
					}
				case MotionEventActions.Cancel:
					{
						if (touchIsDown)
						{
							touchIsDown = false;
							ButtonRecord.TouchEvent(touchIsDown);
							RecordButtonUp();
						}

						break;
					}
				case MotionEventActions.Move:
					{
						// Stops parent views from taking over the gesture, for example to scroll,
						// while the finger moves over the button.
						ButtonRecord.RequestDisallowInterceptTouchEvent(true);
						if (touchIsDown)
						{
							// With a 20 px radius and a 200 px-wide button, X stays valid from -20
							// to 220. Leaving that range ends recording as if the finger had
							// lifted.
							if (!ValidateX(e.Event) || !ValidateY(e.Event))
							{
								touchIsDown = false;
								ButtonRecord.TouchEvent(touchIsDown);
								RecordButtonUp();
							}
						}

						break;
					}
				default: return;
			}
		}

		void RecordButtonDown()
		{
			App.Locator.Enhance.RecordDown.Execute(null);
		}

		void RecordButtonUp()
		{
			App.Locator.Enhance.RecordUp.Execute(null);
		}

		private bool ValidateX(MotionEvent e)
		{
			if (e.GetX() < -dragCancelRadius)
			{
				return false;
			}
			if (e.GetX() > ButtonRecord.Width + dragCancelRadius)
			{
				return false;
			}
			return true;
		}

		private bool ValidateY(MotionEvent e)
		{
			if (e.GetY() < -dragCancelRadius)
			{
				return false;
			}
			if (e.GetY() > ButtonRecord.Height + dragCancelRadius)
			{
				return false;
			}
			return true;
		}
	}
}
