/*
 * Shows the user's Facebook friends as a followable list, or a connect prompt when no Facebook
 * access token is stored. OnActivityCreated wires the click handlers and, when a token exists,
 * starts a background thread that waits 2 seconds on its own looper and then asks the find-friends
 * view model for friends. The raw list goes through MatchFacebookAccounts and reaches
 * FacebookFriendsResult, which moves to the UI thread to fill the list or show the empty message.
 * The header's follow-all button flips hasFollowedAll, and the view model can reset it through
 * FacebookUndoChanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Refractored.Controls;
using Xamarin.Facebook;
using Android.Graphics;
using System.Threading;
using Android.Gms.Ads;
using GalaSoft.MvvmLight;


namespace Ditty_Droid
{
	public class FacebookFriendsFragment : Android.Support.V4.App.Fragment
	{
		FindFriendsListAdapter friendsAdapter;
		List<UserModel> friendsList;
		/// <summary>
		/// True after the header button has followed everyone; it decides whether the next click
		/// follows or undoes, and the button label tracks it.
		/// </summary>
		bool hasFollowedAll;

		#region View References
			
		LinearLayout _layoutContent;
		DittyTextView _textviewEmptyCoverMessage;
		DittyButton _buttonFacebook;
		DittyButton _inviteFacebookFriends;
		ListView _friendsListView;

		FetchingDittyLoadingView loadingView;
		FetchingDittyLoadingView LoadingView
		{
			get
			{
				// Lazy lookup that needs RootView from OnCreateView, so it must not be read before
				// the view is inflated.
				return loadingView ?? (loadingView = RootView.FindViewById<FetchingDittyLoadingView>(Resource.Id.fetchingDittysLoadingView));
			}
		}
		#endregion
		#region Properties

		private FindFriendsViewModel ViewModelFindFriends
		{
			get { return App.Locator.FindFriends; }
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

		private DittyButton ButtonFacebook
		{
			get
			{
				return _buttonFacebook ?? (_buttonFacebook = RootView.FindViewById<DittyButton>(Resource.Id.button_facebookConnect));
			}
		}

		private ListView FriendsListView
		{
			get
			{
				return _friendsListView ?? (_friendsListView = RootView.FindViewById<ListView>(Resource.Id.listView1));
			}
		}

		private DittyButton InviteFacebookFriends
		{
			get
			{
				return _inviteFacebookFriends ?? (_inviteFacebookFriends = RootView.FindViewById<DittyButton>(Resource.Id.button_inviteFacebookFriends));
			}
		}
			
		#endregion


		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			RootView = inflater.Inflate(Resource.Layout.FacebookFriendsFragment, container, false);
			// Clears every cached view so the lazy properties search the newly inflated RootView
			// instead of returning views from an earlier one.
			loadingView = null; _layoutContent = null; _textviewEmptyCoverMessage = null; _buttonFacebook = null; _friendsListView = null; _inviteFacebookFriends = null;
			return RootView;
		}
			
		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);	

            // The loading view is shown before the token is checked; the no-token branch below
            // hides it again.
            ToggleDittyLoadingView(true);

            ButtonFacebook.Click += ButtonFacebook_Click;

			// instantiate the header
			HeaderView = new FriendListHeader(Activity);
			HeaderView.FollowUnfollowButton.Click += FollowUnFollowAllText_Click;

			// The view model calls this delegate to reset the follow-all button, and assigning it
			// replaces any handler set by an earlier instance.
			ViewModelFindFriends.FacebookUndoChanged = ClearUndoAllButton;

			InviteFacebookFriends.Click += InviteFacebookFriends_Click;
			if (Xamarin.Facebook.AccessToken.CurrentAccessToken != null)
			{
				LayoutContent.Visibility = ViewStates.Gone;
                InviteFacebookFriends.Visibility = ViewStates.Visible;
				CreateHandler();
			}
			else
			{
				FriendsListView.Visibility = ViewStates.Gone;
				InviteFacebookFriends.Visibility = ViewStates.Gone;
                ToggleDittyLoadingView(false);
			}
		}

		void CreateHandler()
		{
            // The fetch runs off the UI thread; results come back to the UI only through
            // FacebookFriendsResult.
            Thread thread = new Thread(GetContactsFromFacebook);
            thread.Start();
		}

        void GetContactsFromFacebook ()
        {
            // Prepare gives this thread a message queue so a Handler can be created; Loop then
            // blocks until the delayed callback quits the looper after about 2000 ms, which lets
            // the thread finish.
            Looper.Prepare();
            var handler = new Handler();
            handler.PostDelayed(() => {
                ViewModelFindFriends.GetFacebook_Friends(AccessToken.CurrentAccessToken.Token, FacebookResultsAction);
                Looper.MyLooper().Quit();
            },2000);
            Looper.Loop();
        }

		/// <summary>
		/// Chains the raw friend list into account matching, whose result is delivered to
		/// FacebookFriendsResult.
		/// </summary>
		void FacebookResultsAction(List<UserModel> list) {
			App.Locator.FindFriends.MatchFacebookAccounts(list, FacebookFriendsResult);
		}

        void FacebookFriendsResult(List<UserModel> list)
        {
			// Stored before the UI-thread hop because the lambda and the follow-all handler both
			// read this field.
			friendsList = list;
            try
            {
                // A detached fragment has no Activity, so the result is dropped and the loading
                // view is left as it is.
                if (Activity != null)
                {
                    Activity.RunOnUiThread(() =>
                    {
						if (friendsList != null && friendsList.Count > 0) {
							LayoutContent.Visibility = ViewStates.Gone;
							FriendsListView.Visibility = ViewStates.Visible;
							// Picks the singular or plural string: a count of 1 gives "1 " plus
							// facebook_friend, and a count of 4 gives "4 " plus facebook_friends.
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
							ButtonFacebook.Visibility = ViewStates.Gone;
							FriendsListView.Visibility = ViewStates.Gone;
							EmptyCoverDisplayMessage.Text = Resources.GetString(Resource.String.follow_list_empty_facebook);
						}
                        ToggleDittyLoadingView(false);
                    });
                }
            }
            catch (Exception e)
            {
                // Only catches errors raised before the UI work is posted; exceptions inside the
                // RunOnUiThread lambda are thrown on the UI thread, not here.
                System.Console.WriteLine("Exception in FacebookFriendsResult : " + e.Message);
            }

        }

		void ButtonFacebook_Click(object sender, EventArgs e)
		{
			// Passes the same callback, so a manual connect ends in the same match-and-display
			// path as the automatic fetch.
			ViewModelFindFriends.ConnectAndGetFacebook_Friends(FacebookResultsAction);
		}

		void FollowUnFollowAllText_Click(object sender, EventArgs e) {
			// The first click passes true and relabels the button "undo all"; the next click
			// passes false and restores "follow all".
			ViewModelFindFriends.FollowUnfollowAll(ref friendsList, !hasFollowedAll);
			HeaderView.FollowUnfollowButton.Text = Activity.Resources.GetString(!hasFollowedAll ? Resource.String.button_undo_all : Resource.String.button_follow_all);
			hasFollowedAll = !hasFollowedAll;
		}
			
		public void ClearUndoAllButton() {
			// Returns the header to its initial follow-all state without calling the view model.
			hasFollowedAll = false;
			HeaderView.FollowUnfollowButton.Text = Activity.Resources.GetString(Resource.String.button_follow_all);
		}

		public void InviteFacebookFriends_Click(object sender, EventArgs e)
		{            
			ViewModelFindFriends.FacebookInviteCommand.Execute (null);
		}

		private void ToggleDittyLoadingView(bool visible)
		{            
			LoadingView.SetMainText (Resources.GetString(Resource.String.follow_facebook_fetching));
            // Invisible hides the view but keeps its layout space, unlike Gone.
            LoadingView.Visibility = visible ? ViewStates.Visible : ViewStates.Invisible;
		}
	}
}
