/*
 * Runs the password reset screen, where the user types an email address and asks for a reset link.
 * The email field is two-way bound to the view model's EntryEmailText, and each edit re-checks the
 * text to turn the reset button pink and clickable or gray and not clickable. A click on reset
 * runs the view model's ResetButtonCommand and swaps the email form for a message layout. Every
 * view is found lazily through a cached property, so none can be read before SetContentView in
 * OnCreate. The soft keyboard is forced up on resume and hidden on pause.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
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
        Label = "@string/page_title_password_reset",
        Theme = "@style/AppTheme",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class PasswordResetActivity : DittyActivity
    {
        #region Constructors


        #endregion

        #region Properties

        /// <summary>
        /// Holds the Binding objects made in OnCreate, so they stay referenced for as long as the
        /// activity lives.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();

        public PasswordResetViewModel Vm => App.Locator.PasswordReset;

        Android.Support.V7.Widget.AppCompatImageButton _backButton;
        /// <summary>
        /// The first read calls FindViewById and caches the result. A null result, such as a read
        /// before SetContentView or a layout without this id, is not cached, so the next read
        /// searches again.
        /// </summary>
        public Android.Support.V7.Widget.AppCompatImageButton BackButton => _backButton ?? (_backButton = FindViewById<Android.Support.V7.Widget.AppCompatImageButton>(Resource.Id.button_back));

        EditText _textEntryEmailAddress;
        public EditText TextEntryEmailAddress => _textEntryEmailAddress ?? (_textEntryEmailAddress = FindViewById<EditText>(Resource.Id.text_entry_email_address));

        Button _buttonReset;
        public Button ButtonReset => _buttonReset ?? (_buttonReset = FindViewById<Button>(Resource.Id.button_reset));

        LinearLayout _linearEmailView;
        public LinearLayout LinearEmailView => _linearEmailView ?? (_linearEmailView = FindViewById<LinearLayout>(Resource.Id.layout_email_view));

        LinearLayout _linearMessageView;
        public LinearLayout LinearMessageView => _linearMessageView ?? (_linearMessageView = FindViewById<LinearLayout>(Resource.Id.layout_message_view));

        #endregion

        #region Methods

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Must run before the Register calls and the field setup below, because those read the
            // lazily found views, which would be null without an inflated layout.
            SetContentView(Resource.Layout.activity_password_reset);

            RegisterBackButtonClick();
            RegisterResetButtonClick();

            if (TextEntryEmailAddress != null)
            {
                TextEntryEmailAddress.TextChanged += (a, b) => { TextEntryTextChanged(); };
                // TwoWay mode sends typed text to Vm.EntryEmailText, and changes made to that
                // property in the view model show up in the field.
                bindings.Add(this.SetBinding(() => Vm.EntryEmailText, () => TextEntryEmailAddress.Text, BindingMode.TwoWay));
            }
        }

        /// <summary>
        /// Enables reset only for non-blank text that TextEntryChecker.IsEmail accepts. For
        /// example, "   " trims to empty and fails before IsEmail is called, so the button stays
        /// gray and can't be clicked.
        /// </summary>
        private void TextEntryTextChanged()
        {
            if (TextEntryEmailAddress != null && !string.IsNullOrEmpty(TextEntryEmailAddress.Text.Trim()) && TextEntryChecker.IsEmail(TextEntryEmailAddress.Text))
            {
                ButtonReset.SetBackgroundResource(Resource.Drawable.pink_button);
                ButtonReset.Clickable = true;
            }
            else
            {
                ButtonReset.SetBackgroundResource(Resource.Drawable.gray_button);
                ButtonReset.Clickable = false;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            ToggleKeyboard(true);
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Hides the keyboard when the screen leaves the foreground, so it does not stay over
            // the next screen.
            ToggleKeyboard(false);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Runs after base.OnBackPressed has started closing the activity, replacing the
            // default exit animation with a slide in from the right.
            OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_none);
        }

        private void RegisterBackButtonClick()
        {
            if (BackButton != null)
            {
                BackButton.Click += (sender, e) => { OnBackPressed(); };
            }
        }

        private void RegisterResetButtonClick()
        {
            if (ButtonReset != null)
            {
                ButtonReset.Click += (sender, e) => { HideEmailViewAndShowMessageView(); };
                // SetCommand hooks Vm.ResetButtonCommand to the same Click event, so a single
                // click both swaps the layouts and runs the command.
                ButtonReset.SetCommand("Click", Vm.ResetButtonCommand);
            }
        }

        /// <summary>
        /// Only the layouts change here; the message layout's content comes from the inflated
        /// layout.
        /// </summary>
        private void HideEmailViewAndShowMessageView()
        {
            LinearEmailView.Visibility = ViewStates.Gone;
            LinearMessageView.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Toggles the keyboard.
        /// https://developer.xamarin.com/recipes/android/other_ux/keyboard/control_the_keyboard/
        /// </summary>
        /// <param name="visible">If set to <c>true</c> visible.</param>
        private void ToggleKeyboard(bool visible)
        {
            var inputMethodManager = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Context.InputMethodService);
            // Showing uses a forced toggle of the soft input. Hiding needs a window token, so it
            // only happens when some view has focus; with no focus nothing is done.
            if (visible)
            {
                inputMethodManager.ToggleSoftInput(Android.Views.InputMethods.ShowFlags.Forced, Android.Views.InputMethods.HideSoftInputFlags.None);
            }
            else
            {
                if (CurrentFocus != null)
                {
                    inputMethodManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
                }
            }
        }


        #endregion
    }
}
