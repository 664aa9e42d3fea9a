/*
 * Shows one video in a square picker grid, with thumbnail, duration, a selection overlay, an add
 * graphic and a checkmark. Its VideoState is bound two-way to the assigned VideoCellViewModel, and
 * each real state change calls SetStates, which plays the select, deselect or confirm animation.
 * Child views are looked up lazily after Initialize inflates the layout into this cell. Button
 * clicks go to the RecyclerView's adapter together with this cell's current position, so Recycler
 * must be set before a click arrives.
 */
using System;
using System.Linq.Expressions;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Animation;
using Android.Views.Animations;
using Ditty.Common.Enums;

using GalaSoft.MvvmLight.Helpers;
using Ditty.ViewModel;
using Android.Support.V7.Widget;

namespace Ditty_Droid
{
	public class EnhanceGridViewCell : FrameLayout {
		private Binding videoStateBinding;

		Context context;

		private ImageView _thumbnail;
		private TextView _clipDuration;
		private ImageView _greenSelectionOverlay;
		private RelativeLayout _addGraphic;
		private AppCompatImageView _checkmark;
		private RelativeLayout _visualElements;
		private Button _cellButton;

		private VideoCellViewModel _videoModel;
		public VideoCellViewModel VideoModel {
			get {
				return _videoModel;
			}
			set {
				_videoModel = value;

				if (videoStateBinding != null) {
					videoStateBinding.Detach ();
				}
				// The old binding is detached first so a recycled cell stops following its
				// previous model. TwoWay also writes state changes made here back to the model.
				videoStateBinding = this.SetBinding (() => VideoModel.VideoState, () => VideoState, BindingMode.TwoWay);
			}
		}
		public RecyclerView Recycler { get; set; }

		private VideoCellState _videoState = VideoCellState.Default;
		public VideoCellState VideoState {
			get {
				return _videoState;
			}

			set {
				// Equal values are ignored, so an animation is not replayed and the two-way
				// binding cannot echo the same value back and forth.
				if (_videoState != value) {
					_videoState = value;
					SetStates ();
				}
			}
		}

		#region Provided Elements

		/// <summary>
		/// Each lookup runs once and is cached. The lookups only find views after Initialize has
		/// inflated the layout.
		/// </summary>
		public ImageView Thumbnail {
			get { 
				return _thumbnail ?? (_thumbnail = FindViewById<ImageView> (Resource.Id.cell_media_picker_thumbnail)); 
			}
		}
		public TextView ClipDuration {
			get {
				return _clipDuration ?? (_clipDuration = FindViewById<TextView> (Resource.Id.cell_media_picker_clipDuration));
			}
		}
		public ImageView GreenSelectionOverlay {
			get {
				return _greenSelectionOverlay ?? (_greenSelectionOverlay = FindViewById<ImageView> (Resource.Id.video_library_selected_video_green_overlay));
			}
		}
		public RelativeLayout AddGraphic {
			get { 
				return _addGraphic ?? (_addGraphic = FindViewById<RelativeLayout> (Resource.Id.cell_media_picker_add_icon_layout)); 
			}
		}
		public AppCompatImageView Checkmark {
			get {
				return _checkmark ?? (_checkmark = FindViewById<AppCompatImageView> (Resource.Id.cell_media_picker_checkmark));
			}
		}
		public RelativeLayout VisualElements {
			get {
				return _visualElements ?? (_visualElements = FindViewById<RelativeLayout> (Resource.Id.cell_media_picker_layout));
			}
		}

		public Button CellButton {
			get {
				return _cellButton ?? (_cellButton = FindViewById<Button> (Resource.Id.cell_media_picker_button));
			}
		}

		#endregion

		private VideoLibraryViewModel VideoLibraryViewModel
		{
			get { return App.Locator.VideoLibrary; }
		}

		/// <summary>
		/// All three constructors store the context and run Initialize, so every way of creating
		/// the cell inflates the same layout.
		/// </summary>
		public EnhanceGridViewCell(Context context) : base(context) {
			this.context = context;
			Initialize ();
		}

