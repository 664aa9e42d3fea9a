using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DAL;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
    /// <summary>
    /// Signup activity.
    /// </summary>
    [Activity(Label = "@string/page_title_sign_up", Theme = "@style/AppTheme",
            ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SignupActivity : DittyActivity
    {
        /// <summary>
        /// Gets the view model sign up.
        /// </summary>
        /// <value>The view model sign up.</value>
        public SignupViewModel ViewModelSignUp
        {
            get
            {
                return App.Locator.Signup;
            }
        }

        /// <summary>
        /// The back button.
        /// </summary>
        private AppCompatImageButton _backButton;

        /// <summary>
        /// Gets the back button.
        /// </summary>
        /// <value>The back button.</value>
        public AppCompatImageButton BackButton
        {
            get { return _backButton ?? (_backButton = FindViewById<AppCompatImageButton>(Resource.Id.image_button_back)); ;}
        }

        /// <summary>
        /// The text entry email address.
        /// </summary>
        private EditText _textEntryEmailAddress;

        /// <summary>
        /// Gets the text entry email address.
        /// </summary>
        /// <value>The text entry email address.</value>
        public EditText TextEntryEmailAddress
        {
            get { return _textEntryEmailAddress ?? (_textEntryEmailAddress = FindViewById<EditText>(Resource.Id.editTextEmailAddress));; }
        }

        /// <summary>
        /// The text entry user name.
        /// </summary>
        private DittyEditText _textEntryUserName;

        /// <summary>
        /// Gets the text entry user name.
        /// </summary>
        /// <value>The text entry user name.</value>
        public DittyEditText TextEntryUserName
        {
            get { return _textEntryUserName ?? (_textEntryUserName = FindViewById<DittyEditText>(Resource.Id.edittext_userName)); }
        }

        /// <summary>
        /// The text entry password.
        /// </summary>
        private EditText _textEntryPassword;

        /// <summary>
        /// Gets the text entry password.
        /// </summary>
        /// <value>The text entry password.</value>
        public EditText TextEntryPassword
        {
            get { return _textEntryPassword ?? (_textEntryPassword = FindViewById<EditText>(Resource.Id.edittext_password)); }
        }

        /// <summary>
        /// The button next.
        /// </summary>
        private Button _buttonNext;

        /// <summary>
        /// Gets the button next.
        /// </summary>
        /// <value>The button next.</value>
        public Button ButtonNext
        {
            get { return _buttonNext ?? (_buttonNext = FindViewById<Button>(Resource.Id.button_next)); }
        }

        private AppCompatImageView _imageValidname;

        /// <summary>
        /// Gets the valid user name image.
        /// </summary>
        /// <value>The valid user name image.</value>
        public AppCompatImageView ImageValidUserName
        {
            get { return _imageValidname ?? (_imageValidname = FindViewById<AppCompatImageView>(Resource.Id.imageValidUsername)); }
        }

        private ProgressBar _loadingSpinner;

        /// <summary>
        /// Gets the loading spinner.
        /// </summary>
        /// <value>The loading spinner.</value>
        public ProgressBar LoadingSpinner
        {
            get { return _loadingSpinner ?? (_loadingSpinner = FindViewById<ProgressBar>(Resource.Id.progress_loading_spinner)); }
        }

        private ClaimUserNameStatus _userNameStatus;

        public ClaimUserNameStatus UserNameStatus
        {
            get { return _userNameStatus; }
            set { _userNameStatus = value; SetUsernameStatus(); }
        }

        /// <summary>
        /// The _can proceed.
        /// </summary>
        private bool _canProceed;

        public bool CanProceed
        {
            get { return _canProceed; }
            set { _canProceed = value; UpdateLetsGoButton(); }
        }

        /// <summary>
        /// Raises the create event.
        /// </summary>
        /// <param name="savedInstanceState">Saved instance state.</param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStatusBarColor(Resource.Color.accent_dark);
            SetContentView(Resource.Layout.layout_activity_sign_up);
            RegisterBackButtonClick();
            RegisterNextButtonClick();
            TextEntryUserName.MaxCharacters = 15;
            TextEntryUserName.SetRawInputType(InputTypes.ClassText | InputTypes.TextFlagNoSuggestions);

            // Setup bindings.
            bindings.Add(this.SetBinding(() => ViewModelSignUp.EntryEmailText, () => TextEntryEmailAddress.Text, BindingMode.TwoWay));
            bindings.Add(this.SetBinding(() => ViewModelSignUp.EntryUsernameText, () => TextEntryUserName.Text, BindingMode.TwoWay));
            bindings.Add(this.SetBinding(() => ViewModelSignUp.EntryPasswordText, () => TextEntryPassword.Text, BindingMode.TwoWay));
            bindings.Add(this.SetBinding(() => ViewModelSignUp.UserNameStatus, () => UserNameStatus, BindingMode.OneWay, ClaimUserNameStatus.Success, ClaimUserNameStatus.Success));
            bindings.Add(this.SetBinding(() => ViewModelSignUp.CanProceed, () => CanProceed, BindingMode.TwoWay));
        }

        /// <summary>
        /// Raises the resume event.
        /// </summary>
        protected override void OnResume()
        {
            // On resume check to see if we have a session, if so the user must have 
            // logged in, so we should navigate back to the previous page.
            if (SessionManager.Instance.IsLoggedIn)
            {
                Locator.NavigationService.GoBack(PageAnimationDirection.None, PageAnimationDirection.MoveRight);
            }

            base.OnResume();
            ShowKeyboard(true, 0);
        }

        /// <summary>
        /// Raises the pause event.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            ShowKeyboard(false, 0);
        }

        protected override void OnStop()
        {
            base.OnStop();
            Window.SetSoftInputMode(SoftInput.StateHidden);
        }

        /// <summary>
        /// Raises the destroy event.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            DetatchBindings();
            ViewModelSignUp.LeaveWrapper();
        }

        /// <summary>
        /// Raises the back pressed event.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(ActivityTransitionAnimations.AnimationTransitionNoneAppear, ActivityTransitionAnimations.AnimationSlideOutToBottom);
        }
				
        /// <summary>
        /// Shows the keyboard.
        /// </summary>
        /// <param name="show">If set to <c>true</c> show.</param>
        /// <param name="delay">Delay.</param>
        private void ShowKeyboard(bool show, int delay = 0)
        {
            View viewToHideShowKeyboard = TextEntryEmailAddress;

            if (CurrentFocus != null)
            {
                viewToHideShowKeyboard = CurrentFocus;
            }

            ToggleKeyboard(show, viewToHideShowKeyboard, delay);
        }

        /// <summary>
        /// Registers the back button click.
        /// </summary>
        private void RegisterBackButtonClick()
        {
            if (BackButton != null)
            {
                BackButton.Click += (sender, e) =>
                {
                    OnBackPressed();
                };
            }
        }

        /// <summary>
        /// Registers the next button click.
        /// </summary>
        private void RegisterNextButtonClick()
        {
            if (ButtonNext != null)
            {
                ButtonNext.Click += async (sender, e) =>
                    {
                        ShowKeyboard(false, 300);
                        await Task.Delay(100);
                        ViewModelSignUp.NextButtonCommand.Execute(null);
                    };
            }
        }

        private void UpdateLetsGoButton()
        {
            if (CanProceed)
            {
                ButtonNext.SetBackgroundResource(Resource.Drawable.signup_continue_button_selector);
                ButtonNext.Clickable = true;
                ViewCompat.SetElevation(ButtonNext, AndroidUtils.ConvertDpToPixels(2));
            }
            else
            {
                ButtonNext.SetBackgroundResource(Resource.Drawable.signup_continue_button_unselected);
                ButtonNext.Clickable = false;
                ViewCompat.SetElevation(ButtonNext, AndroidUtils.ConvertDpToPixels(0));
            }
        }

        private void SetUsernameStatus()
        {
            RunOnUiThread(() =>
            {
                // Set the username spinner.
                switch (UserNameStatus)
                {
                    case ClaimUserNameStatus.Checking:
                        ImageValidUserName.SetImageBitmap(null);
                        ImageValidUserName.Visibility = ViewStates.Gone;
                        LoadingSpinner.Visibility = ViewStates.Visible;
                        break;
                    case ClaimUserNameStatus.Taken:
                        ImageValidUserName.SetImageResource(Resource.Drawable.ic_name_holder_invalid);
                        ImageValidUserName.Visibility = ViewStates.Visible;
                        LoadingSpinner.Visibility = ViewStates.Gone;
                        break;
                    case ClaimUserNameStatus.Success:
                        ImageValidUserName.SetImageResource(Resource.Drawable.ic_name_holder_valid);
                        ImageValidUserName.Visibility = ViewStates.Visible;
                        LoadingSpinner.Visibility = ViewStates.Gone;
                        break;
                    case ClaimUserNameStatus.Unknown:
                        ImageValidUserName.SetImageResource(Resource.Drawable.ic_name_holder_invalid);
                        ImageValidUserName.Visibility = ViewStates.Gone;
                        LoadingSpinner.Visibility = ViewStates.Gone;
                        break;
                    case ClaimUserNameStatus.Error:
                        ImageValidUserName.SetImageResource(Resource.Drawable.ic_name_holder_invalid);
                        ImageValidUserName.Visibility = ViewStates.Visible;
                        LoadingSpinner.Visibility = ViewStates.Gone;
                        break;
                    default:
                        ImageValidUserName.SetImageResource(Resource.Drawable.ic_name_holder_invalid);
                        ImageValidUserName.Visibility = ViewStates.Visible;
                        LoadingSpinner.Visibility = ViewStates.Gone;
                        break;
                }
            });
        }

        /// <summary>
        /// The bindings.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();

        /// <summary>
        /// Detatchs the binding.
        /// </summary>
        private void DetatchBindings()
        {
            foreach (Binding b in bindings)
            {
                b.Detach();
            }
            bindings.Clear();
        }
    }
}
