/*
 * A fragment whose record button works as press-and-hold: touch down runs the Enhance view model's
 * RecordDown command, and lifting, cancelling or dragging too far outside the button runs
 * RecordUp. OnCreateView inflates the layout into RootView. OnActivityCreated, which runs later,
 * works out the drag tolerance, sizes the button on the first layout pass and hooks its touch
 * events. touchIsDown makes RecordUp run at most once per press.
 */
using System;
using GalaSoft.MvvmLight.Helpers;
using Android.Support.V4.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;

using Ditty.ViewModel;
using GalaSoft.MvvmLight.Ioc;
using Android.Util;

namespace Ditty_Droid
{
	public class EnhanceRecordFragment : Fragment
	{
		//Drag Vars
		float dragCancelRadius;
		bool touchIsDown = false;

		public EnhanceRecordFragment () {}

		public ViewGroup RootView {get;set;}
		private ButtonRecordVideo _buttonRecord;
		/// <summary>
		/// Found on first access and cached, so it needs RootView and is only usable after
		/// OnCreateView.
		/// </summary>
		public ButtonRecordVideo ButtonRecord { 
			get { 
				if (_buttonRecord == null) 
				{
					_buttonRecord = RootView.FindViewById<ButtonRecordVideo> (Resource.Id.button_record);
				}
				return _buttonRecord; 
			} 
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			//Return the controlled xml doc. Map the lsitview
			RootView = (ViewGroup)inflater.Inflate (Resource.Layout.edit_screen_tab_record, container, false);

			return RootView;
		}

		public override void OnActivityCreated (Bundle savedInstanceState)
		{
			base.OnActivityCreated (savedInstanceState);

			ViewConfiguration vc = new ViewConfiguration();
			// The fading edge length is read as dip, converted to pixels and doubled; 12 at
			// density 2.0 gives 48 px.
			dragCancelRadius = TypedValue.ApplyDimension(ComplexUnitType.Dip, vc.ScaledFadingEdgeLength, Activity.Resources.DisplayMetrics) * 2;

			RootView.ViewTreeObserver.GlobalLayout += LayoutRecordButton;
			ButtonRecord.Touch += ButtonRecord_Touch;

		}

		void LayoutRecordButton (object sender, EventArgs e)
		{
			// Square button at 85% of the root's height, centred; a 400 px tall root gives a 340 x
			// 340 button.
			int buttonSize = (int)(RootView.Height * 0.85f);

			var layout = new FrameLayout.LayoutParams (buttonSize, buttonSize, GravityFlags.CenterHorizontal | GravityFlags.CenterVertical);

			ButtonRecord.LayoutParameters = layout;

			// Unhooked after the first run, since setting new layout parameters starts another
			// layout pass that would fire this again.
			RootView.ViewTreeObserver.GlobalLayout -= LayoutRecordButton;
		}

		void ButtonRecord_Touch (object sender, View.TouchEventArgs e)
		{	
			switch (e.Event.Action)
			{
			case MotionEventActions.Down:
				touchIsDown = true;
				ButtonRecord.TouchEvent (touchIsDown);
				RecordButtonDown ();
				break;
			case MotionEventActions.Up:
				// An earlier drag-cancel already ran RecordUp, so a later Up is ignored.
				if (!touchIsDown)
				{
					return;
				}
				touchIsDown = false;
				ButtonRecord.TouchEvent (touchIsDown);
				RecordButtonUp ();
				break;
			case MotionEventActions.Cancel:
				if (!touchIsDown)
				{
					return;
				}
				touchIsDown = false;
				ButtonRecord.TouchEvent (touchIsDown);
				RecordButtonUp ();
				break;
			case MotionEventActions.Move:
				// Stops ancestor views from taking over the gesture while the finger moves.
				ButtonRecord.RequestDisallowInterceptTouchEvent (true);
					
				if (!touchIsDown)
				{
					return;
				}
				//Check to cancel
				if (!ValidateX (e.Event) || !ValidateY (e.Event))
				{
					touchIsDown = false;
					ButtonRecord.TouchEvent (touchIsDown);
					RecordButtonUp ();
				}

				break;
			}

		}

		void RecordButtonDown () 
		{
			var viewModel = App.Locator.Enhance;
			viewModel.RecordDown.Execute (null);
		}

		void RecordButtonUp() 
		{
			var viewModel = App.Locator.Enhance;
			viewModel.RecordUp.Execute (null);
		}

		private bool ValidateX(MotionEvent e)
		{
			// Coordinates are relative to the button, so X is valid from -dragCancelRadius to
			// Width + dragCancelRadius; width 340 and radius 48 allow -48 to 388.
			if (e.GetX() < -dragCancelRadius)
			{
				return false;
			} 
			if (e.GetX () > ButtonRecord.Width + dragCancelRadius) 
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
			if (e.GetY () > ButtonRecord.Height + dragCancelRadius) 
			{
				return false;
			}
			return true;
		}
	}
}
