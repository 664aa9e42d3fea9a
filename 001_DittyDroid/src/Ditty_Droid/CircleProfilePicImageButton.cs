/*
 * Draws a round profile photo with an edit button by inflating its layout into this
 * RelativeLayout. The photo's shadow lifts while the button is pressed. Touch events call
 * RaiseElevation, which animates the photo's elevation toward 8 dp on press and back to 4 dp on
 * release or cancel. Setting HasShadow to false flattens the photo to zero elevation instead.
 */
using System;

using Android.App;
using Android.Content;
using Android.Util;
using Android.Widget;

using FFImageLoading.Views;
using Android.Support.V7.Widget;
using Android.Support.V4.View;
using Android.Animation;
using Android.Views;
using Android.OS;

namespace Ditty_Droid
{
	public class CircleProfilePicImageButton : RelativeLayout
	{
		Android.Animation.ValueAnimator elevationAnimator;

        public CircleProfilePicImageButton(Context context) : base(context)
		{ 
			Initialize();
		}

		public CircleProfilePicImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{ 
			Initialize();
		}


		public CircleProfilePicImageButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{ 
			Initialize();
		}

        private AppCompatImageButton _editImageButton;
        public AppCompatImageButton EditImageButton
        {
			get
			{
				// The lookup runs only after Initialize has inflated the layout. The view is
				// cached once found, so later calls skip FindViewById.
				return _editImageButton ?? (_editImageButton = FindViewById<AppCompatImageButton>(Resource.Id.cpicEditImageButton));
			}
        }

        private ImageViewAsync _profilePhoto;
        public ImageViewAsync ProfilePhoto
        {
            get
            {
                return _profilePhoto ?? (_profilePhoto = FindViewById<ImageViewAsync>(Resource.Id.cpicImageView));
            }
        }

        private bool _hasShadow = true;
        public bool HasShadow
        {
            get { return _hasShadow; }
            set
            {
                _hasShadow = value;
                // Applies the resting state at once: zero elevation when the shadow is turned off,
                // or the animation to 4 dp when it is turned on.
                RaiseElevation(false);
            }
        }

		void Initialize()
		{
			Inflate(global::Android.App.Application.Context, Resource.Layout.CircleProfilePicImageButton, this);

            // With clipping off, the photo's shadow can draw past this layout's bounds and padding
            // instead of being cut off at the edges.
            SetClipChildren(false);
		    SetClipToPadding(false);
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

			// The event is still passed to the base class, so normal click and touch handling
			// keeps working. The switch only adds the elevation effect.
			return base.OnTouchEvent(e);
		}

        public void RaiseElevation(bool animateUpwards)
        {
			if (!HasShadow)
            {
				ViewCompat.SetElevation(ProfilePhoto, 0f);
                return;
            }

            // View elevation exists only from API 21. On older devices a shadowed button keeps
            // whatever elevation it already has.
            if ((int)Build.VERSION.SdkInt >= 21)
			{
				// Animates for 100 ms from this layout's own Elevation to 8 dp or 4 dp, converted
				// to pixels. Each frame writes the current value onto ProfilePhoto.
				elevationAnimator = ValueAnimator.OfFloat((float)this.Elevation, AndroidUtils.ConvertDpToPixels(animateUpwards ? 8f : 4f));
				elevationAnimator.SetDuration(100);

				elevationAnimator.Update += (s, args) => {
					ProfilePhoto.Elevation = (float)args.Animation.AnimatedValue;
				};

				elevationAnimator.Start();
			}
        }
	}
}