		public EnhanceGridViewCell(Context context, IAttributeSet attrs) : base(context, attrs) {
			this.context = context;
			Initialize ();
		}

		public EnhanceGridViewCell(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
			this.context = context;
			Initialize ();
		}

		private void Initialize() {
			// Passing this as the root attaches the inflated views as children of this
			// FrameLayout.
			Inflate (context, Resource.Layout.Cell_MediaPickerWithStates, this);

			// The checkmark stays hidden until ConfirmCell shows it.
			Checkmark.Visibility = ViewStates.Invisible;

			CellButton.Click += (sender, e) => {
				// The position is looked up at click time rather than stored, because a recycled
				// cell can move to a different adapter position.
				int pos = Recycler.GetChildAdapterPosition(this);
				Console.WriteLine("Got a click on cell " + pos);
				(Recycler.GetAdapter() as EnhanceVideosAdapter).OnItemClick(this, pos);
			};
		}

		protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged (w, h, oldw, oldh);
			// Sets the height to the width so the cell is square, for example w=300, h=200 sets
			// Height to 300. When the sides are already equal, nothing is set.
			if (LayoutParameters != null && w != h) {
				LayoutParameters.Height = w;
			}
		}

		public void SelectCell() {
			var duration = context.Resources.GetInteger (Resource.Dimension.enhance_screen_cell_selection_fade_in_animation_duration);
			// The animated value runs from 0 to 1. The add graphic grows from 0.9 to 1 and fades
			// in, the overlay fades in, and the visual elements shrink from 1 to 0.9. At 0.5, both
			// scales are 0.95.
			var animCellSelect = ValueAnimator.OfFloat (new float[] { 0, 1 });
			animCellSelect.SetDuration (duration);
			animCellSelect.SetInterpolator (new DecelerateInterpolator ());
			animCellSelect.AnimationStart += (sender, e) => {
				AddGraphic.Visibility = ViewStates.Visible;
				GreenSelectionOverlay.Visibility = ViewStates.Visible;
			};
			animCellSelect.Update += (sender, e) => {
				AddGraphic.ScaleX = .9f + ((float)e.Animation.AnimatedValue * .1f);
				AddGraphic.ScaleY = .9f + ((float)e.Animation.AnimatedValue * .1f);
				AddGraphic.Alpha = (float)e.Animation.AnimatedValue;
				GreenSelectionOverlay.Alpha = (float)e.Animation.AnimatedValue;
				VisualElements.ScaleX = 1 - ((float)e.Animation.AnimatedValue * .1f);
				VisualElements.ScaleY = 1 - ((float)e.Animation.AnimatedValue * .1f);
			};
			animCellSelect.AnimationEnd += (sender, e) => {
				// Releases the animator once it finishes, since nothing else keeps a reference to
				// it.
				animCellSelect.Dispose();
			};
			animCellSelect.Start ();
		}

		public void DeselectCell() {
			// A scale of 1 or more means the cell was never shrunk by a selection, so there is
			// nothing to undo. New Default cells skip the animation this way.
			if (VisualElements.ScaleX >= 1) {
				return;
			}
			var duration = context.Resources.GetInteger (Resource.Dimension.enhance_screen_cell_selection_fade_out_animation_duration);
			var animCellDeselect = ValueAnimator.OfFloat (new float[] { 0, 1 });
			animCellDeselect.SetDuration (duration);
			animCellDeselect.SetInterpolator (new DecelerateInterpolator ());
			animCellDeselect.AnimationStart += (sender, e) => {
				AddGraphic.Visibility = ViewStates.Invisible;
				GreenSelectionOverlay.Visibility = ViewStates.Invisible;
			};
			// Mirrors SelectCell: the add graphic goes from scale 1 to 0.9 and alpha 1 to 0, and
			// the visual elements go back from 0.9 to 1.
			animCellDeselect.Update += (sender, e) => {
				AddGraphic.ScaleX = 1 - ((float)e.Animation.AnimatedValue * .1f);
				AddGraphic.ScaleY = 1 - ((float)e.Animation.AnimatedValue * .1f);
				AddGraphic.Alpha = 1 - (float)e.Animation.AnimatedValue;
				GreenSelectionOverlay.Alpha = 1 - (float)e.Animation.AnimatedValue;
				VisualElements.ScaleX = .9f + ((float)e.Animation.AnimatedValue * .1f);
				VisualElements.ScaleY = .9f + ((float)e.Animation.AnimatedValue * .1f);
			};
			animCellDeselect.AnimationEnd += (sender, e) => {
				AddGraphic.Visibility = ViewStates.Invisible;
				GreenSelectionOverlay.Visibility = ViewStates.Invisible;
				animCellDeselect.Dispose();
			};
			animCellDeselect.Start ();
		}

