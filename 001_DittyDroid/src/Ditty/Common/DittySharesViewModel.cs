/*
 * Loads the users who shared a ditty, in pages of 50 fetched from the social service and kept
 * newest first. Each page is walked back in time from a millisecond cursor. CreateSharesList and
 * LoadMoreShares append pages. RefreshSharedList instead reconciles the first page with the
 * current list, adding or removing users. Every change to UsersList except Reset goes through the
 * UI dispatcher. Loading state is reported to listeners through the two Action callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ditty.DAL;
using Ditty.SAL.Social;
using Ditty.Utils.Time;
using Ditty.ViewModel;
using JimBobBennett.MvvmLight.AppCompat;
using MoonlightGames.Net.Collections;

namespace Ditty.Common
{
    public class DittySharesViewModel : GenericViewModel
    {
        private ObservableCollectionRanged<UserModel> _usersList = new ObservableCollectionRanged<UserModel>();

        public ObservableCollectionRanged<UserModel> UsersList
        {
            get
            {
                return _usersList;
            }
            set
            {
                _usersList = value;
            }

        }

        /// <summary>
        /// Called with true when a fetched page is empty or null, and with false when it holds
        /// fewer than 50 users. A single load can invoke it more than once.
        /// </summary>
        public Action<bool> SharesLoadingComplete;
        /// <summary>
        /// Despite its name, it is called with true when the refreshed page has users and with
        /// false when it is empty or null.
        /// </summary>
        public Action<bool> HasLikedUsersCountZero;

        public UserProfileFeedViewModel UserProfileVM
        {
            get
            {
                return Locator.UserProfile;
            }
        }
        public string DittyId { get; set; }

        public DittySharesViewModel()
        {
            InitAsync();
        }

        private async void InitAsync()
        {
            if (string.IsNullOrEmpty(DittyId))
                return;

            await RefreshSharedList();
        }

        /// <summary>
        /// Fetches the newest page and appends it to whatever UsersList already holds.
        /// CreateWrapper relies on it for the first load.
        /// </summary>
        public async Task CreateSharesList()
        {
            var sharesList = await GetSharesList(TimeUtils.GetUTCNowInvariant());

            AddToMainList(sharesList);
        }

        public async Task RefreshSharedList()
        {

            var sharesList = await GetSharesList(TimeUtils.GetUTCNowInvariant());

            // This check runs only when a listener is attached. The list is reconciled either way.
            if (HasLikedUsersCountZero != null)
            {
                if (sharesList == null || sharesList.Count == 0)
                {
                    HasLikedUsersCountZero(false);
                }
                else
                {
                    HasLikedUsersCountZero(true);
                }
            }

            AddOrRemoveItems(sharesList);
        }



        /// <summary>
        /// timeQuery is turned into epoch milliseconds minus one before it is sent as the cursor.
        /// For example, a time of 1000 ms is queried as 999, so the item at the cursor itself is
        /// not fetched again.
        /// </summary>
        private async Task<List<UserModel>> GetSharesList(DateTime timeQuery)
        {
            var sharesUserList = await SocialService.Instance.GetSharesUsersList(DittyId, 50, timeQuery.DateTimeToMs() - 1);

            if (sharesUserList != null && sharesUserList.Count > 0)
            {
                foreach (var user in sharesUserList)
                {
                    if (SessionManager.Instance.IsLoggedIn)
                    {
                        // IsShared is filled in from whether the logged-in account follows this
                        // user. Anonymous sessions get false.
                        user.IsShared = SocialService.IsFollowed(SessionManager.Instance.UserSession.AccountId, user.AccountId);
                    }
                    else
                    {
                        user.IsShared = false;
                    }
                }

                // A page shorter than 50 means the service has no more entries, so listeners are
                // told loading can stop.
                if (sharesUserList == null || sharesUserList.Count < 50)
                {
                    SharesLoadingComplete?.Invoke(false);
                }

            }
            else
            {
                SharesLoadingComplete?.Invoke(true);
            }

            return sharesUserList;
        }

        public async Task LoadMoreShares()
        {
            var lastTime = TimeUtils.GetUTCNowInvariant();

            if (UsersList != null && UsersList.Count > 0)
            {
                // The cursor is the CreateTime of the last, oldest user shown, so the next page
                // continues after it. With an empty list, it starts from now.
                lastTime = UsersList[UsersList.Count - 1].CreateTime;
            }

            List<UserModel> users = null;

            users = await GetSharesList(lastTime);

            if (users == null || users.Count <= 0)
            {
                SharesLoadingComplete?.Invoke(true);
            }
            else if (users.Count < 50)
            {
                AddToMainList(users);
                SharesLoadingComplete?.Invoke(false);
            }
            else
            {
                AddToMainList(users);
                SharesLoadingComplete?.Invoke(false);
            }

        }

        /// <summary>
        /// Null or empty pages are ignored. Appending is posted to the UI thread because UsersList
        /// is an observable collection.
        /// </summary>
        private void AddToMainList(List<UserModel> newItems)
        {
            if (newItems == null || newItems.Count == 0 || UsersList == null)
                return;

            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                UsersList.AddRange(newItems);
            });
        }

        /// <summary>
        /// Reconciles by count only. If both lists have the same count, nothing changes, even when
        /// the users differ.
        /// </summary>
        private void AddOrRemoveItems(List<UserModel> newItems)
        {

            if (newItems == null || UsersList == null)
                return;

            // A larger refresh replaces the whole list on the UI thread. For example, 3 shown
            // users and 4 fetched leave exactly those 4.
            if (newItems.Count > UsersList.Count)
            {
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    UsersList.Clear();
                    foreach (UserModel user in newItems)
                    {
                        UsersList.Add(user);
                    }
                });
            }
            else if (newItems.Count < UsersList.Count)
            {
                List<string> listOfUsers = new List<string>();

                foreach (var user in newItems)
                {
                    listOfUsers.Add(user.AccountId);
                }

                // The removals are computed here, before the UI callback runs. For example, shown
                // A, B, C and fetched A, C removes B.
                var filtered = UsersList.Where(i => !listOfUsers.Contains(i.AccountId)).ToList();

                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    foreach (UserModel user in filtered)
                    {
                        UsersList.Remove(user);
                    }
                });
            }
        }

        /// <summary>
        /// The list is cleared directly, not through the UI dispatcher, so this should be called on
        /// the UI thread.
        /// </summary>
        public void Reset()
        {
            UsersList.Clear();
        }

        #region Wrapper Implementation
        /// <summary>
        /// Default is always init on creation
        /// </summary>
        public async override void CreateWrapper()
        {
            base.CreateWrapper();
            // Runs after the base setup and appends the first page to the list.
            await CreateSharesList();
        }

        public override void EnterWrapper()
        {
            base.EnterWrapper();
        }

        public override void ResumeWrapper()
        {
            base.ResumeWrapper();
        }

        public override void LeaveWrapper()
        {
            base.LeaveWrapper();
        }

        public override void DestroyWrapper()
        {
            base.DestroyWrapper();
        }
        #endregion
    }
}
