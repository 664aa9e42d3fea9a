/*
 * Shows a four-page swipeable pager of friend lists under an icon-only tab strip, plus a popup
 * with three invite buttons. OnCreate inflates the layout, attaches the pager adapter and tab
 * strip, hooks up the invite button and binds SelectedFriends two ways to the view model. When the
 * user swipes, OnPageSelected restyles the tabs, writes the new FriendsType to the view model and
 * logs an analytics view. When the view model changes, the binding calls the SelectedFriends
 * setter, which moves the pager through SetSelectedTab. The page order 0 to 3 (Ditty, Twitter,
 * Facebook, Contacts) must match in FindFriendsPagerAdapter.GetItem, SetSelectedTab, SetIconsToTab
 * and OnPageSelected.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Ditty.Common;
using AndroidTextView = Android.Widget.TextView;
using AndroidFrameLayout = Android.Widget.FrameLayout;
using AndroidViewGroup = Android.Views.ViewGroup;
using GalaSoft.MvvmLight.Helpers;
using JimBobBennett.MvvmLight.AppCompat;
using AndroidView = Android.Views.View;
using Android.Support.Design.Widget;
using Ditty.Common.Enums;
using Android.Support.V4.View;
using Android.Views;
using Android.Support.V4.App;
using Java.Lang;
using System;
using Android.Widget;

namespace Ditty_Droid
{
	[Activity(Label = "@string/page_title_find_friends", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
	public class FindFriendsHomeActivity : DittyActivity, global::Android.Support.V4.View.ViewPager.IOnPageChangeListener
	{
		private FindFriendsPagerAdapter mPagerAdapter;
		/// <summary>
		/// Holds the current invite popup so HideCustomAlertScreen can dismiss it before a new one
		/// is built.
		/// </summary>
		private Dialog customAlertDialogPopup;
		private DittyTextView buttonFacebook;
		private DittyTextView buttonTextMessage;
		private DittyTextView buttonEmail;
		/// <summary>
		/// Read from the locator on every access rather than cached in the activity.
		/// </summary>
		public FindFriendsViewModel ViewModelFindFriends
		{
			get
			{
				return App.Locator.FindFriends;
			}
		}

		private ViewPager _pager;
		/// <summary>
		/// Looked up on first use; a null result is not kept, so the lookup is tried again on the
		/// next access.
		/// </summary>
		private ViewPager Pager
		{
			get
			{
				return _pager ?? (_pager = FindViewById<ViewPager>(Resource.Id.viewPager));
			}
		}

		private TabLayout _tabLayout;
		private TabLayout TabLayout
		{
			get
			{
				return _tabLayout ?? (_tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout));
			}
		}

		private CoordinatorLayout _coordinatorLayout;

		private CoordinatorLayout CoordinatorLayout
		{
			get
			{
				return _coordinatorLayout ?? (_coordinatorLayout = FindViewById<CoordinatorLayout>(Resource.Id.bottomSheetCoordinatorLayout));
			}
		}

		private FrameLayout _bottomSheetFrame;
		private FrameLayout BottomSheetFrame
		{
			get
			{
				// Searches inside CoordinatorLayout, so it throws if that view is missing from the
				// layout.
				return _bottomSheetFrame ?? (_bottomSheetFrame = CoordinatorLayout.FindViewById<FrameLayout>(Resource.Id.bottomSheetFrameLayout));
			}
		}

		private DittyTextView _buttonInvite;
		public DittyTextView ButtonInvite
		{
			get
			{
				return _buttonInvite ?? (_buttonInvite = FindViewById<DittyTextView>(Resource.Id.buttonInvite));
			}
		}
		private FriendsType _selectedFriends;
		public FriendsType SelectedFriends
		{
			get
			{
				return _selectedFriends;
			}
			// The binding calls this setter, so a view-model change moves the pager to the
			// matching page.
			set
			{
				_selectedFriends = value;
				SetSelectedTab();
			}
		}

		/// <summary>
		/// Kept in a field so the binding object stays referenced for the activity's lifetime.
		/// </summary>
		private readonly List<Binding> bindings = new List<Binding>();
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetStatusBarColor(Resource.Color.ditty_colorPrimaryDark);
			SetContentView(Resource.Layout.FindFriendsHome);
			SetSupportActionBar(ActivityToolbar);

			SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar?.SetDisplayShowHomeEnabled(true);

			if (ToolbarTitleTextView != null)
			{
				AndroidUtils.SetFont(ToolbarTitleTextView, FontTypes.Regular);
			}

			mPagerAdapter = new FindFriendsPagerAdapter(SupportFragmentManager);
			Pager.Adapter = mPagerAdapter;
			Pager.AddOnPageChangeListener(this);
			// There are four pages, so a limit of 3 on each side keeps every page's fragment alive
			// from any position.
			Pager.OffscreenPageLimit = 3;

			// Creates one tab per adapter page. SetIconsToTab must run after this, because
			// GetTabAt finds no tabs before it.
			TabLayout.SetupWithViewPager(Pager);
			SetIconsToTab();

			if (ButtonInvite != null)
			{
				ButtonInvite.Click += ButtonInvite_Click;
			}
			// Source is the view model's SelectedFriends and target is this activity's, kept in
			// step in both directions.
			bindings.Add(this.SetBinding(() => ViewModelFindFriends.SelectedFriends, () => SelectedFriends, BindingMode.TwoWay));
		}

		/// <summary>
		/// Maps each FriendsType to its page index without animation. Any other value leaves the
		/// pager where it is.
		/// </summary>
		void SetSelectedTab()
		{
			switch (SelectedFriends)
			{
				case FriendsType.Ditty:
					Pager.SetCurrentItem(0, false);
					break;
				case FriendsType.Twitter:
					Pager.SetCurrentItem(1, false);
					break;
				case FriendsType.Facebook:
					Pager.SetCurrentItem(2, false);
					break;
				case FriendsType.Contacts:
					Pager.SetCurrentItem(3, false);
					break;
				default:
					break;
			}
		}

		public void ButtonInvite_Click(object sender, EventArgs e)
		{
			ShowCustomAlertScreen();
		}

		/// <summary>
		/// Builds a fresh dialog on each call. Hiding any shown one first keeps at most one popup
		/// visible.
		/// </summary>
		public void ShowCustomAlertScreen()
		{
			HideCustomAlertScreen();

			customAlertDialogPopup = new Dialog(this);
			customAlertDialogPopup.RequestWindowFeature((int)WindowFeatures.NoTitle);
			customAlertDialogPopup.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);

			customAlertDialogPopup.SetContentView(Resource.Layout.InviteFriendsPopup);
			// Full screen width, height sized to the inflated content.
			customAlertDialogPopup.Window.SetLayout(Resources.DisplayMetrics.WidthPixels, WindowManagerLayoutParams.WrapContent);
			customAlertDialogPopup.SetCancelable(true);

			buttonFacebook = customAlertDialogPopup.FindViewById<DittyTextView>(Resource.Id.face);
			buttonTextMessage = customAlertDialogPopup.FindViewById<DittyTextView>(Resource.Id.message);
			buttonEmail = customAlertDialogPopup.FindViewById<DittyTextView>(Resource.Id.mail);
			customAlertDialogPopup.Show();

			// Runs after the dialog's views are found; each helper skips its button if the layout
			// lacks that id.
			FacebookButtonClick();
			EmailButtonClick();
			TextMessageButtonClick();
		}

		public void HideCustomAlertScreen()
		{
			if (customAlertDialogPopup != null && customAlertDialogPopup.IsShowing)
			{
				customAlertDialogPopup.Dismiss();
			}
		}

		/// <summary>
		/// Gives the button two click actions, one to close the popup and one bound command.
		/// Because the dialog is new each time, handlers do not pile up on old views.
		/// </summary>
		private void FacebookButtonClick()
		{
			if (buttonFacebook != null)
			{
				buttonFacebook.Click += ((sender, e) =>
				{
					HideCustomAlertScreen();
				});
				buttonFacebook.SetCommand("Click", ViewModelFindFriends.FacebookInviteCommand);
			}
		}
		private void EmailButtonClick()
		{
			if (buttonEmail != null)
			{
				buttonEmail.Click += ((sender, e) =>
				{
					HideCustomAlertScreen();
				});
				buttonEmail.SetCommand("Click", ViewModelFindFriends.EmailInviteCommand);
			}
		}

		private void TextMessageButtonClick()
		{
			if (buttonTextMessage != null)
			{
				buttonTextMessage.Click += ((sender, e) =>
				{
					HideCustomAlertScreen();
				});
				buttonTextMessage.SetCommand("Click", ViewModelFindFriends.TextMessageInviteCommand);
			}
		}

		/// <summary>
		/// The starting icons match the page-0 selected state that OnPageSelected sets.
		/// </summary>
		private void SetIconsToTab()
		{
			TabLayout.GetTabAt(0).SetIcon(Resource.Drawable.ditty_friend_selected);
			TabLayout.GetTabAt(1).SetIcon(Resource.Drawable.ditty_twiiter);
			TabLayout.GetTabAt(2).SetIcon(Resource.Drawable.ditty_facebook);
			TabLayout.GetTabAt(3).SetIcon(Resource.Drawable.ditty_contacts);
		}

		public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
		{
		}

		public void OnPageScrollStateChanged(int state)
		{

		}
		/// <summary>
		/// Each case sets the selected icon only on its own tab, resets the other three, sets the
		/// indicator color and syncs the view model. For example, swiping to position 2 gives tab 2
		/// its selected icon, sets SelectedFriends to Facebook and logs the matching view.
		/// Positions outside 0–3 do nothing.
		/// </summary>
		public void OnPageSelected(int position)
		{

			switch (position)
			{
				case 0:
					TabLayout.GetTabAt(0).SetIcon(Resource.Drawable.ditty_friend_selected);
					TabLayout.SetSelectedTabIndicatorColor(Color.ParseColor("#fe4664"));
					TabLayout.GetTabAt(1).SetIcon(Resource.Drawable.ditty_twiiter);
					TabLayout.GetTabAt(2).SetIcon(Resource.Drawable.ditty_facebook);
					TabLayout.GetTabAt(3).SetIcon(Resource.Drawable.ditty_contacts);
					// Setting the view model here feeds back through the binding to SetSelectedTab
					// with the same index.
					ViewModelFindFriends.SelectedFriends = FriendsType.Ditty;
					Locator.AnalyticsService.TrackViewAppeared("Find Friends_Suggested");
					break;
				case 1:
					TabLayout.GetTabAt(0).SetIcon(Resource.Drawable.ditty_friendss);
					TabLayout.SetSelectedTabIndicatorColor(Color.ParseColor("#4099ff"));
					TabLayout.GetTabAt(1).SetIcon(Resource.Drawable.ditty_twiiter_selected);
					TabLayout.GetTabAt(2).SetIcon(Resource.Drawable.ditty_facebook);
					TabLayout.GetTabAt(3).SetIcon(Resource.Drawable.ditty_contacts);
					ViewModelFindFriends.SelectedFriends = FriendsType.Twitter;
					Locator.AnalyticsService.TrackViewAppeared("Find Friends_Twitter");
					break;
				case 2:
					TabLayout.GetTabAt(0).SetIcon(Resource.Drawable.ditty_friendss);
					TabLayout.SetSelectedTabIndicatorColor(Color.ParseColor("#48639f"));
					TabLayout.GetTabAt(1).SetIcon(Resource.Drawable.ditty_twiiter);
					TabLayout.GetTabAt(2).SetIcon(Resource.Drawable.ditty_facebook_selected);
					TabLayout.GetTabAt(3).SetIcon(Resource.Drawable.ditty_contacts);
					ViewModelFindFriends.SelectedFriends = FriendsType.Facebook;
					Locator.AnalyticsService.TrackViewAppeared("Find Friends_Facebook");
					break;
				case 3:
					TabLayout.GetTabAt(0).SetIcon(Resource.Drawable.ditty_friendss);
					TabLayout.SetSelectedTabIndicatorColor(Color.ParseColor("#fe4664"));
					TabLayout.GetTabAt(1).SetIcon(Resource.Drawable.ditty_twiiter);
					TabLayout.GetTabAt(2).SetIcon(Resource.Drawable.ditty_facebook);
					TabLayout.GetTabAt(3).SetIcon(Resource.Drawable.ditty_contact_selected);
					ViewModelFindFriends.SelectedFriends = FriendsType.Contacts;
					Locator.AnalyticsService.TrackViewAppeared("Find Friends_Contacts");
					break;

			}
		}

		/// <summary>
		/// The Home (up) button runs the view model's back command, and the item is still passed to
		/// the base handler.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Android.Resource.Id.Home:
					ViewModelFindFriends.NavigateBackCommand.Execute(null);
					break;
			}
			return base.OnOptionsItemSelected(item);
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
			// Called after base.OnBackPressed so the custom slide animation replaces the default
			// exit transition.
			OverridePendingTransition(Resource.Animation.popinLeft, Resource.Animation.popoutRight);
		}

		protected override void OnStart()
		{
			base.OnStart();
		}
		protected override void OnStop()
		{
			base.OnStop();
		}
		protected override void OnPause()
		{
			base.OnPause();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
		}
		protected override void OnResume()
		{
			base.OnResume();
			// Logs on every resume, not only the first time, so returning to this screen records
			// it again.
			Locator.AnalyticsService.TrackViewAppeared("Find Friends Page");
			Locator.AnalyticsService.EnterState("FindFriends");
		}
		protected override void OnRestart()
		{
			base.OnRestart();
		}
	}

	/// <summary>
	/// Supplies the four friend-list fragments. As a state pager adapter, it creates a fragment
	/// each time GetItem is called for a page.
	/// </summary>
	public class FindFriendsPagerAdapter : FragmentStatePagerAdapter
	{
		public FindFriendsPagerAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm) {}

		public override int Count
		{
			get
			{
				return 4;
			}
		}
		
		/// <summary>
		/// The position order must match the FriendsType mapping used by the activity. Indexes past
		/// 3 return null.
		/// </summary>
		public override Android.Support.V4.App.Fragment GetItem(int position)
		{
			switch (position)
			{
				case 0:
					return new DittyFriendsFragment();
				case 1:
					return new TwitterFriendsFragment();
				case 2:
					return new FacebookFriendsFragment();
				case 3:
					return new PhoneContactsFragment();
				default:
					return null;
			}
		}

		/// <summary>
		/// Returning no title leaves the tabs with only the icons the activity assigns.
		/// </summary>
		public override ICharSequence GetPageTitleFormatted(int position)
		{
			return null;
		}
	}
}
