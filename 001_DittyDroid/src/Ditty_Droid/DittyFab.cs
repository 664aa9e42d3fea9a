/*
 * Builds a round floating action button out of a FrameLayout. It has an oval gradient background,
 * a centred vector icon and an overlay view stacked on top. On API 21 and later, a press raises
 * the view's Elevation, and a release or cancel lowers it again, each change animated over 100 ms.
 */
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Animation;
using Android.Support.Graphics.Drawable;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Util;
using Android.Graphics.Drawables.Shapes;

namespace Ditty_Droid
{
	public class DittyFab : FrameLayout
	{
		private ImageView imageViewAdd;
		private View clickableView;
		private FrameLayout.LayoutParams layoutParameters;
		/// <summary>
		/// Resting elevation in pixels. It is set once in Initialize and applied only on Lollipop
		/// or later.
		/// </summary>
		private float currentElevation;
		private ValueAnimator elevationAnimator;

		public DittyFab (Context context) : base (context)
		{
			Initialize();
		}
			
		public DittyFab (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Initialize();
		}

		public DittyFab (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{
			Clickable = true;

			// FrameLayout params that are used by icon and clickable view
			layoutParameters = new FrameLayout.LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent);

			currentElevation = AndroidUtils.ConvertDpToPixels (6);

			// The icon is added before the overlay so the overlay, added later, draws on top of
			// it. Both children rely on layoutParameters already being set above.
			DrawCircle();
			CreateAddIcon ();
			CreateClickableView ();

			// Elevation only exists from API 21, so older versions get no shadow and
			// AnimateElevation does nothing there.
			if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.Lollipop) {
				Elevation = currentElevation;
			}
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			switch (e.Action)
			{
			case MotionEventActions.Down:
				AnimateElevation(true);
				break;
			case MotionEventActions.Up:
				AnimateElevation(false);
				break;
			case MotionEventActions.Cancel:
				AnimateElevation(false);
				break;
			}
			// Returning the base result keeps normal click handling; the switch only adds visual
			// press feedback.
			return base.OnTouchEvent(e);
		}

		public void AnimateElevation (bool animateUpwards)
		{
			if ((int)Build.VERSION.SdkInt >= (int) BuildVersionCodes.Lollipop) {
				// Each call starts a new animator from the current Elevation, so a release during
				// a press animation moves down from wherever it had reached. The target is the
				// converted value of 12 when raising and 6 when lowering.
				elevationAnimator = ValueAnimator.OfFloat (Elevation, AndroidUtils.ConvertDpToPixels(animateUpwards ? 12f : 6f));
				elevationAnimator.SetDuration (100);
				elevationAnimator.Update += (s, args) => 
				{
					Elevation = (float) args.Animation.AnimatedValue;
				};
				elevationAnimator.Start ();
			}
		}

		private void DrawCircle()
		{
			var shape = new ShapeDrawable (new OvalShape ());

			var gradient = AndroidUITools.GetStandardGradient(Ditty.Common.Enums.GradientDirection.BottomLeftToTopRight);

			shape.SetShaderFactory(gradient);

			this.Background = shape;
		}

		private void CreateAddIcon()
		{
			var vectorDrawable = VectorDrawableCompat.Create (Context.Resources, Resource.Drawable.close_2, Context.Theme);

			imageViewAdd = new ImageView (Context);
			imageViewAdd.LayoutParameters = layoutParameters;
			imageViewAdd.SetScaleType (ImageView.ScaleType.Center);
			imageViewAdd.SetImageDrawable (vectorDrawable);
			// Kept non-clickable so the icon does not consume touches meant for the button itself.
			imageViewAdd.Clickable = false;
			AddView (imageViewAdd);
		}

		private void CreateClickableView()
		{
			clickableView = new View (Context);
			clickableView.SetBackgroundResource (Resource.Drawable.circleoverlay);
			clickableView.LayoutParameters = layoutParameters;
			AddView (clickableView);
		}
	}
}
