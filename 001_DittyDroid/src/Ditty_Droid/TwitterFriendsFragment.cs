/*
 * Shows Twitter friends matched to app accounts, or a connect prompt when no Twitter account is
 * saved in the Xamarin.Auth account store. OnActivityCreated looks up the first stored Twitter
 * account and, if found, starts a background thread that waits 2 seconds on its own looper before
 * asking the view model for friends. Results pass through MatchTwitterAccounts into
 * TwitterFriendsResult, which moves to the UI thread to fill the list or show the empty message.
 * The loading view is hidden as soon as the fetch thread starts, and the result handler never
 * changes it. The follow-all header and its reset through TwitterUndoTextChanged work as in the
 * other friend screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ditty.Common;
using Android.App;
using Android.Content;
using Android.Views;
using GalaSoft.MvvmLight.Helpers;
using Android.Widget;
using Android.Util;
using Newtonsoft.Json;
using Android.OS;
using System.Net.Http.Headers;
using GalaSoft.MvvmLight.Messaging;
using Refractored.Controls;
using Xamarin.Auth;
using Android.Graphics;
using System.Threading;
using Android.Gms.Ads;


namespace Ditty_Droid
{
	public class TwitterFriendsFragment : Android.Support.V4.App.Fragment
	{
		FindFriendsListAdapter friendsAdapter;
		List<UserModel> friendsList;
		bool hasFollowedAll;

		#region View References
			
		LinearLayout _layoutContent;
		DittyTextView _textviewEmptyCoverMessage;
		DittyButton _buttonTwitter;
		ListView _friendsListView;
		FetchingDittyLoadingView loadingView;

		#endregion
		#region Properties

		private FindFriendsViewModel ViewModelFindFriends
		{
			get { return App.Locator.FindFriends; }
		}

		/// <summary>
		/// The first saved Twitter account, or null when none exists; the background fetch reads it
		/// when the delayed callback runs.
		/// </summary>
		private Account TwitterAccount
		{
			get;
			set;
		}

		private View RootView
		{
			get;
			set;
		}

		private FriendListHeader HeaderView
		{
			get;
			set;
		}
      
		private LinearLayout LayoutContent
		{
			get
			{
				return _layoutContent ?? (_layoutContent = RootView.FindViewById<LinearLayout>(Resource.Id.layout_content));
			}
		}

		private DittyTextView EmptyCoverDisplayMessage
		{
			get
			{
				return _textviewEmptyCoverMessage ?? (_textviewEmptyCoverMessage = RootView.FindViewById<DittyTextView>(Resource.Id.textview_emptyCoverMessage));
			}
		}

		private DittyButton ButtonTwitter
		{
			get
			{
				return _buttonTwitter ?? (_buttonTwitter = RootView.FindViewById<DittyButton>(Resource.Id.button_twitterConnect));
			}
		}

		private ListView FriendsListView
		{
			get
			{
				return _friendsListView ?? (_friendsListView = RootView.FindViewById<ListView>(Resource.Id.listView1));
			}
		}

		FetchingDittyLoadingView LoadingView
		{
			get
			{
				return loadingView ?? (loadingView = RootView.FindViewById<FetchingDittyLoadingView>(Resource.Id.fetchingDittysLoadingView));
			}
		}
			
		#endregion

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			RootView = inflater.Inflate(Resource.Layout.TwitterFriendsFragment, container, false);
			// Resets cached views so lookups target the freshly inflated layout.
			_layoutContent = null; _textviewEmptyCoverMessage = null; _buttonTwitter = null; _friendsListView = null; loadingView = null;
			return RootView;
		}


		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);

            ToggleDittyLoadingView(true);

			ButtonTwitter.Click += ButtonTwitter_Click;

			// instantiate the header
			HeaderView = new FriendListHeader(Activity);
			HeaderView.FollowUnfollowButton.Click += FollowUnFollowAllText_Click;

			ViewModelFindFriends.TwitterUndoTextChanged = ClearUndoAllButton;

			// FirstOrDefault yields null when no account is stored, and if several accounts exist
			// only the first one is used.
			TwitterAccount = AccountStore.Create(Activity).FindAccountsForService("Twitter").FirstOrDefault();
			if (TwitterAccount != null)
			{
				LayoutContent.Visibility = ViewStates.Gone;
				CreateHandler();
			}
			else
			{
				FriendsListView.Visibility = ViewStates.Gone;
                ToggleDittyLoadingView(false);
			}
		}

		void CreateHandler()
		{
			Thread thread = new Thread(GetContactsFromTwitter);
			thread.Start();

            // Runs right after the thread starts, so the loading view is hidden during the
            // 2-second delay and the fetch.
            ToggleDittyLoadingView(false);
		}

		// do all the calls to twitter here
		void GetContactsFromTwitter ()
		{
			// The looper lets a Handler delay the call by 2000 ms on this worker thread; Quit then
			// ends Loop so the thread can finish.
			Looper.Prepare();
			var handler = new Handler();
			handler.PostDelayed(() => {
				ViewModelFindFriends.GetTwitter_Friends(TwitterAccount, TwitterFriendsResultAction);
				Looper.MyLooper().Quit();
			},2000);
			Looper.Loop();
		}

		void ButtonTwitter_Click(object sender, EventArgs e)
		{
            // The connect flow passes the same result callback, so it ends in matching and display
            // like the stored-account path.
            ViewModelFindFriends.ConnectAndGetTwitter_Friends(TwitterFriendsResultAction);
		}

		/// <summary>
		/// Forwards the raw Twitter list to account matching, with TwitterFriendsResult as the
		/// final callback.
		/// </summary>
		void TwitterFriendsResultAction(List<UserModel> list) {
			App.Locator.FindFriends.MatchTwitterAccounts(list, TwitterFriendsResult);
		}

		void TwitterFriendsResult (List<UserModel> list)
		{
			// Kept in a field because both the UI lambda and follow-all read it later.
			friendsList = list;

            try
            {
				if (Activity != null) {
					Activity.RunOnUiThread(() => {
						if (friendsList != null && friendsList.Count > 0) {
							LayoutContent.Visibility = ViewStates.Gone;
							FriendsListView.Visibility = ViewStates.Visible;

							// The header reuses the facebook_friend and facebook_friends strings:
							// a count of 1 gives the singular form, and any other count gives the
							// plural.
							if (friendsList.Count == 1) {
								HeaderView.DittyFriendsListText.Text = $"{friendsList.Count} {Resources.GetString(Resource.String.facebook_friend)}";
							} else {
								HeaderView.DittyFriendsListText.Text = $"{friendsList.Count} {Resources.GetString(Resource.String.facebook_friends)}";
							}

							friendsAdapter = new FindFriendsListAdapter(Activity, friendsList);
							FriendsListView.Adapter = friendsAdapter;

							// set the header after we create the adapter so that it wont be part of the Adapter
							FriendsListView.AddHeaderView(HeaderView);
						} else {
							LayoutContent.Visibility = ViewStates.Visible;
							ButtonTwitter.Visibility = ViewStates.Gone;
							FriendsListView.Visibility = ViewStates.Gone;
							EmptyCoverDisplayMessage.Text = Resources.GetString(Resource.String.follow_list_empty_twitter);
						}
					});
				}
			} catch (Exception e)
			{
				System.Console.WriteLine("Exception in twitterFriendsResult : " + e.Message);
			}
		}

		public void FollowUnFollowAllText_Click(object sender, EventArgs e) {
			// Acts on the whole matched list; the first click passes true and sets the label to
			// "undo all".
			ViewModelFindFriends.FollowUnfollowAll(ref friendsList, !hasFollowedAll);
			HeaderView.FollowUnfollowButton.Text = Activity.Resources.GetString(!hasFollowedAll ? Resource.String.button_undo_all : Resource.String.button_follow_all);
			hasFollowedAll = !hasFollowedAll;
		}

		public void ClearUndoAllButton() {
			// Restores the initial follow-all state when the view model reports a change.
			hasFollowedAll = false;
			HeaderView.FollowUnfollowButton.Text = Activity.Resources.GetString(Resource.String.button_follow_all);
		}

		private void ToggleDittyLoadingView(bool visible) 
		{            
			// The main text reuses the follow_facebook_fetching string.
			LoadingView.SetMainText(Resources.GetString(Resource.String.follow_facebook_fetching));
			LoadingView.Visibility = visible ? ViewStates.Visible : ViewStates.Invisible;
		}
	}
}
