/*
 * Starts three ways of finding friends: Facebook login, Twitter OAuth and phone contacts. Each
 * result list goes back through a delegate the caller supplies, and the FindFriends view model
 * from the app locator does the actual lookups. Facebook and Twitter turn the loading view on
 * first; here only their cancel, error and failed-login paths turn it off, and the success paths
 * leave that to the view model. Contacts keep the delegate in a field so the permission callback,
 * which takes no arguments, can still reach it.
 */
using System;
using Java.Lang;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Telephony;
using Ditty;
using Ditty.DAL;
using System.Net;
using System.Json;
using System.Collections.Generic;
using Ditty.Common;
using Xamarin.Auth;
using Android.Graphics;
using Android.Provider;
using System.Linq;
using Android.Views;
using Android.Widget;
using Ditty.Common.Enums;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Share.Widget;
using Xamarin.Facebook;
using Android.Util;
using GalaSoft.MvvmLight.Messaging;
using Java.IO;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using JimBobBennett.MvvmLight.AppCompat;
using Android.Support.V7.App;

namespace Ditty_Droid
{
    public class FindFriendsSocialAndContactsConnectionSerivce : IFindFriendsSocialAndContactsConnectionSerivce
    {
        /// <summary>
        /// Set by each call to ConnectWithContacts and read by GetPhoneContacts, so a later call
        /// replaces the delegate of an earlier one that is still waiting for permission.
        /// </summary>
        Action<List<UserModel>> action;

        public FindFriendsSocialAndContactsConnectionSerivce ()
        {
        }

        public FindFriendsViewModel ViewModelFindFriends {
            get { return App.Locator.FindFriends; }
        }

        public void ConnectWithFacebook (Action<List<UserModel>> friendsResult)
        {
            Locator.LoadingViewService.ToggleLoadingView (true);

            // The handlers are registered with FacebookLoginActivity's callback manager before
            // navigating to the login view, so that login's result reaches them.
            var callback = new FacebookCallbackService<LoginResult> {
                HandleSuccess = loginResult => {
                    // Both the friends query and the account link use the same access token string
                    // from the login result.
                    ViewModelFindFriends.GetFacebook_Friends (loginResult.AccessToken.Token, friendsResult);
                    ViewModelFindFriends.LinkFacebookAccount (loginResult.AccessToken.Token);
                },
                HandleCancel = () => {
                    System.Console.WriteLine ("Facebook: Canceled");
                    Locator.LoadingViewService.ToggleLoadingView (false);
                },
                HandleError = shareError => {
                    System.Console.WriteLine ("Facebook: Error: {0}", shareError);
                    Locator.LoadingViewService.ToggleLoadingView (false);
                }
            };

            LoginManager.Instance.RegisterCallback (FacebookLoginActivity.CallbackManager, callback);

            Locator.NavigationService.NavigateTo ("FacebookLoginView", null, PageAnimationDirection.MoveUp, PageAnimationDirection.None);
        }

        public void ConnectWithTwitter (Action<List<UserModel>> friendsResult)
        {
            Locator.LoadingViewService.ToggleLoadingView(true);
            // OAuth 1 against Twitter's request, authorize and access token endpoints, using the
            // consumer key and secret from config; AllowCancel lets the user back out of the login
            // UI.
            var auth = new OAuth1Authenticator (
                Config.Instance.TwitterConsumerKey,
                Config.Instance.TwitterConsumerSecret,
                new Uri ("https://api.twitter.com/oauth/request_token"),
                new Uri ("https://api.twitter.com/oauth/authorize"),
                new Uri ("https://api.twitter.com/oauth/access_token"),
                new Uri ("https://splash.example/ditty-splash"),
                null)
            {
                AllowCancel = true
            };

            auth.Completed += (s, eventArgs) => {
                if (eventArgs.IsAuthenticated)
                {
                    var account = eventArgs.Account;
                    // The authenticated account is saved in the account store under the service
                    // name Twitter, with the current activity as context.
                    AccountStore.Create((AppCompatActivityBase.CurrentActivity as Context)).Save(account, "Twitter");
                    ViewModelFindFriends.GetTwitter_Friends(account, friendsResult);
                    ViewModelFindFriends.LinkTwitterAccount (eventArgs);
                }
                else
                {
                    Locator.LoadingViewService.ToggleLoadingView(false);
                }
            };
            // UI errors start enabled; the Error handler switches them off only when the message
            // reports a 401, and then cancels the login.
            auth.ShowUIErrors = true;
            auth.Error += (sender, e) => {
                if (e.Message.Contains ("(401) Authorization Required")) {
                    auth.ShowUIErrors = false;
                    auth.OnCancelled ();
                }

                System.Console.WriteLine(e.Exception);
            };

            (AppCompatActivityBase.CurrentActivity as Context).StartActivity(auth.GetUI(AppCompatActivityBase.CurrentActivity as Context));
        }

        public void ConnectWithContacts(Action<List<UserModel>> friendsResult, Action denied = null)
        {
            this.action = friendsResult;

            // Any state other than Authorized leads to a permission request, with GetPhoneContacts
            // as the callback to run once permission is granted.
            if (Locator.PermissionsService.HasContactsPermission () != UserPermission.Authorized) {
                Locator.PermissionsService.RequestContactsPermission (GetPhoneContacts, null);
            } else {
                GetPhoneContacts ();
            }
        }

        /// <summary>
        /// Public so it can be passed as the permission callback; it forwards whatever delegate
        /// ConnectWithContacts last stored in action.
        /// </summary>
        public void GetPhoneContacts()
        {
            ViewModelFindFriends.GetMobileContacts(this.action);
        }
    }
}
