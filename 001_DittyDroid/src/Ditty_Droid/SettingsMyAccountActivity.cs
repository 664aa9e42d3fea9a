/*
 * Shows the My Account settings screen. The category and item views are looked up on first use,
 * the blocked-users and content-filter items run commands on the shared AccountSettingsViewModel,
 * and logout is tied to that view model's LogOutCommand through MvvmLight's SetCommand. Once the
 * window is attached, the toolbar title is replaced with the signed-in user's display name.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Ditty;
using Ditty.Common;
using Ditty.DAL;
using GalaSoft.MvvmLight.Helpers;
using Newtonsoft.Json;

namespace Ditty_Droid
{
    [Activity(
        Label = "@string/page_title_my_account",
        Theme = "@style/AppTheme",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsMyAccountActivity : DittyActivity
    {
        /// <summary>
        /// Resolves through App.Locator, the same instance that the click handlers below reach
        /// through App.Locator.AccountSettings.
        /// </summary>
        public AccountSettingsViewModel ViewModelAccountSettings => App.Locator.AccountSettings;

        #region UI controls

        SettingsCategoryView categoryMyAccount;
        /// <summary>
        /// Cached on first access, and resolvable only after SetContentView.
        /// </summary>
        public SettingsCategoryView CategoryMyAccountAccount => categoryMyAccount ?? (categoryMyAccount = FindViewById<SettingsCategoryView>(Resource.Id.SettingCategoryMyAccountAccount));

        SettingsCategoryView categoryAccountActions;
        public SettingsCategoryView CategoryAccountActions => categoryAccountActions ?? (categoryAccountActions = FindViewById<SettingsCategoryView>(Resource.Id.SettingCategoryMyAccountTitle));

        SettingsItemView settingBlockedUsers;
        public SettingsItemView SettingBlockedUsers => settingBlockedUsers ?? (settingBlockedUsers = FindViewById<SettingsItemView>(Resource.Id.SettingItemBlockedUsers));

        SettingsItemView settingContentFilter;
        public SettingsItemView SettingContentFilter => settingContentFilter ?? (settingContentFilter = FindViewById<SettingsItemView>(Resource.Id.SettingItemContentFilter));

        SettingsItemView settingLogout;
        public SettingsItemView SettingLogout => settingLogout ?? (settingLogout = FindViewById<SettingsItemView>(Resource.Id.SettingItemLogout));

        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStatusBarColor(Resource.Color.main_default);
            SetContentView(Resource.Layout.SettingsView);

            SetSupportActionBar(ActivityToolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            // All three item buttons are wired inside this check, so when no toolbar title view
            // exists none of them respond to clicks.
            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, AndroidUtils.AppFontParamater.Regular);

                // Blocked users
                SettingBlockedUsers.Button.Click += BlockedUsersClicked;
                // Content filter
                SettingContentFilter.Button.Click += ContentFilterClicked;
                // Log out
                SettingLogout.Button.Click += delegate
                {
                };
                // SetCommand runs LogOutCommand whenever the logout button raises its Click event.
                SettingLogout.Button.SetCommand("Click", ViewModelAccountSettings.LogOutCommand);
            }
        }

        void BlockedUsersClicked(object sender, EventArgs e)
        {
            // The commands take no parameter, so null is passed.
            App.Locator.AccountSettings.BlockedUsersCommand.Execute(null);
        }

        void ContentFilterClicked(object sender, EventArgs e)
        {

            App.Locator.AccountSettings.ContentFilterCommand.Execute(null);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Plays the same slide transition as the profile editing screen when leaving.
            this.OverridePendingTransition(Resource.Animation.slide_out_left, Resource.Animation.slide_in_right);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Check if it is the close button
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            if (ToolbarTitleTextView != null)
            {
                // Runs after OnCreate, so the display name replaces the toolbar title set from the
                // activity label.
                ToolbarTitleTextView.Text = AccountManager.Instance.PublicProfile.DisplayName;
            }
        }
    }
}
