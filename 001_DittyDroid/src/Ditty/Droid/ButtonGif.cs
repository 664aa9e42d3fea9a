/*
 * A DittyButton that stacks its content vertically and sets the icon's right margin to zero during
 * construction, once the base constructor has run. It also sets its own text to one of two shuffle
 * labels, chosen by a flag.
 */
using Android.Content;
using Android.Widget;
using Android.Util;

namespace Ditty.Droid
{
	public class ButtonGif : DittyButton
	{
		private readonly Context context;
		private readonly IAttributeSet attrs;

		public ButtonGif(Context context) : base(context)
		{
			this.context = context;
			Initialize();
		}

		public ButtonGif(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			this.context = context;
			this.attrs = attrs;
			Initialize();
		}

		public ButtonGif(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			this.context = context;
			this.attrs = attrs;
			Initialize();
		}

		private void Initialize()
		{
			if (ButtonRoot != null) ButtonRoot.Orientation = Orientation.Vertical;

			// An icon id of -1 skips the margin change.
			if (ButtonIconId != -1 && ButtonIcon != null)
			{
				var icon = ButtonIcon.LayoutParameters as LinearLayout.LayoutParams;
				// Zero dp converts to zero pixels, so the icon has no right margin in the vertical
				// layout.
				icon.RightMargin = AndroidUtils.ConvertDpToPixels(0);
				// The icon's layout parameters are assigned again after the margin is edited so
				// the new margin is applied.
				ButtonIcon.LayoutParameters = icon;
			}
		}

		/// <summary>
		/// Toggles between shuffle on and shuffle off
		/// </summary>
		public void ToggleShuffle(bool shuffleModeOn)
		{
			if (ButtonText != null)
			{
				ButtonText.Text = context.Resources.GetString(
					shuffleModeOn
						? Resource.String.shuffle_my_gifs
						: Resource.String.shuffle_my_gifs_with_shuffle_off,
					string.Empty);
			}
		}
	}
}
