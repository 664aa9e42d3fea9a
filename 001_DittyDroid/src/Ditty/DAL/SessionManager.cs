/*
 * Keeps the current user's session as a single shared instance, mirrored in a local document named
 * userSession. Sign-in builds the session, persists it, starts the social database and notifies
 * listeners. Sign-out closes that database, removes the document, clears AccountManager's profiles
 * and notifies listeners. AccountManager builds its profile document ids from this session, so the
 * session must be set before profiles can load.
 */
using System;
using System.Collections.Generic;

using CommonServiceLocator;

using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.ServiceAccessLayer;
using Ditty.ViewModel;

namespace Ditty.DAL
{
    public class SessionManager
    {
        private static readonly SessionManager mInstance = new SessionManager();

        private UserSession _userSession;

        /// <summary>
        /// These are plain Action fields invoked with a null check, so having no subscriber is
        /// fine. Assigning one with = replaces earlier subscribers.
        /// </summary>
        public Action UserSignedOut;

        public Action UserSignedIn;

        private FindFriendsViewModel FindFriendsVM =>
            ServiceLocator.Current.GetInstance<FindFriendsViewModel>();

        public UserSession UserSession
        {
            get
            {
                if (_userSession == null)
                {
                    // A missing database or a document without an account returns null without
                    // caching anything, so later reads retry the load.
                    if (!DataAccess.Instance.DbReady)
                    {
                        return null;
                    }
                    var doc = DataAccess.Instance.CbManager.GetLocalDoc("userSession");
                    if (doc == null || !doc.ContainsKey("account"))
                    {
                        return null;
                    }
                    _userSession = new UserSession(doc);
                }
                return _userSession;
            }
            private set
            {
                _userSession = value;
            }
        }

        public bool IsLoggedIn
        {
            get
            {
                // Having no session at all counts as signed out.
                if(UserSession == null)
                {
                    return false;
                }
                return UserSession.IsLoggedIn;
            }
        }

        public static SessionManager Instance => mInstance;

        /// <summary>
        ///     creates the user session, stores it locally and starts the social database
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="sessionId"></param>
        /// <param name="accountType"></param>
        public void CreateUserSession(string accountId, string sessionId, LoginType accountType)
        {
            var sessionDict = new Dictionary<string, object>
            {
                {"account", accountId},
                {"sessionId", sessionId},
                {"isLoggedIn", true},
                { "loginType", accountType}
            };
            // The in-memory session is set first because InitSocialDatabase below reads
            // UserSession for the account and session ids.
            UserSession = new UserSession(sessionDict);
            DataAccess.Instance.CbManager.CreateLocalDoc("userSession", sessionDict);
            
            var dfvm = ServiceLocator.Current.GetInstance<DittyFeedViewModel>();

            // The sync-idle handler is attached only when none is set, so repeated sign-ins do not
            // add it twice.
            if (dfvm != null && DataAccess.Instance.socialSyncIdleEvent == null)
            {
                DataAccess.Instance.socialSyncIdleEvent += dfvm.SocialSyncComplete;
            }
            InitSocialDatabase();
            DataAccess.Instance.Refresh();
            UserSignedIn?.Invoke();

            // Added to default for users login into an existing account
            switch (accountType)
            {
                case LoginType.Email:
                    FindFriendsVM.SelectedFriends = FriendsType.Contacts;
                    break;
                case LoginType.Facebook:
                    FindFriendsVM.SelectedFriends = FriendsType.Facebook;
                    break;
                case LoginType.Twitter:
                    FindFriendsVM.SelectedFriends = FriendsType.Twitter;
                    break;
                // Any other login type falls back to contacts, the same as email.
                default:
                    FindFriendsVM.SelectedFriends = FriendsType.Contacts;
                    break;
            }

            Locator.LoginSignUpViewService.HideFullScreenSignUpUpsell();

            Locator.PushRegistrationService.RegisterFCM();
        }

        public void InitSocialDatabase()
        {
            // Without a session there are no credentials, so the database is not started.
            if (UserSession == null)
            {
                return;
            }
            DataAccess.Instance.InitSocialDatabase(UserSession.AccountId, UserSession.SessionId, Config.Instance.SocialDatabaseUrl);
        }

        private void ClearUserSession()
        {
            try
            {
                // The document is removed before the field is cleared. If removal throws, the
                // exception is swallowed and the in-memory session stays set.
                DataAccess.Instance.CbManager.RemoveLocalDocument("userSession");
                UserSession = null;
            }
            catch (Exception)
            {

            }
        }

        public void ClearSession()
        {
            // The social database is closed first, before the session it was opened with is
            // discarded.
            DataAccess.Instance.CloseSocialDatabase();
            ClearUserSession();
            AccountManager.Instance.ClearProfiles();
            UserSignedOut?.Invoke();
        }

        public void FirstLaunchClearSession()
        {
            // Same as ClearSession but leaves the social database untouched.
            ClearUserSession();
            AccountManager.Instance.ClearProfiles();
            UserSignedOut?.Invoke();
        }

        public void Init()
        {
            try
            {
                if (DataAccess.Instance.CbManager.DocExist("userSession", true))
                {
                    var doc = DataAccess.Instance.CbManager.GetLocalDoc("userSession");
                    if (doc != null)
                    {
                        // Unlike the UserSession getter, this does not check for an account key.
                        // Any exception leaves the field unset, so the getter retries later.
                        _userSession = new UserSession(doc);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
