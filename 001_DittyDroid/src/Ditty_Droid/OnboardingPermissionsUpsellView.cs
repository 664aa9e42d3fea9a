/*
 * Shows a permission upsell panel that starts fully transparent and unclickable, then slides in
 * and out with view animations. Only the constructor taking a DittyPermissionType stores the type
 * before Initialize runs; the other constructors leave its default value. Initialize inflates the
 * contacts layout for Contacts and nothing for Photo. SlideIn enables clicks on the panel, its
 * button and its skip label when its animation starts, and SlideOut disables them and hides the
 * view when its animation ends.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;
using FFImageLoading.Views;
using Android.Views.Animations;
using Ditty.Common.Enums;

namespace Ditty_Droid
{
    public class OnboardingPermissionsUpsellView : RelativeLayout
    {
        public OnboardingPermissionsUpsellView(Context context) : base(context) { Initialize(); } 
        public OnboardingPermissionsUpsellView(Context context, DittyPermissionType permissionType) : base(context) 
        {
            // Must be set before Initialize, which reads it to choose the layout.
            this.permissionType = permissionType;     
            Initialize(); 
        }
        public OnboardingPermissionsUpsellView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public OnboardingPermissionsUpsellView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }
        DittyPermissionType permissionType { get; set; }
        DittyButton buttonPermission;
        /// <summary>
        /// Finds the view on first use and caches it; if the layout was not inflated the lookup
        /// yields null, which is not cached, so it repeats on each access.
        /// </summary>
        public DittyButton PermissionButton { get { return buttonPermission ?? (buttonPermission = FindViewById<DittyButton>(Resource.Id.onboardingPermissionsUpsellButton)); } }

        DittyTextView skipTextView;
        public DittyTextView SkipTextView { get { return skipTextView ?? (skipTextView = FindViewById<DittyTextView>(Resource.Id.onboardingPermissionsUpsellSkip)); } }

        void Initialize()
        {
            SetClipChildren(false);
            SetClipToPadding(false);

            switch(permissionType)
            {
                case DittyPermissionType.Contacts:
                    {
                        // Attaching to this view lets the later FindViewById lookups reach the
                        // button and skip label.
                        Inflate(Context, Resource.Layout.view_onboarding_permissions_upsell_contacts, this);
                    }
                    break;
                case DittyPermissionType.Photo:
                    break;
            }

            Alpha = 0;
            SetClickables(false);

         }

        public void SlideIn()
        {
            Alpha = 1;
            Animation slideIn = AnimationUtils.LoadAnimation(Context, Resource.Animation.slide_fade_in_down);
            slideIn.AnimationStart += (sender, e) =>
            {
                SetClickables(true);
            };
            slideIn.AnimationEnd += (sender, e) =>
            {
            };
            // Keeps the animation's end state on screen after it finishes.
            slideIn.FillAfter = true;
            StartAnimation(slideIn);
        }

        public void SlideOut()
        {
            Animation slideOut = AnimationUtils.LoadAnimation(Context, Resource.Animation.slide_fade_out_down);
            slideOut.AnimationEnd += (sender, e) =>
            {
                SetClickables(false);
                Visibility = ViewStates.Gone;
            };
            slideOut.FillAfter = true;
            StartAnimation(slideOut);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // While clickable the panel consumes every touch, so views behind it get none; once
            // disabled, touches pass through.
            if (Clickable)
            {
                return true;
            }
            return false;
        }

        public void SetClickables(bool isClickable)
        {
            Clickable = isClickable;

            // The null checks cover the Photo case, where no layout with these controls is
            // inflated.
            if (PermissionButton != null) PermissionButton.Clickable = isClickable;
            if (SkipTextView != null) SkipTextView.Clickable = isClickable;
        }
    }
}
