/*
 * Draws a clip timeline inside a FrameLayout: one grey view per clip in the view model's
 * VideoModels, a placeholder clip after the last one, a progress bar filling the whole bar, and a
 * thin white seek marker. The marker is moved every 24 ms from the media controller's current
 * time. Six two-way bindings and a collection-changed handler connect the view to
 * VisualTimeLineBarViewModel, and each property setter redraws its part right away. Every time is
 * turned into pixels by TimeToPosition, which scales by TotalTime and Width, so both must be set
 * before clip sizes mean anything. Bindings, the handler and the timer are removed on detach and
 * restored on attach.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty;
using Ditty.Common;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;
using Ditty.Common.Enums;
using System;
using System.Collections.Generic;
using JimBobBennett.MvvmLight.AppCompat;
using System.Collections.Specialized;
using Android.Support.V4.Content;
using Microsoft.Practices.ServiceLocation;
using Android.Support.V7.Graphics;
using PCLStorage;
using Android.Graphics.Drawables;
using Javax.Annotation;
using Ditty.VideoStitcher;
using System.Timers;
using System.Threading;
using Console = System.Console;
using Timer = System.Timers.Timer;
using Android.Animation;
using Android.Views.Animations;

namespace Ditty_Droid
{
	public class VisualTimeLineBar : FrameLayout
	{
		public VisualTimeLineBar(Context context) : base(context)
		{
			Initialize();
		}

		public VisualTimeLineBar(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public VisualTimeLineBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		public EnhanceViewModel ViewModelEnhance => App.Locator.Enhance;

		public VisualTimeLineBarViewModel ViewModelVisualTimelineBar => App.Locator.VisualTimeLineBar;

		public IMediaController MediaController => ServiceLocator.Current.GetInstance<IMediaController>();

		int totalTime;

		public int TotalTime
		{
			get { return totalTime; }
			set
			{
				totalTime = value;
			}
		}

		List<View> mClipViews;

		/// <summary>
		/// -1 means no looping clip, -2 dims every clip, and 0 or more picks the clip to highlight;
		/// see ToggleLooping.
		/// </summary>
		int loopingClipIndex = -1;
		public int LoopingClipIndex
		{
			get { return loopingClipIndex; }
			set
			{
				loopingClipIndex = value;
				// Runs on every assignment, even when the value is unchanged, so bound updates
				// always repaint the clips and recheck the seek marker.
				ToggleLooping();
				ToggleSeekBar(true);
			}
		}

		bool progressBarOn;
		public bool ProgressBarOn
		{
			get { return progressBarOn; }
			set
			{
				progressBarOn = value;
				ToggleProgressBar(progressBarOn);
			}
		}

		float progress;
		public float Progress
		{
			get { return progress; }
			set
			{
				progress = value;
				// progressBarFront already exists when the bindings first push values, because
				// Initialize creates it before calling AttachViewModel.
				progressBarFront.Progress = progress;
			}
		}

		bool asProcessingBar;
		public bool AsProcessingBar
		{
			get { return asProcessingBar; }
			set
			{
				asProcessingBar = value;
			}
		}

		int fakeClipLength;
		public int FakeClipLength
		{
			get { return fakeClipLength; }
			set
			{
				fakeClipLength = value;
				ToggleFakeClip();
				ToggleSeekBar(true);
			}
		}

		private readonly List<Binding> bindings = new List<Binding>();

		private ProgressBar progressBarFront;
		private View fakeClipView;

		private View progressSeekBar;
		private Timer seekTimer;
		private bool seekTimerWasRunning;

		private bool seekTask;
		private float endTimeMS;

		Thread _mainThread;

		private void Initialize()
		{
			mClipViews = new List<View>();
			// HandleClipCollectionChanged compares against the thread that built this view to
			// decide whether it can touch child views directly.
			_mainThread = Thread.CurrentThread;

			progressBarFront = new ProgressBar(Context, true, Color.Transparent, Color.Transparent, true, ProgressBarAnimationDirection.LeftToRight, 0f);
			progressBarFront.AnimationDuration = 0;
			progressBarFront.Progress = 0;

			fakeClipView = new View(Context);
			fakeClipView.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.lighterGreyLine)));

			// The seek marker starts invisible and is 3 dp wide and 10 dp tall; ToggleSeekBar
			// controls its alpha.
			progressSeekBar = new View(Context) { Alpha = 0f };
			int seekBarWidth = (int)AndroidUtils.ConvertDpToPixels(3);
			int seekBarHeight = (int)AndroidUtils.ConvertDpToPixels(10);
			progressSeekBar.LayoutParameters = new ViewGroup.LayoutParams(seekBarWidth, seekBarHeight);
			progressSeekBar.SetBackgroundColor(Color.White);

			// Later children draw on top, so the seek marker stays above the fake clip and the
			// progress bar; AddClipView re-adds the marker to keep it last.
			AddView(progressBarFront);
			AddView(fakeClipView);
			AddView(progressSeekBar);

			AttachViewModel();

			// System.Timers.Timer fires on a pool thread, so the time is read there and only SetX
			// is sent to the UI. Exceptions are logged and swallowed, so one failed read does not
			// stop later ticks.
			seekTimer = new Timer(24);
			seekTimer.Elapsed += (a, b) =>
			{
				double currentTime = 0;

				try
				{
					currentTime = MediaController.GetCurrentTime();

					AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
					{
						// Example: TotalTime 10000, Width 1000 and currentTime 2500 put the marker
						// 250 px past GetX().
						progressSeekBar.SetX(this.GetX() + TimeToPosition(currentTime));
					});
				}catch(Exception e)
				{
					Console.WriteLine(e.Message + "\n" + e.StackTrace);
				}
			};
		}

		private void AttachViewModel()
		{
			ViewModelVisualTimelineBar.VideoModels.CollectionChanged += HandleClipCollectionChanged;

			bindings.Add(this.SetBinding(() => ViewModelVisualTimelineBar.FakeClipLength, () => FakeClipLength, BindingMode.TwoWay));
			bindings.Add(this.SetBinding(() => ViewModelVisualTimelineBar.TotalTime, () => TotalTime, BindingMode.TwoWay));
			bindings.Add(this.SetBinding(() => ViewModelVisualTimelineBar.AsProcessBar, () => AsProcessingBar, BindingMode.TwoWay));
			bindings.Add(this.SetBinding(() => ViewModelVisualTimelineBar.ProgressBarOn, () => ProgressBarOn, BindingMode.TwoWay));
			bindings.Add(this.SetBinding(() => ViewModelVisualTimelineBar.LoopingClipIndex, () => LoopingClipIndex, BindingMode.TwoWay));
			bindings.Add(this.SetBinding(() => ViewModelVisualTimelineBar.Progress, () => Progress, BindingMode.TwoWay));
		}

		protected override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
			// An empty list means OnDetachedFromWindow cleared the bindings, so they are rebuilt.
			// The first attach after Initialize finds them present and skips this, which avoids
			// duplicate bindings.
			if (bindings.Count == 0)
				AttachViewModel();
			if (seekTimerWasRunning)
			{
				seekTimerWasRunning = false;
				seekTimer.Start();
			}
		}

		protected override void OnDetachedFromWindow()
		{
			ViewModelVisualTimelineBar.VideoModels.CollectionChanged -= HandleClipCollectionChanged;
			foreach (Binding binding in bindings)
				binding.Detach();
			bindings.Clear();
			// Records whether the timer was running so that OnAttachedToWindow restarts it only in
			// that case.
			seekTimerWasRunning = seekTimer.Enabled;
			seekTimer.Stop();
			base.OnDetachedFromWindow();
		}

		protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
		{
			base.OnLayout(changed, left, top, right, bottom);
			// The progress bar always covers the full bounds, while clip views are placed with
			// SetX and their own layout sizes.
			progressBarFront.Layout(0, 0, right - left, bottom - top);
		}

		/// <summary>
		/// Handles when we get a message to request applying a visual looping effect on a clip. 
		/// </summary>
		private void ToggleLooping()
		{
			// -2 paints every clip lighter. -1 or an index past the end paints every clip the
			// normal light grey. A valid index paints only that clip, and the others keep their
			// current colour.
			if(LoopingClipIndex == -2)
			{
				foreach(View view in mClipViews)
				{
					view.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.lighterGreyLine)));
				}
				return;
			}
			else if (LoopingClipIndex == -1 || LoopingClipIndex >= mClipViews.Count)
			{
				foreach (View view in mClipViews)
				{
					view.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.lightGreyLine)));
				}
				return;
			}

			mClipViews[LoopingClipIndex].SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.lighterGreyLine)));
		}

		private void ToggleFakeClip()
		{
			// With no clips the placeholder starts at the left edge. Otherwise it starts at the
			// last clip's endTime: a last end of 4000 with TotalTime 10000 and Width 1000 places
			// it 400 px in.
			if (ViewModelVisualTimelineBar.VideoModels.Count == 0)
			{
				ViewGroup.LayoutParams fakeParams = fakeClipView.LayoutParameters;
				fakeParams.Width = TimeToPosition(FakeClipLength);
				fakeParams.Height = Height;
				fakeClipView.LayoutParameters = fakeParams;
				fakeClipView.SetX(this.GetX());
			}
			else
			{
				float endOffset = TimeToPosition(ViewModelVisualTimelineBar.VideoModels[ViewModelVisualTimelineBar.VideoModels.Count - 1].endTime);
				ViewGroup.LayoutParams fakeParams = fakeClipView.LayoutParameters;
				fakeParams.Width = TimeToPosition(FakeClipLength);
				fakeParams.Height = Height;
				fakeClipView.LayoutParameters = fakeParams;
				fakeClipView.SetX(this.GetX() + endOffset);
			}
		}

		private void ToggleProgressBar(bool toggled)
		{
			if (toggled)
			{
				// When not processing, the bar starts at the last clip's end fraction and is then
				// set to 1 with a duration equal to the remaining time. Example: TotalTime 30000
				// and a last end of 12000 give a start of 0.4 and a duration of 18000.
				if(!AsProcessingBar)
				{
					progressBarFront.Alpha = 1f;
					progressBarFront.AnimationDuration = 0;
					if (ViewModelVisualTimelineBar.VideoModels.Count > 0)
					{
						progressBarFront.Progress = ((float)ViewModelVisualTimelineBar.VideoModels[ViewModelVisualTimelineBar.VideoModels.Count - 1].endTime / (float)TotalTime);
						progressBarFront.AnimationDuration = TotalTime - (float)ViewModelVisualTimelineBar.VideoModels[ViewModelVisualTimelineBar.VideoModels.Count - 1].endTime;
					}
					else
					{
						progressBarFront.Progress = 0;
						progressBarFront.AnimationDuration = TotalTime;
					}

					progressBarFront.Progress = 1f;
				}
				else
				{
					progressBarFront.Alpha = 1f;
					progressBarFront.AnimationDuration = 0;
					progressBarFront.Progress = 0;
				}

				// The seek marker is hidden whenever the progress bar is switched on.
				ToggleSeekBar(false);
				
			}
			else
			{
				progressBarFront.AnimationDuration = 0;
				progressBarFront.Progress = 0;
				progressBarFront.Alpha = 0;
			}
		}

		private void HandleHideProgressBar(object sender, EventArgs e)
		{
			progressBarFront.Alpha = 0;
		}

		private void HandleClipCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Reset rebuilds every clip view, Add appends views in order, and Remove drops as many
			// views from the end as items were removed, whatever their index. Other actions change
			// nothing.
			Action action = () =>
			{
				if (e.Action == NotifyCollectionChangedAction.Reset)
				{
					ToggleSeekBar(false);
					ReconstructClipViews();
				}
				if (e.Action == NotifyCollectionChangedAction.Add)
				{
					int delta = e.NewItems.Count;
					foreach (VideoClip clip in e.NewItems)
					{
						AddClipView(clip);
					}

					ToggleSeekBar(true);
				}
				else if (e.Action == NotifyCollectionChangedAction.Remove)
				{
					int delta = e.OldItems.Count;

					for (int i = 0; i < delta; i++)
					{
						RemoveClipView();
					}
					ToggleSeekBar(true);
				}
			};


			// Collection events may arrive off the UI thread, so in that case the work is posted
			// through the hosting Activity.
			bool isMainThread = Thread.CurrentThread == _mainThread;
			if (isMainThread)
				action();
			else
				(Context as Activity).RunOnUiThread(action);
		}

		/// <summary>
		/// Width is endOffset minus startOffset and height is the current Height, so a clip added
		/// before the first layout gets zero height.
		/// </summary>
		public void AddClipView(VideoClip clip)
		{
			int startOffset = TimeToPosition(clip.startTime);
			int endOffset = TimeToPosition(clip.endTime);

			View view = new View(Context);
			view.LayoutParameters = new ViewGroup.LayoutParams(endOffset - startOffset, Height);
			view.SetX(this.GetX() + startOffset);

			RemoveView(progressSeekBar);
			AddView(view);
			AddView(progressSeekBar);

			view.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.lightGreyLine)));
			mClipViews.Add(view);
		}

		public void RemoveClipView()
		{
			// Requires at least one clip view, because it always removes the last one.
			RemoveView(mClipViews[mClipViews.Count - 1]);
			mClipViews.RemoveAt(mClipViews.Count - 1);
		}

		public void ReconstructClipViews()
		{
			foreach (View existView in mClipViews)
				RemoveView(existView);
			mClipViews.Clear();

			foreach (VideoClip clip in ViewModelVisualTimelineBar.VideoModels)
				AddClipView(clip);
		}

		private void EnableSeekBar(double endTime)
		{
			progressSeekBar.Alpha = 1f;
			// An endTime of zero or less is replaced by a large ceiling of 10000000.
			endTimeMS = endTime <= 0 ? 10000000f : (float)endTime;
			if (seekTask)
			{
				return;
			}
		}

		private void DisableSeekBar()
		{
			if (mClipViews == null || mClipViews.Count == 0)
			{
				seekTask = false;
				progressSeekBar.Alpha = 0;
			}
		}

		public void ToggleSeekBar(bool value)
		{
			// On tab 2 the marker needs a looping clip. On other tabs it needs at least one clip
			// or a placeholder length above zero.
			bool canShowLoopingSeekBar = ViewModelEnhance.TabSelectedIndex == 2 && LoopingClipIndex >= 0;
			bool canShowFakeClipSeekBar = ViewModelEnhance.TabSelectedIndex != 2 && (mClipViews.Count != 0 || fakeClipLength > 0);

			bool toggleVisibility = value && (canShowLoopingSeekBar || canShowFakeClipSeekBar);

			if(toggleVisibility)
			{
				if(seekTimer != null)
				{
					seekTimer.Start();
				}
				progressSeekBar.Alpha = 1;
				return;
			}
			else
			{
				progressSeekBar.Alpha = 0;
				if (seekTimer != null)
				{
					seekTimer.Stop();
				}
				// When the marker is hidden, it is also moved back to the start of the bar.
				progressSeekBar.SetX(this.GetX());
			}
		}

		private int TimeToPosition(double time)
		{
			// Gives the fraction of TotalTime scaled to Width, truncated toward zero: 7500 of
			// 30000 on a 1200 px bar gives 300.
			var result = (int)(time / TotalTime * Width);
			return result;
		}
	}
}
