/*
 * Runs the sign-in screen, with email and password fields two-way bound to SigninViewModel. Each
 * edit in either field re-checks both, and the sign-in button turns pink and clickable only when
 * both are non-blank and the email passes TextEntryChecker.IsEmail. A click on sign-in hides the
 * keyboard, waits 100 ms and then executes SignInButtonCommand, and the forgot-password text is
 * bound to ForgotPasswordCommand. The keyboard is shown on resume and hidden on pause, aimed at
 * the focused view or at the email field. Bindings are detached and the view model's wrapper is
 * left in OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

using SupportAppCompat = Android.Support.V7.App.AppCompatActivity;
using GalaSoft.MvvmLight.Helpers;

using Ditty.Utils;
using Ditty.Common;

namespace Ditty_Droid
{
    [Activity(
        Label = "@string/page_title_sign_in",
        Theme = "@style/AppTheme",
        WindowSoftInputMode = SoftInput.StateVisible,
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SigninActivity : DittyActivity
    {
        #region Constructors


        #endregion

        #region Properties

        /// <summary>
        /// Collects every binding made in OnCreate so that DetatchBindings can release them all in
        /// OnDestroy.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();

        public SigninViewModel ViewModelSignIn => App.Locator.Signin;

        TextView _forgotPasswordText;
        public TextView ForgotPasswordText => _forgotPasswordText ?? (_forgotPasswordText = FindViewById<TextView>(Resource.Id.text_forgot_password));

        Android.Support.V7.Widget.AppCompatImageButton _backButton;
        public Android.Support.V7.Widget.AppCompatImageButton BackButton => _backButton ?? (_backButton = FindViewById<Android.Support.V7.Widget.AppCompatImageButton>(Resource.Id.button_back));

        EditText _textEntryEmail;
        public EditText TextEntryEmail => _textEntryEmail ?? (_textEntryEmail = FindViewById<EditText>(Resource.Id.text_entry_email));

        EditText _textEntryPassword;
        public EditText TextEntryPassword => _textEntryPassword ?? (_textEntryPassword = FindViewById<EditText>(Resource.Id.text_entry_password));

        Button _buttonSignIn;
        public Button ButtonSignIn => _buttonSignIn ?? (_buttonSignIn = FindViewById<Button>(Resource.Id.button_sign_in));
        #endregion

        #region Methods

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The status bar colour is set before the layout is inflated, and the Register calls
            // need the layout to be in place.
            SetStatusBarColor(Resource.Color.colorDittyWhite);
            SetContentView(Resource.Layout.activity_sign_in);

            RegisterBackButtonClick();
            RegisterForgotPasswordClick();
            RegisterSignInButtonClick();

            if (TextEntryEmail != null)
            {
                TextEntryEmail.TextChanged += (a, b) => { TextEntryTextChanged(); };
                // Both fields call the same TextEntryTextChanged, so the button state always
                // reflects the two fields together.
                bindings.Add(this.SetBinding(() => ViewModelSignIn.EntryEmailText, () => TextEntryEmail.Text, BindingMode.TwoWay));
            }

            if (TextEntryPassword != null)
            {
                TextEntryPassword.TextChanged += (a, b) => { TextEntryTextChanged(); };
                bindings.Add(this.SetBinding(() => ViewModelSignIn.EntryPasswordText, () => TextEntryPassword.Text, BindingMode.TwoWay));
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            ShowKeyboard(true);
        }

        protected override void OnPause()
        {
            base.OnPause();
            ShowKeyboard(false);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_right);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Switches the window's soft input mode to hidden, overriding the StateVisible set in
            // the Activity attribute.
            Window.SetSoftInputMode(SoftInput.StateHidden);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Bindings are detached before the view model's wrapper is left.
            DetatchBindings();
            ViewModelSignIn.LeaveWrapper();
        }

        private void TextEntryTextChanged()
        {
            if (TextEntryEmail != null && !string.IsNullOrEmpty(TextEntryEmail.Text.Trim()) &&
                TextEntryPassword != null && !string.IsNullOrEmpty(TextEntryPassword.Text.Trim()) &&
                TextEntryChecker.IsEmail(TextEntryEmail.Text))
            {
                ButtonSignIn.SetBackgroundResource(Resource.Drawable.pink_button);
                ButtonSignIn.Clickable = true;
            }
            else
            {
                ButtonSignIn.SetBackgroundResource(Resource.Drawable.gray_button);
                ButtonSignIn.Clickable = false;
            }
        }

        /// <summary>
        /// If a view is in focus show the keyboard, if not show it on the email address entry view
        /// </summary>
        /// <param name="show"></param>
        /// <param name="delay"></param>
        private void ShowKeyboard(bool show, int delay = 0)
        {
            // Uses the email field unless some view has focus, in which case the focused view is
            // used; it is passed to the inherited ToggleKeyboard with the given delay.
            var viewToFocus = TextEntryEmail as View;
            if (CurrentFocus != null)
            {
                viewToFocus = CurrentFocus;
            }
            ToggleKeyboard(show, viewToFocus, delay);
        }

        private void RegisterBackButtonClick()
        {
            if (BackButton != null)
            {
                BackButton.Click += (sender, e) => { OnBackPressed(); };
            }
        }

        private void RegisterSignInButtonClick()
        {
            if (ButtonSignIn != null)
            {
                // The view is chosen once, when OnCreate registers the handler, not at click time.
                // If nothing has focus then, the email field is used for every later click.
                var focusedView = TextEntryEmail as View;
                if (CurrentFocus != null)
                {
                    focusedView = CurrentFocus;
                }

                ButtonSignIn.Click += async (a, b) => 
                {
                    // Fade out keyboard and wait 100ms for it to go off screen
                    ToggleKeyboard(false, focusedView);
                    // The await lets the keyboard leave the screen before the command runs.
                    await Task.Delay(100);
                    ViewModelSignIn.SignInButtonCommand.Execute(null);
                };
            }
        }

        private void RegisterForgotPasswordClick()
        {
            if (ForgotPasswordText != null)
            {
                // The text view has no Click handler of its own; the tap only runs
                // ForgotPasswordCommand.
                ForgotPasswordText.SetCommand("Click", ViewModelSignIn.ForgotPasswordCommand);
            }
        }

        /// <summary>
        /// Detaches each binding and then empties the list, so a second call finds nothing to
        /// detach.
        /// </summary>
        private void DetatchBindings()
        {
            foreach (var binding in bindings)
            {
                binding.Detach();
            }
            bindings.Clear();
        }

        #endregion
    }
}
