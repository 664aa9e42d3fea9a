/*
 * Content-filter settings screen in which a switch mirrors and edits the view model's
 * HideInappropriateContent flag. OnCreate opens the view model's wrapper and OnBackPressed leaves
 * it. The toolbar back button also routes through OnBackPressed, so both exits pair the two calls.
 */
using Android.App;
using Android.OS;
using Android.Views;

using Ditty.ViewModel;
using Ditty.Common;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Content.PM;

namespace Ditty_Droid
{
    [Activity(Label = "@string/page_title_content_filter", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsAccountContentFilterActivity : DittyActivity
    {
        ContentFilterViewModel ViewModelContentFilter { get { return App.Locator.FilterContent; } }

        AppCompatImageButton backButton;
        /// <summary>
        /// These lookups resolve only after SetContentView.
        /// </summary>
        AppCompatImageButton BackButton { get { return backButton ?? (backButton = FindViewById<AppCompatImageButton>(Resource.Id.toolbarBackButton)); } }

        Switch contentFilterSwitch;
        Switch ContentFilterSwitch { get { return contentFilterSwitch ?? (contentFilterSwitch = FindViewById<Switch>(Resource.Id.contentFilterSwitch)); } }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStatusBarColor(Resource.Color.appThemeColor);
            // The layout must be set before RegisterBackButtonClick and the switch lookups, which
            // search it.
            SetContentView(Resource.Layout.view_settings_account_content_filter);

            RegisterBackButtonClick();

            ViewModelContentFilter.CreateWrapper();

            // The font is applied only when a toolbar title view is found.
            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, "Regular");
            }

            // The initial state is set before subscribing, so loading it does not write back to
            // the view model.
            ContentFilterSwitch.Checked = ViewModelContentFilter.HideInappropriateContent;
            ContentFilterSwitch.CheckedChange += HandleValueChanged;
        }


        void HandleValueChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            ViewModelContentFilter.HideInappropriateContent = e.IsChecked;
        }

        public override void OnBackPressed()
        {         
            // Base handling runs first; then the wrapper is left, and the reverse animation
            // replaces the default transition.
            base.OnBackPressed();
            ViewModelContentFilter.LeaveWrapper();
            this.OverridePendingTransition(Resource.Animation.animation_enter_reverse, Resource.Animation.animation_leave_reverse);       
        }

        void RegisterBackButtonClick()
        {
            if(BackButton != null)
            {
                BackButton.Click += (sender, e) => { OnBackPressed(); };
            }
        }
    }
}
