/*
 * A FrameLayout that inflates its own layout into itself and shows or hides its top layout with a
 * scale animation. Setting IsInShuffleMode animates only when the value changes. The child views
 * are looked up the first time they are used and then cached.
 */
using System;using Android.App;using Android.Content;using Android.OS;using Android.Runtime;using Android.Util;using Android.Views;using Android.Widget;using Android.Views.Animations;using Android.Graphics.Drawables;
namespace Ditty_Droid
{
	public class ButtonAddGifs : FrameLayout
	{
		private Context context;
		private ImageView buttonTop;
		private ImageView buttonBottom;
		private RelativeLayout layoutTop;
		private RelativeLayout layoutBottom;

		/// <summary>
		/// Starts false, so assigning false first does not animate.
		/// </summary>
		private bool isInShuffleMode;

		public ButtonAddGifs(Context context) : base(context)
		{
			this.context = context;
			Initialize();
		}

		public ButtonAddGifs(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			this.context = context;
			Initialize();
		}

		public ButtonAddGifs(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			this.context = context;
			Initialize();
		}

		/// <summary>
		/// Each accessor searches once and caches the view. The search only finds it after
		/// Initialize has inflated the layout into this view.
		/// </summary>
		public ImageView ButtonAdd { get { return buttonTop ?? (buttonTop = FindViewById<ImageView>(Resource.Id.buttonAdd_image)); } }
		public ImageView ButtonShuffle { get { return buttonBottom ?? (buttonBottom = FindViewById<ImageView>(Resource.Id.buttonShuffle_image)); } }
		public RelativeLayout LayoutTop { get { return layoutTop ?? (layoutTop = FindViewById<RelativeLayout>(Resource.Id.buttonTopLayout_layout)); } }
		public RelativeLayout LayoutBottom { get { return layoutBottom ?? (layoutBottom = FindViewById<RelativeLayout>(Resource.Id.buttonBottomLayout_layout)); } }

		public bool IsInShuffleMode
		{
			get
			{
				return isInShuffleMode;
			}

			set
			{
				// Setting the same value again leaves the layout as it is, with no new animation.
				if (isInShuffleMode != value)
				{
					isInShuffleMode = value;
					ToggleShuffle(value);
				}
			}
		}

		private void Initialize()
		{
			// Passing this as the root attaches the inflated views as children, which the lazy
			// accessors then search.
			Inflate(context, Resource.Layout.ButtonAddGifs, this);
		}

		public void ToggleShuffle(bool shuffleModeOn)
		{
			// Shuffle on shrinks from scale 1 to 0. Shuffle off grows from 0 back to 1.
			float scaleFrom = shuffleModeOn ? 1f : 0f;
			float scaleTo = shuffleModeOn ? 0f : 1f;

			// Both pivots are half of the parent's size, measured relative to the parent.
			var animation = new ScaleAnimation(scaleFrom, scaleTo, scaleFrom, scaleTo, global::Android.Views.Animations.Dimension.RelativeToParent, 0.5f, global::Android.Views.Animations.Dimension.RelativeToParent, 0.5f);

			animation.Duration = (long)(shuffleModeOn ? 150f : 200f);
			// Keeps the final scale after the animation ends, so with shuffle on the top layout
			// stays at scale 0 instead of snapping back.
			animation.FillAfter = true;
			animation.Interpolator = new DecelerateInterpolator();

			if (shuffleModeOn)
			{
				animation.AnimationEnd += (object sender, Animation.AnimationEndEventArgs e) =>
				{
				};
			}
			else
			{
				animation.AnimationStart += (object sender, Animation.AnimationStartEventArgs e) =>
				{
					// Shown as the grow-back starts, so it is visible while it scales up.
					ButtonAdd.Visibility = ViewStates.Visible;
				};
			}

			LayoutTop.StartAnimation(animation);
		}
	}
}
