/*
 * Lists the device's contacts with app users marked, once contacts permission is granted. When
 * permission already exists, OnActivityCreated starts a background thread that waits 2 seconds on
 * its own looper and then asks the view model for mobile contacts. MatchContacts refines the list,
 * and MyPhoneContactsResult moves to the UI thread to show it or the empty message. Without
 * permission, the connect button requests it and passes CreateHandler as the callback. Follow-all
 * acts only on dittyContacts, the leading part of the list, and the view model can reset it
 * through PhoneContactsUndoChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using GalaSoft.MvvmLight.Helpers;
using Xamarin.Auth;
using Android.App;
using Android.Content;
using Refractored.Controls;
using Com.Leanplum;
using System.Threading;
using Android.Gms.Ads;
using GalaSoft.MvvmLight;
using Android.Provider;


namespace Ditty_Droid
{
	public class PhoneContactsFragment : Android.Support.V4.App.Fragment
	{
		List<UserModel> friendsList;
		/// <summary>
		/// The first N entries of friendsList, where N is the number of entries with IsDittyUser
		/// set; this is right only if the matched list puts app users first.
		/// </summary>
		List<UserModel> dittyContacts;
		FindFriendsListAdapter friendsAdapter;
		/// <summary>
		/// True after follow-all has run; it picks the next action and the header label.
		/// </summary>
		bool hasFollowedAll;

		#region View References

		LinearLayout _layoutContent;
		DittyTextView _textviewEmptyCoverMessage;
		DittyButton _buttonConnectMyContacts;
		ListView _friendsListView;
		FetchingDittyLoadingView loadingView;
		#endregion

		#region Properties property

		FindFriendsViewModel ViewModelFindFriends
		{
			get { return App.Locator.FindFriends; }
		}

		View RootView
		{
			get;
			set;
		}

		private FriendListHeader HeaderView {
			get;
			set;
		}

		LinearLayout LayoutContent
		{
			get
			{
				return _layoutContent ?? (_layoutContent = RootView.FindViewById<LinearLayout>(Resource.Id.layout_content));
			}
		}

		DittyTextView EmptyCoverDisplayMessage
		{
			get
			{
				return _textviewEmptyCoverMessage ?? (_textviewEmptyCoverMessage = RootView.FindViewById<DittyTextView>(Resource.Id.textview_emptyCoverMessage));
			}
		}

		ListView FriendsListView
		{
			get
			{
				return _friendsListView ?? (_friendsListView = RootView.FindViewById<ListView>(Resource.Id.listView1));
			}
		}

		DittyButton ButtonConnectMyContacts
		{
			get
			{
				return _buttonConnectMyContacts ?? (_buttonConnectMyContacts = RootView.FindViewById<DittyButton>(Resource.Id.buttonConnectContacts));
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
			RootView = inflater.Inflate(Resource.Layout.PhoneConstactsFragment, container, false);
			// Drops cached views from any earlier inflation so the lazy getters search the new
			// RootView.
			_layoutContent = null; _textviewEmptyCoverMessage = null; _friendsListView = null; _buttonConnectMyContacts = null; loadingView = null;
			return RootView;
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);

			ButtonConnectMyContacts.Click += ButtonConnectMyContacts_Click;

			// instantiate the header
			HeaderView = new FriendListHeader(Activity);

			HeaderView.FollowUnfollowButton.Click += FollowUnFollowAllText_Click;

			ViewModelFindFriends.PhoneContactsUndoChanged = ClearUndoAllButton;

			// Only an Authorized result starts the fetch; any other state leaves the connect
			// button for the user.
			if (Locator.PermissionsService.HasContactsPermission () == Ditty.Common.Enums.UserPermission.Authorized)
			{
				LayoutContent.Visibility = ViewStates.Gone;

                // Sets the subtitle early; ToggleDittyLoadingView sets it again together with the
                // main text.
                LoadingView.SetSubtitle (Resources.GetString (Resource.String.follow_contacts_scanning));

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
            // The loading view is shown here, so every route into the fetch, including the
            // permission-granted callback, displays it.
            ToggleDittyLoadingView(true);
            Thread thread = new Thread(GetContactsFromDevice);
            thread.Start();
		}

        void GetContactsFromDevice() {
			// Gives the worker thread a looper so the Handler can post a 2000 ms delayed call;
			// Quit inside that call ends Loop and the thread.
			Looper.Prepare();
			var handler = new Handler();
			handler.PostDelayed(() => {
				ViewModelFindFriends.GetMobileContacts(MyPhoneContactsResultAction);		
				Looper.MyLooper().Quit();
			},2000);
			Looper.Loop();
		}

		/// <summary>
		/// Sends raw contacts through MatchContacts, whose output arrives at MyPhoneContactsResult.
		/// </summary>
		void MyPhoneContactsResultAction(List<UserModel> list) {
			App.Locator.FindFriends.MatchContacts(list, MyPhoneContactsResult);
		}
			
		void MyPhoneContactsResult(List<UserModel> list)
		{
			friendsList = list;
			// For example, 10 contacts with 3 app users give a count of 3, and GetRange(0, 3)
			// takes the first three entries.
			int dittyContactsCount = friendsList.Count(q => q.IsDittyUser == true);
			dittyContacts = list.GetRange(0, dittyContactsCount);
            try
            {
                // With no Activity, the fragment is detached and nothing is shown.
                if (Activity != null) {
					Activity.RunOnUiThread(() => {
						if (friendsList != null && friendsList.Count > 0) {
							LayoutContent.Visibility = ViewStates.Gone;
							FriendsListView.Visibility = ViewStates.Visible;
							// The header counts app users only, so 3 app users among 10 contacts
							// reads "3 " plus phone_friends.
							if (dittyContactsCount == 1) {
								HeaderView.DittyFriendsListText.Text = $"{dittyContactsCount} {Resources.GetString(Resource.String.phone_friend)}";
							} else {
								HeaderView.DittyFriendsListText.Text = $"{dittyContactsCount} {Resources.GetString(Resource.String.phone_friends)}";
							}

							friendsAdapter = new FindFriendsListAdapter(Activity, friendsList);
							FriendsListView.Adapter = friendsAdapter;

							// set the header after we create the adapter so that it wont be part of the Adapter
							FriendsListView.AddHeaderView(HeaderView);
						} else {
							LayoutContent.Visibility = ViewStates.Visible;
							ButtonConnectMyContacts.Visibility = ViewStates.Gone;
							FriendsListView.Visibility = ViewStates.Gone;
							EmptyCoverDisplayMessage.Text = Resources.GetString(Resource.String.follow_list_empty_phone);
						}
                        ToggleDittyLoadingView(false);
					});
                }
			}
			catch (Exception e)
			{
                System.Console.WriteLine("Exception in MyPhoneContactsResult : " + e.Message);
			}
		}

		void ButtonConnectMyContacts_Click(object sender, EventArgs e)
		{
			// Without permission, the request receives CreateHandler as its first argument so the
			// fetch can start after the request; this click then returns without fetching.
			if (Locator.PermissionsService.HasContactsPermission () != Ditty.Common.Enums.UserPermission.Authorized) {
				Locator.PermissionsService.RequestContactsPermission (CreateHandler, null);
				return;
			} 

			CreateHandler();
		}

		public void FollowUnFollowAllText_Click(object sender, EventArgs e) 
		{
			// Only the app-user slice is passed, so contacts who are not app users are never
			// followed by this button.
			ViewModelFindFriends.FollowUnfollowAll(ref dittyContacts, !hasFollowedAll);
			HeaderView.FollowUnfollowButton.Text = Activity.Resources.GetString(!hasFollowedAll ? Resource.String.button_undo_all : Resource.String.button_follow_all);
			hasFollowedAll = !hasFollowedAll;
		}
			
		public void ClearUndoAllButton() {
			hasFollowedAll = false;
			HeaderView.FollowUnfollowButton.Text = Activity.Resources.GetString(Resource.String.button_follow_all);
		}

        private void ToggleDittyLoadingView(bool visible) 
		{
			// Sets both texts on every call, because the loading view may show at either the start
			// or the end of a fetch.
			LoadingView.SetMainText(Resources.GetString(Resource.String.follow_contacts_fetching));
			LoadingView.SetSubtitle(Resources.GetString(Resource.String.follow_contacts_scanning));
			LoadingView.Visibility = visible ? ViewStates.Visible : ViewStates.Invisible;
		}
	}
}
