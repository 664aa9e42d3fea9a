/*
 * Shows the two GIF-source buttons (picker and shuffle) in one of two mirrored layouts picked by
 * an A/B flag, and keeps their visibility and labels in step with the view model. A one-way
 * binding turns ShuffleCount into IsInShuffleMode, and each real change of that flag runs
 * ToggleButtons, which reads SelectedGifType to decide which buttons show. Each click first makes
 * RootView non-clickable; the shuffle path turns it back on after 500 ms unless the fragment is
 * paused, while the picker path leaves it off until OnResume sets it again. A one-time layout pass
 * sizes both buttons to half the available width.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Android.OS;
using Android.Support.V4.App;
using Com.Bumptech.Glide;
using GalaSoft.MvvmLight.Ioc;
using Ditty.ViewModel;
using Ditty.Common;
using GalaSoft.MvvmLight.Helpers;
using System.Threading.Tasks;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Support.Transitions;

namespace Ditty.Droid
{
	public class EnhanceGiphyFragment : Fragment
	{
		bool isInShuffleMode = false;
		bool gifOptionsFlipped = false;
		private CardView buttonGifPicker, buttonText2Gif;
		private TextView buttonTextGifPicker, buttonTextText2Gif;

		public EnhanceViewModel EnhanceVM
		{
			get { return App.Locator.Enhance; }
		}

		public OpenGLViewModel OpenGLVM
		{
			get { return App.Locator.OpenGL; }
		}

		public ViewGroup RootView { get; private set; }

		public bool IsInShuffleMode
		{
			get
			{
				return isInShuffleMode;
			}
			set
			{
				// Only a real change runs ToggleButtons, so the binding pushing the same value
				// again does not restart the transition.
				if (isInShuffleMode != value)
				{
					isInShuffleMode = value;
					ToggleButtons();
				}
			}
		}

		private List<Binding> bindings = new List<Binding>();

		bool fragmentPaused = true;

		public EnhanceGiphyFragment() {}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
			Bundle savedInstanceState)
		{
			// The flag only selects which layout is inflated; both layouts must contain the four
			// ids looked up below, or FindViewById returns null and later calls fail.
			gifOptionsFlipped = Locator.ABTestingService.GetAreGifOptionsFlipped();

			if (gifOptionsFlipped)
			{
				RootView = (ViewGroup)inflater.Inflate(Resource.Layout.container_giphy_controls_right, container, false);
			}
			else
			{
				RootView = (ViewGroup)inflater.Inflate(Resource.Layout.container_giphy_controls_left, container, false);
			}

			buttonGifPicker = RootView.FindViewById<CardView>(Resource.Id.buttonGifPicker);
			buttonText2Gif = RootView.FindViewById<CardView>(Resource.Id.buttonText2Gif);

			buttonTextGifPicker = RootView.FindViewById<TextView>(Resource.Id.buttonTextGifPicker);
			buttonTextText2Gif = RootView.FindViewById<TextView>(Resource.Id.buttonTextText2Gif);

			// The async lambdas make these handlers fire-and-forget, so the click returns before
			// the awaited work ends.
			buttonText2Gif.Click += async (object sender, EventArgs e) => await PickRandomGifs();
			buttonGifPicker.Click += async (object sender, EventArgs e) => await OpenGifPicker();

			// Example: ShuffleCount 0 gives false and 3 gives true. The binding is kept in the
			// list so the fragment holds a reference to it.
			bindings.Add(this.SetBinding(() => EnhanceVM.ShuffleCount, () => IsInShuffleMode, BindingMode.OneWay).ConvertSourceToTarget(shuffleCount => shuffleCount > 0));

			return RootView;
		}

		private void ToggleButtons()
		{
			// Lets the visibility changes below animate instead of jumping.
			TransitionManager.BeginDelayedTransition(RootView);

			// The shown buttons follow SelectedGifType, not the IsInShuffleMode value that
			// triggered this call; any type other than Picker or Shuffle shows both with the
			// companion labels.
			switch (EnhanceVM.SelectedGifType)
			{
				case GifSelectionType.Picker:
					buttonGifPicker.Visibility = ViewStates.Visible;
					buttonText2Gif.Visibility = ViewStates.Gone;

					buttonTextGifPicker.Text = Resources.GetString(Resource.String.ditty_pick_gif);
					break;
				case GifSelectionType.Shuffle:
					buttonGifPicker.Visibility = ViewStates.Gone;
					buttonText2Gif.Visibility = ViewStates.Visible;

					buttonTextText2Gif.Text = Resources.GetString(Resource.String.ditty_more_gifs);
					break;
				default:
					buttonGifPicker.Visibility = ViewStates.Visible;
					buttonText2Gif.Visibility = ViewStates.Visible;

					buttonTextGifPicker.Text = Resources.GetString(Resource.String.ditty_pick_gif_companion);
					buttonTextText2Gif.Text = Resources.GetString(Resource.String.ditty_shuffle_gifs_companion);
					break;
			}
		}

		private async Task PickRandomGifs()
		{
			RootView.Clickable = false;
			// Set before the command runs, so the next ToggleButtons call shows only the shuffle
			// button.
			EnhanceVM.SelectedGifType = GifSelectionType.Shuffle;
			Locator.TooltipService.KillTooltip();
			EnhanceVM.Text2GifButtonCommand.Execute(null);

			await EnforceClickRhythm();
		}

		private async Task OpenGifPicker()
		{
			RootView.Clickable = false;
			// A visible shuffle button means both buttons are on screen, which picks which
			// analytics event name is logged.
			if (buttonText2Gif.Visibility == ViewStates.Visible)
			{
				Locator.AnalyticsService.TrackEvent("Enhance View_Gif Picker");
			}
			else
			{
				Locator.AnalyticsService.TrackEvent("Gif Picker_New Gif");
			}

			EnhanceVM.ReplayButtonStateProperty = Ditty.Common.Enums.ReplayButtonState.PlayIcon;
			// The video reset is awaited so it finishes before navigation to the picker starts.
			await DittyManager.Instance.ResetVideo();
			EnhanceVM.NavigateGifPickerCommand.Execute(null);
		}

		private async Task EnforceClickRhythm()
		{
			// If OnPause ran during the 500 ms wait, clicks stay off and OnResume turns them back
			// on.
			await Task.Delay(500);
			RootView.Clickable = !fragmentPaused;
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);

			// GlobalLayout fires after measurement, so RootView.Width is known by the time the
			// handler runs.
			RootView.ViewTreeObserver.GlobalLayout += LayoutAddGifsButton;
		}

		private void LayoutAddGifsButton(object sender, EventArgs e)
		{
			// Example: a 1080 px root with 32 dp at density 3 (96 px) gives 984, halved to 492 px
			// per button.
			int width = RootView.Width - AndroidUtils.ConvertDpToPixels(32);
			width = (int)(width / 2f);

			var layoutParams = buttonGifPicker.LayoutParameters as LinearLayout.LayoutParams;
			layoutParams.Width = (int)width;
			buttonGifPicker.LayoutParameters = layoutParams;

			layoutParams = buttonText2Gif.LayoutParameters as LinearLayout.LayoutParams;
			layoutParams.Width = (int)width;
			buttonText2Gif.LayoutParameters = layoutParams;

			// Unsubscribing here makes the sizing run only after the first layout pass.
			RootView.ViewTreeObserver.GlobalLayout -= LayoutAddGifsButton;
		}

		public override void OnPause()
		{
			base.OnPause();

			fragmentPaused = true;
		}

		public override void OnResume()
		{
			base.OnResume();

			fragmentPaused = false;
			// Restores clicks that a click handler switched off, including the picker path, which
			// never re-enables them itself.
			RootView.Clickable = true;
		}
	}
}
