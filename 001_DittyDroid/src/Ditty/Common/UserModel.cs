/*
 * Carries one user's account and profile data, plus relationship flags, as a search item. It gives
 * two identities: GetUniqueId returns AccountId and GetComparisonId returns UserName. Two models
 * with the same AccountId but different UserName values therefore match by one identity and differ
 * by the other.
 */
using System;
namespace Ditty.Common
{
    public class UserModel : ISearchItem
    {
        public string AccountId
        {
            get;
            set;
        }
        public string DisplayName
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string ProfilePicture
        {
            get;
            set;
        }

        public string Email
        {
            get;
            set;
        }

        public string MobileNumber
        {
            get;
            set;
        }

        public bool IsFollow
        {
            get;
            set;
        }

        public bool IsBlocked { get; set; }

        public bool IsDittyUser { get; set; }

        //For shared and liked users
        public bool IsLiked
        {
            get;
            set;
        }

        public bool IsShared
        {
            get;
            set;
        }

        public DateTime CreateTime
        {
            get;
            set;
        }

        public UserModel()
        {

        }

        /// <summary>
        /// Leaves AccountId unset, so GetUniqueId returns null until it is assigned. Every flag
        /// stays false and CreateTime stays DateTime.MinValue.
        /// </summary>
        public UserModel(string mobileNumber, string email, string displayName, string userName, string profilePicture)
        {
            MobileNumber = mobileNumber;
            Email = email;
            DisplayName = displayName;
            UserName = userName;
            ProfilePicture = profilePicture;
        }

        public string GetUniqueId()
        {
            return AccountId;
        }

        public string GetComparisonId()
        {
            return UserName;
        }
    }
}
