/*
 * Presents login buttons. Facebook and Twitter taps run commands on the shared
 * LogInButtonsViewModel, while the email button opens a full-width popup dialog offering sign-up
 * and sign-in. Initialize inflates the layout, turns off child and padding clipping, and wires
 * each button only if it was found. Each time the popup is shown, any dialog still showing is
 * dismissed and a new Dialog is built, so its sign-up and sign-in buttons are looked up and wired
 * afresh. Tapping either one closes the dialog and runs the matching view model command.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.ViewModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
    public class LogInButtonsView : LinearLayout
    {
        Dialog customAlertDialogPopup;
        DittyTextView buttonSignIn;
        DittyTextView buttonSignUp;
        DittyButton buttonFacebook;
        DittyButton buttonTwitter;
        DittyButton buttonEmail;

        public LogInButtonsView(Context context) : base(context) {Initialize();}
        public LogInButtonsView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public LogInButtonsView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        LogInButtonsViewModel ViewModelLoginButtonView
        {
            get { return App.Locator.LoginButtons; }
        }

        #region UI

        public DittyButton ButtonFacebook
        {
            get { return buttonFacebook ?? (buttonFacebook = FindViewById<DittyButton>(Resource.Id.ButtonFacebook)); }
        }
        public DittyButton ButtonTwitter
        {
            get { return buttonTwitter ?? (buttonTwitter = FindViewById<DittyButton>(Resource.Id.ButtonTwitter)); }
        }
        public DittyButton ButtonEmail
        {
            get { return buttonEmail ?? (buttonEmail = FindViewById<DittyButton>(Resource.Id.ButtonEmail)); }
        }
        #endregion

        void Initialize()
        {
            Inflate(Context, Resource.Layout.LogInButtonsView, this);
            // Clipping is disabled so children can draw beyond this layout's bounds and padding.
            SetClipChildren(false);
            SetClipToPadding(false);

            if (ButtonFacebook != null)
            {
                // SetCommand ties the button's Click event to the command, so the view model
                // decides what a tap does.
                ButtonFacebook.SetCommand("Click", ViewModelLoginButtonView.FacebookLoginCommand);
            }

            if (ButtonTwitter != null)
            {
                ButtonTwitter.SetCommand("Click", ViewModelLoginButtonView.TwitterLoginCommand);
            }

            if (ButtonEmail != null)
            {
                ButtonEmail.Click += ButtonEmail_Click;
            }
        }

        void ButtonEmail_Click(object sender, EventArgs e)
        {
            ShowCustomAlertScreen();
        }

        //custom alert for profile screen
        public void ShowCustomAlertScreen()
        {
            // Dismisses any dialog still on screen before its field is replaced by a new one.
            HideCustomAlertScreen();


            customAlertDialogPopup = new Dialog(Context);
            customAlertDialogPopup.RequestWindowFeature((int)WindowFeatures.NoTitle);
            // The transparent window background lets the popup layout's own shape show instead of
            // the default dialog frame.
            customAlertDialogPopup.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);

            customAlertDialogPopup.SetContentView(Resource.Layout.ProfileUpsellVideoCustomPopup);

            // The width spans the full screen in pixels; the height wraps the content.
            customAlertDialogPopup.Window.SetLayout(Resources.DisplayMetrics.WidthPixels, ViewGroup.LayoutParams.WrapContent);
            customAlertDialogPopup.SetCancelable(true);

            buttonSignUp = customAlertDialogPopup.FindViewById<DittyTextView>(Resource.Id.alert_signup_screen_button_signup);
            buttonSignIn = customAlertDialogPopup.FindViewById<DittyTextView>(Resource.Id.alert_signup_screen_button_login);

            RegisterSignUpButtonClick();
            RegisterSignInButtonClick();

            customAlertDialogPopup.Show();
        }

        public void HideCustomAlertScreen()
        {
            // The null check covers calls made before any popup was shown. A dismissed dialog
            // stays referenced but is skipped because IsShowing is false.
            if (customAlertDialogPopup != null && customAlertDialogPopup.IsShowing)
            {
                customAlertDialogPopup.Dismiss();
            }
        }

        void RegisterSignUpButtonClick()
        {
            if (buttonSignUp != null)
            {
                // Two Click handlers run on a tap: this one closes the popup, and the command
                // binding below runs SignUpCommand.
                buttonSignUp.Click += delegate
                {
                    HideCustomAlertScreen();
                };
                buttonSignUp.SetCommand("Click", ViewModelLoginButtonView.SignUpCommand);
            }
        }

        void RegisterSignInButtonClick()
        {
            if (buttonSignIn != null)
            {
                buttonSignIn.Click += delegate
                {
                    HideCustomAlertScreen();
                };
                buttonSignIn.SetCommand("Click", ViewModelLoginButtonView.SignInCommand);
            }
        }
    }
}
