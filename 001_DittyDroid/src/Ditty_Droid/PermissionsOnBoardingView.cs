/*
 * Shows the permission upsell overlay for a given permission type on top of the current activity.
 * SetPermissionType records the type here and on the shared view model, then calls Show. Show
 * replaces any current overlay with a new one, turns on a translucent status bar and slides the
 * overlay in. Hide slides it out, clears that flag and drops the reference. Calls that set the
 * ensure-permission title and message are accepted but ignored.
 */
using Android.Support.Design.Widget;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Ditty.Common.Enums;
using JimBobBennett.MvvmLight.AppCompat;
using Android.App;
using Android.OS;
using Android.Animation;
using Android.Graphics;
using GalaSoft.MvvmLight.Command;

namespace Ditty_Droid
{
    public class PermissionsOnBoardingView : Ditty.Common.IPermissionsOnBoardingView
    {
        private Ditty.ViewModel.PermissionsOnBoardingViewModel _viewModelPermissionsOnBoarding
        {
            get { return App.Locator.PermissionsOnBoarding; }
        }

        private OnboardingPermissionsUpsellView permissionAccessUpsellView;
        private OnboardingPermissionsUpsellView PermissionAccessUpsellView
        {
            get { return permissionAccessUpsellView; }
            set { permissionAccessUpsellView = value; }
        }

        /// <summary>
        /// Set only through SetPermissionType and passed to each new overlay.
        /// </summary>
        private DittyPermissionType _currentPermissionType;

        private Dialog currentView;
        private Dialog CurrentView
        {
            get { return currentView; }
            set { currentView = value; }
        }


        public PermissionsOnBoardingView()
        {
        }

        public DittyPermissionType GetPermissionType()
        {
            return _currentPermissionType;
        }

        public void SetPermissionType(DittyPermissionType permissionType)
        {
            _currentPermissionType = permissionType;
            _viewModelPermissionsOnBoarding.CurrentPermissionType = permissionType;

            Show();
        }

        public void Show()
        {
            // An existing overlay is slid out before its reference is replaced by the new one.
            if (PermissionAccessUpsellView != null)
            {
                PermissionAccessUpsellView.SlideOut();
            }

            var viewParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);

            // The overlay is built for the current activity, which the next line must be able to
            // cast to DittyActivity; Hide needs the same cast.
            PermissionAccessUpsellView = new OnboardingPermissionsUpsellView(AppCompatActivityBase.CurrentActivity, _currentPermissionType);

            ((DittyActivity)AppCompatActivityBase.CurrentActivity).Window.AddFlags (WindowManagerFlags.TranslucentStatus);

            // Added at full width and height on top of the activity's existing content.
            AppCompatActivityBase.CurrentActivity.AddContentView(PermissionAccessUpsellView, viewParams);
            PermissionAccessUpsellView.SlideIn();
        }

        public void Hide()
        {
            // Does nothing when no overlay is showing, so calling Hide again has no effect.
            if (PermissionAccessUpsellView != null)
            {
                PermissionAccessUpsellView.SlideOut();

                ((DittyActivity)AppCompatActivityBase.CurrentActivity).Window.ClearFlags (WindowManagerFlags.TranslucentStatus);

                // Clearing the reference makes the next Show skip its slide-out step.
                PermissionAccessUpsellView = null;
            }
        }

		public void SetEnsurePermissionTitle (string title)
		{
			// No need to do anything due to no DittyPermissionType.Overlay
		}

		public string GetEnsurePermissionTitle ()
		{
			// Always null, since this view keeps no ensure-permission title.
			return null;
		}

		public void SetEnsurePermissionMessage (string message)
		{
			// No need to do anything due to no DittyPermissionType.Overlay
		}

		public string GetEnsurePermissionMessage ()
		{
			return null;
		}
	}
}
