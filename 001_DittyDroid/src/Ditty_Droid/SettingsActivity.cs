/*
 * Runs the settings screen. OnCreate inflates the layout, sets up the toolbar with an up arrow,
 * fills three labels from string resources, wires two item buttons to view model commands, and
 * binds the user name one way from the view model to a text view. The view model's wrapper calls
 * follow the activity lifecycle: CreateWrapper once in OnCreate, EnterWrapper on every resume
 * after the name is refreshed, and LeaveWrapper on every pause. Both the back key and the
 * toolbar's Home item run the view model's back command, which replaces the default back handling.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using CommonServiceLocator;
using Ditty.DAL;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
    /// <summary>
    /// Settings: the signed-in user's name, account settings, find friends; back returns to the profile page.
    /// </summary>
    [Activity(
        Label = "@string/page_title_settings",
        Theme = "@style/AppTheme",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsActivity : DittyActivity
    {
        /// <summary>
        /// Resolved through the service locator on every access rather than stored in a field.
        /// </summary>
        SettingsViewModel ViewModelSettings => ServiceLocator.Current.GetInstance<SettingsViewModel>();

        /// <summary>
        /// Holding the Binding objects keeps them alive for the activity's lifetime, and lets
        /// OnDestroy detach each one.
        /// </summary>
        readonly List<Binding> bindings = new List<Binding>();

        #region UI controls

        DittyTextView userNameTextView;
        /// <summary>
        /// The ?? caches the view on its first lookup. A null result is not kept, so the lookup is
        /// repeated next time. These properties must be read after SetContentView.
        /// </summary>
        public DittyTextView UserNameTextView => userNameTextView ?? (userNameTextView = FindViewById<DittyTextView>(Resource.Id.SettingsUserName));

        SettingsCategoryView categoryAccount;
        public SettingsCategoryView CategoryAccount => categoryAccount ?? (categoryAccount = FindViewById<SettingsCategoryView>(Resource.Id.SettingCategoryAccount));

        SettingsItemView settingAccountSettings;
        public SettingsItemView SettingAccountSettings => settingAccountSettings ?? (settingAccountSettings = FindViewById<SettingsItemView>(Resource.Id.SettingItemAccountSettings));

        SettingsItemView settingFindFriends;
        public SettingsItemView SettingFindFriends => settingFindFriends ?? (settingFindFriends = FindViewById<SettingsItemView>(Resource.Id.SettingItemFindFriends));

        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStatusBarColor(Resource.Color.main_default);
            // This must come before any of the view properties above are read, since they search
            // this layout.
            SetContentView(Resource.Layout.activity_settings);

            SetSupportActionBar(ActivityToolbar);
            // SupportActionBar is only available after SetSupportActionBar. The up arrow enabled
            // here shows up in OnOptionsItemSelected as Android.Resource.Id.Home.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            // The layout may not provide a title view, so the font is applied only when one is
            // found.
            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, AndroidUtils.AppFontParamater.Regular);
            }

            CategoryAccount.CategoryTextView.Text = Resources.GetString(Resource.String.settings_category_account);
            SettingAccountSettings.CategoryTextView.Text = Resources.GetString(Resource.String.page_title_my_account);
            SettingFindFriends.CategoryTextView.Text = Resources.GetString(Resource.String.page_title_find_friends);

            // SetCommand attaches the view model command to the button's Click event.
            SettingAccountSettings.Button.SetCommand("Click", ViewModelSettings.AccountSettingsCommand);
            SettingFindFriends.Button.SetCommand("Click", ViewModelSettings.FindFollowFriendsCommand);

            // OneWay carries changes from TextUserName into the text view only. OnResume sets
            // TextUserName, and the view updates through this binding.
            bindings.Add(this.SetBinding(
                () => ViewModelSettings.TextUserName,
                () => UserNameTextView.Text,
                BindingMode.OneWay));

            ViewModelSettings.CreateWrapper();
        }

        protected override void OnResume()
        {
            base.OnResume();

            var userName = AccountManager.Instance.PublicProfile.UserName;
            // The name is re-read on every resume, so a change made while the activity was paused
            // appears when it returns. For example, a name of "abc" gives "@abc", while null or an
            // empty name gives an empty string, not a lone "@". The profile must be non-null here.
            ViewModelSettings.TextUserName = string.IsNullOrEmpty(userName) ? string.Empty : "@" + userName;
            ViewModelSettings.EnterWrapper();
        }

        protected override void OnPause()
        {
            base.OnPause();

            // This pairs with EnterWrapper in OnResume, so each resume has a matching leave.
            ViewModelSettings.LeaveWrapper();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            foreach (var binding in bindings)
            {
                binding.Detach();
            }
            // Clearing after detaching leaves no detached bindings referenced from the list.
            bindings.Clear();
        }

        public override void OnBackPressed()
        {
            // base.OnBackPressed is not called, so the activity does not finish by itself.
            // Navigation is left entirely to the command.
            ViewModelSettings.BackButtonCommand.Execute(null);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home is the up arrow. Returning true marks the item as handled; any other item goes
            // to the base class.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
