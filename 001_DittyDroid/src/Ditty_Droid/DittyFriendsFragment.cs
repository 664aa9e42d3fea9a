/*
 * Shows a list of suggested users under a header whose button follows or unfollows all of them at
 * once. OnCreateView inflates the layout and clears the cached child views. OnActivityCreated then
 * shows the loading view, builds the header and asks the find-friends view model for suggested
 * users. The results come back through SuggestedResultsAction and UpdateFriends, which either bind
 * them to the list or show an empty-state message, and then hide the loading view. The header
 * button flips hasFollowedAll, and the view model's undo callback resets it through
 * ClearUndoAllButton.
 */
using System;
using AndroidViewGroup = Android.Views.ViewGroup;
using AndroidView = Android.Views.View;
using Android;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Android.Support.V4.App;

using Android.Views.InputMethods;

using Android.OS;
using Ditty.ViewModel;



using GalaSoft.MvvmLight.Helpers;
using Ditty.Common;
using JimBobBennett.MvvmLight.AppCompat;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Telephony;
using Android.Accounts;
using Android.Graphics;
using System.Collections.Generic;
using System.Diagnostics;

namespace Ditty_Droid
{
	public class DittyFriendsFragment : Android.Support.V4.App.Fragment
	{
		/// <summary>
		/// Holds the last non-empty list shown; it is passed by ref to FollowUnfollowAll, so the
		/// view model may replace it.
		/// </summary>
		private List<UserModel> friendsList;
		/// <summary>
		/// Starts false; each header click flips it, and ClearUndoAllButton sets it back to false.
		/// </summary>
		private bool hasFollowedAll;
		private ListView friendsListView;
		private RelativeLayout relativeContent;
		private FetchingDittyLoadingView loadingView;
		private DittyTextView textviewEmptyCoverMessage;

		private DittyFeedViewModel ViewModelDittyFeed
		{
			get
			{
				return App.Locator.DittyFeed;
			}
		}

		private FindFriendsViewModel ViewModelFindFriends
		{
			get
			{
				return App.Locator.FindFriends;
			}
		}

		FindFriendsListAdapter FriendsAdapter { get; set; }
		View RootView { get; set; }
        FriendListHeader HeaderView { get; set; }

        /// <summary>
        /// These getters look a view up once and cache it; they need RootView, so they only work
        /// after OnCreateView.
        /// </summary>
        ListView FriendsListView
		{
			get
			{
				return friendsListView ?? (friendsListView = RootView.FindViewById<ListView>(Resource.Id.lvFriendsList));
			}
		}

		RelativeLayout LayoutContent
		{
			get
			{
				return relativeContent ?? (relativeContent = RootView.FindViewById<RelativeLayout>(Resource.Id.layoutContent));
			}
		}

		FetchingDittyLoadingView LoadingView
		{
			get
			{
				return loadingView ?? (loadingView = RootView.FindViewById<FetchingDittyLoadingView>(Resource.Id.loadingView));
			}
		}

		DittyTextView EmptyCoverDisplayMessage
		{
			get
			{
				return textviewEmptyCoverMessage ?? (textviewEmptyCoverMessage = RootView.FindViewById<DittyTextView>(Resource.Id.textViewEmptyCoverMessage));
			}
		}

		public override AndroidView OnCreateView(Android.Views.LayoutInflater inflater, AndroidViewGroup container, Bundle savedInstanceState)
		{
			// attachToRoot is false because the fragment manager adds the returned view to the
			// container itself.
			RootView = inflater.Inflate(Resource.Layout.FriendsList, container, false);
			// Clears the cached views so the getters look them up again in the new RootView when
			// the view is recreated.
			friendsListView = null;
			relativeContent = null;
			loadingView = null;
			textviewEmptyCoverMessage = null;

			return RootView;
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			// Shown before the request starts; UpdateFriends hides it once results arrive.
			ToggleDittyLoadingView(true);

            HeaderView = new FriendListHeader(Activity);
            HeaderView.FollowUnfollowButton.Click += FollowUnFollowAllText_Click;
			ViewModelFindFriends.GetSuggestedUsers(SuggestedResultsAction);

			// The view model calls this delegate to reset the header button.
			ViewModelFindFriends.DittyUndoChanged = ClearUndoAllButton;
		}

		private void SuggestedResultsAction(List<UserModel> list)
		{
			UpdateFriends(list);
		}

		private void UpdateFriends(List<UserModel> list)
		{
			try
			{
				// When the fragment is detached, Activity is null and the results are dropped
				// without touching any view.
				if (Activity != null)
				{
					Activity.RunOnUiThread(() =>
					{
						// A null or empty list takes the else branch and shows the empty-cover
						// message in place of the list.
						if (list != null && list.Count > 0)
						{
							FriendsListView.Visibility = ViewStates.Visible;
							HeaderView.DittyFriendsListText.Text = Resources.GetString(Resource.String.featured_ditty_users);
							friendsList = list;
							FriendsAdapter = new FindFriendsListAdapter(Activity, friendsList);
							FriendsListView.Adapter = FriendsAdapter;
                            FriendsListView.AddHeaderView(HeaderView);
						}
						else
						{
							LayoutContent.Visibility = ViewStates.Visible;
							FriendsListView.Visibility = ViewStates.Gone;
							EmptyCoverDisplayMessage.Text = Resources.GetString(Resource.String.SuggestedEmptyCoverText);
						}


						ToggleDittyLoadingView(false);
					});
				}
			}
			catch (System.Exception ex)
			{
				Console.WriteLine("Exception in UpdateFriends : " + ex.Message);
			}
		}

        private void FollowUnFollowAllText_Click(object sender, System.EventArgs e)
		{
			// Passes the target state: with hasFollowedAll false this follows everyone, and the
			// button then reads "unfollow all".
			ViewModelFindFriends.FollowUnfollowAll(ref friendsList, !hasFollowedAll);
            // The label is chosen from the value before it is flipped, so it always names the next
            // action.
            HeaderView.FollowUnfollowButton.Text = Activity.Resources.GetString(!hasFollowedAll ? Resource.String.unfollow_all_featured : Resource.String.follow_all_featured);
			hasFollowedAll = !hasFollowedAll;
		}

		public void ClearUndoAllButton()
		{
			hasFollowedAll = false;
            HeaderView.FollowUnfollowButton.Text = Activity.Resources.GetString(Resource.String.follow_all_featured);
        }

		private void ToggleDittyLoadingView(bool visible)
		{
			LoadingView.SetMainText(Resources.GetString(Resource.String.DefaultLoadingTextView));
			// Invisible hides the view but keeps its space in the layout.
			LoadingView.Visibility = visible ? ViewStates.Visible : ViewStates.Invisible;
		}
	}
}