		/// <summary>
		/// Two animators start together. The first clears the selection and fades the checkmark in
		/// over fadeCells. The second waits fadeCheck through StartDelay, then fades the checkmark
		/// out over fadeCells.
		/// </summary>
		public void ConfirmCell() {

			var fadeCells = context.Resources.GetInteger (Resource.Dimension.enhance_screen_cell_selection_checkmark_fade_out_animation_duration);
			var fadeCheck = context.Resources.GetInteger (Resource.Dimension.enhance_screen_cell_selection_checkmark_delay_animation_duration);

			var animSelectedEnd = ValueAnimator.OfFloat (new float[] { 0, 1 });
			animSelectedEnd.SetDuration (fadeCells);
			animSelectedEnd.SetInterpolator (new DecelerateInterpolator ());
			animSelectedEnd.AnimationStart += (sender, e) => {
				AddGraphic.Visibility = ViewStates.Invisible;
				GreenSelectionOverlay.Visibility = ViewStates.Invisible;
				Checkmark.Visibility = ViewStates.Visible;
			};
			animSelectedEnd.Update += (sender, e) => {
				AddGraphic.ScaleX = 1 - ((float)e.Animation.AnimatedValue * .1f);
				AddGraphic.ScaleY = 1 - ((float)e.Animation.AnimatedValue * .1f);
				AddGraphic.Alpha = 1 - (float)e.Animation.AnimatedValue;
				GreenSelectionOverlay.Alpha = 1 - (float)e.Animation.AnimatedValue;
				VisualElements.ScaleX = .9f + ((float)e.Animation.AnimatedValue * .1f);
				VisualElements.ScaleY = .9f + ((float)e.Animation.AnimatedValue * .1f);
				Checkmark.Alpha = (float) e.Animation.AnimatedValue;
			};
			animSelectedEnd.Start ();

			var animCheckmarkEnd = ValueAnimator.OfFloat (new float[] { 0, 1 });
			animCheckmarkEnd.SetDuration (fadeCells);
			animCheckmarkEnd.SetInterpolator (new DecelerateInterpolator ());
			animCheckmarkEnd.StartDelay = fadeCheck;
			animCheckmarkEnd.Update += (sender, e) => {
				Checkmark.Alpha = 1-(float) e.Animation.AnimatedValue;
			};
			animCheckmarkEnd.AnimationEnd += (sender, e) => {
				// Resetting the model flows back through the binding into VideoState, which calls
				// DeselectCell. That call returns early if the confirm animation already left the
				// cell at full scale.
				VideoModel.VideoState = VideoCellState.Default;
				animCheckmarkEnd.Dispose();
			};
			animCheckmarkEnd.Start ();
		}

		public void SetStates() {
			// Reads the backing field that the VideoState setter just updated. Any state outside
			// these three cases does nothing.
			switch (_videoState) {
			case VideoCellState.Default:
				DeselectCell ();
				break;
			case VideoCellState.Add:
				SelectCell ();
				break;
			case VideoCellState.Check:
				ConfirmCell ();
				break;
			}
		}
	}
}
