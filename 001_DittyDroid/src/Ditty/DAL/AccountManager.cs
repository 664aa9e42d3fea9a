/*
 * Holds the signed-in user's public and private profiles as a single shared instance and keeps
 * them in step with the Social database. Each profile loads lazily from a document whose id is
 * built from the current session's account id, so SessionManager must hold a session before
 * anything loads or saves. The setters write either a caller-supplied dictionary or the cached
 * profile back under that same id. They report the outcome as a bool instead of throwing.
 */
using System;
using System.Collections.Generic;

using CommonServiceLocator;

using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.SAL.Social;
using Ditty.ServiceAccessLayer;
using Ditty.Utils.Time;
using Ditty.ViewModel;

namespace Ditty.DAL
{
    public class AccountManager
    {
        private readonly PublicProfile _publicProfile = new PublicProfile();
        private readonly PrivateProfile _privateProfile = new PrivateProfile();

        private static readonly AccountManager mInstance = new AccountManager();

        public static AccountManager Instance => mInstance;

        public PublicProfile PublicProfile 
        {
            get
            {
                // An empty AccountId means the profile has not been loaded yet. The lookup is
                // retried on every read until a non-empty document initializes it, and is skipped
                // while the database is not ready.
                if (String.IsNullOrEmpty(_publicProfile.AccountId) && DataAccess.Instance.DbReady)
                {
                    var doc = DataAccess.Instance.CbManager.GetDocument(PublicProfileCouchbaseId, DatabaseType.Social);
                    if (doc != null && doc.Properties != null && doc.Properties.Keys.Count != 0)
                    {
                        _publicProfile.Initialize(doc);
                    }
                }
                return _publicProfile;
            } 
        }

        public PrivateProfile PrivateProfile 
        { 
            get
            {
                // Same lazy load as PublicProfile but without the DbReady check, so the document
                // lookup runs on every read while AccountId stays empty.
                if (String.IsNullOrEmpty(_privateProfile.AccountId))
                {
                    var doc = DataAccess.Instance.CbManager.GetDocument(PrivateProfileCouchbaseId, DatabaseType.Social);
                    if (doc != null && doc.Properties != null && doc.Properties.Keys.Count != 0)
                    {
                        _privateProfile.Initialize(doc);
                    }
                }
                return _privateProfile;
            }
        }


        private string PrivateProfileCouchbaseId
        {
            get
            {
                // With account id abc this yields privateProfile_abc. Without a session it is
                // empty, so a load or save then uses an empty id.
                if (SessionManager.Instance.UserSession != null)
                {
                    return string.Format("{0}_{1}", "privateProfile", SessionManager.Instance.UserSession.AccountId);
                }
                return String.Empty;
            }
        }

        private string PublicProfileCouchbaseId
        {
            get
            {
                // Same pattern as the private id: account abc gives publicProfile_abc.
                if (SessionManager.Instance.UserSession != null)
                {
                    return string.Format("{0}_{1}", "publicProfile", SessionManager.Instance.UserSession.AccountId);
                }
                return String.Empty;
            }
        }


        public void ClearProfiles()
        {
            // Going through the properties rather than the fields means a profile that is not
            // loaded yet gets a load attempt before Initialize(null) is applied.
            PrivateProfile.Initialize(null);
            PublicProfile.Initialize(null);
        }

        public bool SetPrivateProfile(Dictionary<string, object> dictionary)
        {
            try
            {
                DataAccess.Instance.CbManager.UpdateDocument(PrivateProfileCouchbaseId, dictionary, DatabaseType.Social);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        public bool UpdateProfiles()
        {
            // The public save's result is discarded; only the private save decides the return
            // value.
            SetPublicProfile();
            return SetPrivateProfile();
        }

        public bool SetPrivateProfile()
        {
            try
            {
                // A profile without an AccountId was never loaded, so nothing is written and false
                // is returned.
                if (PrivateProfile == null || string.IsNullOrEmpty(PrivateProfile.AccountId))
                {
                    return false;
                }

                DataAccess.Instance.CbManager.UpdateDocument(PrivateProfileCouchbaseId, PrivateProfile.ToDictionary(), DatabaseType.Social);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool SetPublicProfile(Dictionary<string, object> dictionary)
        {
            try
            {
                DataAccess.Instance.CbManager.UpdateDocument(PublicProfileCouchbaseId, dictionary, DatabaseType.Social);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool SetPublicProfile()
        {
            try
            {
                if (PublicProfile == null || string.IsNullOrEmpty(PublicProfile.AccountId))
                {
                    return false;
                }

                DataAccess.Instance.CbManager.UpdateDocument(PublicProfileCouchbaseId, PublicProfile.ToDictionary(), DatabaseType.Social);
                // After the document write, the cached user item for this account takes the same
                // name and photo. An exception in this step still returns false, even though the
                // document was already saved.
                var userItem = DittyDataDictionary.GetUserItem(PublicProfile.AccountId);
                userItem.Username = PublicProfile.UserName;
                userItem.DisplayName = PublicProfile.DisplayName;
                userItem.ProfileImageUrl = PublicProfile.Photo;
            }
            catch(Exception)
            {
                return false;
            }
            return true;
        }

        public bool DeactivateAccount(string accountID)
        {
            if (string.IsNullOrWhiteSpace(accountID))
            {
                return false;
            }

            if (!DataAccess.Instance.SocialDbReady)
            {
                return false;
            }

            // The deactivation record is stamped with the current UTC time in milliseconds and
            // stored under its own id.
            var doc = new DeactivateDoc(accountID, ParserHelpers.DateTimeToMs(TimeUtils.GetUTCNowInvariant()));
            try
            {
                DataAccess.Instance.CbManager.UpdateDocument(doc.id, doc.ToDictionary(), DatabaseType.Social);

                return true;
            }
            catch (Exception e)
            {
                // Unlike the profile setters, failures here are sent to the crash log before false
                // is returned.
                Locator.CrashLogService.Report(e);
            }

            return false;   
        }
    }
}
