/*
 * A clickable compound view inflates a button layout into itself, then reads its styled attributes
 * to set an optional vector icon, text colour, text size and background drawable. Each constructor
 * stores the context, and the attributes when given, before calling Initialize, because Initialize
 * and SetCustomAttrs read those fields. Child views are found lazily through cached properties. On
 * touch, the elevation animates to 8 on press and back to 2 on release or cancel, over 200 ms, on
 * Lollipop and later, unless AnimateElevation is false.
 */
using System;

using Android.Animation;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Support.Graphics.Drawable;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Graphics.Drawables;


namespace Ditty_Droid
{
	public class DittyButton : DittyView
	{
		readonly Context context;
		/// <summary>
		/// Stays null for the single-argument constructor, which makes SetCustomAttrs return early,
		/// so no icon, colour, size or background is applied.
		/// </summary>
		readonly IAttributeSet attrs;

		bool animateElevation;
		int buttonIconResource;
		Drawable buttonArtResource;
		Color textColor;
		float textSize;
		ValueAnimator elevationAnimator;
		LinearLayout buttonRootLayout;
		DittyTextView buttonTextView;
		AppCompatImageView buttonIconView;

		public DittyButton(Context context) : base(context)
		{
            this.context = context;
			Initialize();
		}

		public DittyButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
            this.context = context;
			this.attrs = attrs;
			Initialize();
		}

		public DittyButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
            this.context = context;
			this.attrs = attrs;
			Initialize();
		}

		/// <summary>
		/// The found view is cached only when the lookup succeeds; a null result is not kept, so
		/// the search runs again on the next access.
		/// </summary>
		public LinearLayout ButtonRoot { get { return buttonRootLayout ?? (buttonRootLayout = FindViewById<LinearLayout>(Resource.Id.dittyButtonLayout)); } }

		public DittyTextView ButtonText { get { return buttonTextView ?? (buttonTextView = FindViewById<DittyTextView>(Resource.Id.dittyButtonText)); } }

		public AppCompatImageView ButtonIcon { get { return buttonIconView ?? (buttonIconView = FindViewById<AppCompatImageView>(Resource.Id.dittyButtonIcon)); } }

		public int ButtonIconId
		{
			get { return buttonIconResource; }
			set { buttonIconResource = value; }
		}

		public Drawable ButtonArt
		{
			get { return buttonArtResource; }
			set { buttonArtResource = value; }
		}

		public bool AnimateElevation
		{
			get { return animateElevation; }
			set { animateElevation = value; }
		}

		public Color TextColor
		{
			get { return textColor; }
			set
			{ 
				textColor = value;
				SetTextColor(value);
			}
		}

		public float TextSize
		{
			get { return textSize; }
			set
			{ 
				textSize = value; 
				SetTextSize(value);
			}
		}

		void Initialize()
		{
			// Must run first, because SetCustomAttrs and the text setup find child views by id,
			// and those exist only after the layout is inflated into this view.
			Inflate(context, Resource.Layout.button_layout, this);

			SetCustomAttrs();

			Clickable = true;

			// The message is set, or the text hidden, only when FontName is non-empty; otherwise
			// the text view keeps its layout state.
			if (ButtonText != null && !string.IsNullOrEmpty(FontName))
			{
				if (string.IsNullOrEmpty(Message))
					ButtonText.Visibility = ViewStates.Gone;
				else
				{
					ButtonText.Text = Message;
					AndroidUtils.SetFont(ButtonText, FontName);
				}
			}

			if ((int) Android.OS.Build.VERSION.SdkInt >= Convert.ToInt32(BuildVersionCodes.Lollipop))
			{
				Elevation = AndroidUtils.ConvertDpToPixels(2);
				ButtonText.LetterSpacing = LetterSpacing;
			}
		}

		private void SetCustomAttrs()
		{
			if (attrs == null)
				return;

			var a = Context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.DittyButton, 0, 0);
			try
			{
				// Indices 0 to 4 are read by position from the DittyButton styleable; -1 means no
				// icon was given, which hides the icon view.
				ButtonIconId = a.GetResourceId(0, -1);
				if (ButtonIconId != -1)
				{					
					VectorDrawableCompat icon = VectorDrawableCompat.Create(Context.Resources, ButtonIconId, Context.Theme);
					if (ButtonIcon != null)
						ButtonIcon.SetImageDrawable(icon);
				}
				else
					if (ButtonIcon != null)
						ButtonIcon.Visibility = ViewStates.Gone;

				// When these attributes are absent, the defaults are the accent colour and size
				// 14; SetTextSize treats that size as sp.
				TextColor = a.GetColor(1, ContextCompat.GetColor(Context, Resource.Color.colorAccent));
				TextSize = a.GetFloat(2, 14);

				ButtonArt = a.GetDrawable(3);
				if (ButtonArt != null)
					this.RootView.Background = ButtonArt;

				// Elevation animation is on unless the attribute is explicitly false.
				AnimateElevation = a.GetBoolean(4, true);
			}
			finally
			{
				a.Recycle();
			}
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			switch (e.Action)
			{
				case MotionEventActions.Down:
					RaiseElevation(true);
					break;

				case MotionEventActions.Up:
					RaiseElevation(false);
					break;

				case MotionEventActions.Cancel:
					RaiseElevation(false);
					break;
			}

			// The base handler still runs after the elevation change, so clicks are still handled.
			return base.OnTouchEvent(e);
		}

		public void RaiseElevation(bool animateUpwards)
		{
			if (!AnimateElevation)
				return;

			if ((int) Android.OS.Build.VERSION.SdkInt >= Convert.ToInt32(BuildVersionCodes.Lollipop))
			{
				// The animation starts from the current Elevation, not from a fixed 2 or 8.
				elevationAnimator = ValueAnimator.OfFloat(Elevation, animateUpwards ? 8 : 2);
				elevationAnimator.SetDuration(200);

				elevationAnimator.Update += (object s, ValueAnimator.AnimatorUpdateEventArgs args) => 
				{
					Elevation = (float)args.Animation.AnimatedValue;
				};

				elevationAnimator.Start();
			}
		}

		public void SetTextColor(Android.Graphics.Color textColor)
		{
			if (ButtonText != null)
				ButtonText.SetTextColor(textColor);
		}

		public void SetTextSize(float size)
		{
			if (ButtonText != null)
				ButtonText.SetTextSize(ComplexUnitType.Sp, size);
		}
	}
}
