/*
 * Runs a permission onboarding sequence of cards for photo, push notification and contacts access.
 * DittyPermissionTypeCommand requests the permission for CurrentPermissionType, and
 * SkipForNowCommand moves on without asking. Both reach SetNextView, which sets the next card's
 * type on the view service, or finishes the flow after contacts. Finishing hides the view and
 * saves the local document "permissionsOnboarding" as a completion marker.
 * CheckPermissionsAndSetPermissionCardWhenNeeded reads that marker to decide whether onboarding is
 * needed, and RemovePermissionsOnboardingLocalDocument deletes it so the flow can run again.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using GalaSoft.MvvmLight.Views;
using Ditty.Common;
using Ditty.Common.Enums;

using CommonServiceLocator;

namespace Ditty.ViewModel
{
	public class PermissionsOnBoardingViewModel : GenericViewModel 
	{
		private IPermissionsService permissionsService;
		private IPushPermissionsService pushPermissionsService;

		/// <summary>
		/// Resolved through the service locator on every access; this class keeps no reference to
		/// it.
		/// </summary>
		private FindFriendsViewModel ViewModelFindFriends => ServiceLocator.Current.GetInstance<FindFriendsViewModel>();

		/// <summary>
		/// The commands and SetNextView read this to choose what to request and which card follows;
		/// no code in this class assigns it.
		/// </summary>
		public DittyPermissionType CurrentPermissionType { get; set; }
		/// <summary>
		/// Page key that NavigateToFindFriendsScreen navigates to; callers may replace it before
		/// the flow finishes.
		/// </summary>
		public string FindFriendsTargetPage = "FindFriendsView";

		public PermissionsOnBoardingViewModel ()
		{
			this.permissionsService = Locator.PermissionsService;
			this.pushPermissionsService = Locator.PushPermissionsService;
		}

		/// <summary>
		/// True only for Authorized; any other state, or a type outside the three cases, gives
		/// false.
		/// </summary>
		public bool HasPermission(DittyPermissionType permissionType)
		{
			switch (permissionType)
			{
			case DittyPermissionType.Photo:
				return permissionsService.HasPhotoPermission() == UserPermission.Authorized;

			case DittyPermissionType.PushNotification:
				return pushPermissionsService.HasPushPermission() == UserPermission.Authorized;

			case DittyPermissionType.Contacts:
				return permissionsService.HasContactsPermission() == UserPermission.Authorized;
			}

			return false;
		}

		/// <summary>
		/// True for any state other than NotDetermined, so a denial counts as determined; unknown
		/// types give false.
		/// </summary>
		public bool HasPermissionDetermined(DittyPermissionType permissionType)
		{
			switch (permissionType)
			{
			case DittyPermissionType.Photo:
				return permissionsService.HasPhotoPermission() != UserPermission.NotDetermined;

			case DittyPermissionType.PushNotification:
				return pushPermissionsService.HasPushPermission() != UserPermission.NotDetermined;

			case DittyPermissionType.Contacts:
				return permissionsService.HasContactsPermission() != UserPermission.NotDetermined;
			}

			return false;
		}

		#region COMMANDS

		private RelayCommand dittyPermissionTypeCommand;

		public RelayCommand DittyPermissionTypeCommand
		{
			get
			{
				// Built on first access and cached, so bindings always get the same command
				// instance.
				return dittyPermissionTypeCommand ?? (
					dittyPermissionTypeCommand = new RelayCommand(
						() =>
					{
						try
						{
							// Analytics label; it stays empty when CurrentPermissionType matches
							// none of the cases.
							var permissionType = string.Empty;

							switch (CurrentPermissionType)
							{
							case DittyPermissionType.Photo:
								permissionType = "Photo";

								// An earlier photo denial skips the request and advances to the
								// next card.
								if (permissionsService.HasPhotoPermission() == UserPermission.Denied)
								{
									SetNextView();
								}
								else
								{
									// Granting and denying both advance the same way.
									Action deniedAction = SetNextView;
									permissionsService.RequestPhotoPermission(SetNextView, deniedAction);
								}
								break;
							case DittyPermissionType.PushNotification:
								permissionType = "Push";

								// Unlike photo and contacts, a denied push permission does not
								// advance; the user is asked to open settings, using the view's
								// ensure-permission title and message, and the push card stays.
								if (pushPermissionsService.HasPushPermission() == UserPermission.Denied)
								{
									permissionsService.PromptToOpenSettings(Locator.PermissionsOnBoardingViewService.GetEnsurePermissionTitle(), Locator.PermissionsOnBoardingViewService.GetEnsurePermissionMessage());
								}
								else
								{
									Action deniedAction = SetNextView;
									pushPermissionsService.RequestPushNotificationPermission(SetNextView, deniedAction);
								}
								break;
							case DittyPermissionType.Contacts:
								permissionType = "Contacts";

								if (permissionsService.HasContactsPermission() == UserPermission.Denied)
								{
									SetNextView();
								}
								else
								{
									// A grant goes through SetNextView, whose Contacts case hides
									// the view and opens find friends; a denial does the same
									// through ContactsPermissionDeclined.
									permissionsService.RequestContactsPermission(SetNextView, ContactsPermissionDeclined);
								}
								break;
							}

							// Sent after the request or prompt call returns; any exception in this
							// command is reported to the crash log instead of being thrown.
							Locator.AnalyticsService.TrackEvent("Permission Selected", new Dictionary<string, string>() { { "Permission Type", permissionType } }, false);
						}
						catch (Exception ex)
						{
							Locator.CrashLogService.Report(ex);
						}
					}
					));
			}
		}

		private RelayCommand skipForNowCommand;

		public RelayCommand SkipForNowCommand
		{
			get
			{
				return skipForNowCommand ?? (
					skipForNowCommand = new RelayCommand(
						() =>
					{
						try
						{
							// Skipping photo or push advances exactly as a denial would; every
							// type other than Photo is logged as "Push".
							if (CurrentPermissionType != DittyPermissionType.Contacts)
							{
								var permissionType = "Push";

								if (CurrentPermissionType == DittyPermissionType.Photo)
								{
									permissionType = "Photo";
								}
								Locator.AnalyticsService.TrackEvent("Permission Skipped", new Dictionary<string, string>() { { "Permission Type", permissionType } }, false);
								SetNextView();
							}
							else
							{
								Locator.AnalyticsService.TrackEvent("Permission Skipped", new Dictionary<string, string>() { { "Permission Type", "Contacts" } }, false);
								// Skipping contacts does not open find friends; it goes to the
								// sign-up service's navigation key, or back from the profile
								// picture page.
								NavigateToNextPage();
								// The card is hidden only when the current page key equals the
								// sign-up navigation key, or when that key is null or empty.
								if (Locator.NavigationService.CurrentPageKey == Locator.LoginSignUpViewService.GetNavigationKey() || string.IsNullOrEmpty(Locator.LoginSignUpViewService.GetNavigationKey()))
								{
									Locator.PermissionsOnBoardingViewService.Hide();
								}
								// Saving the marker makes
								// CheckPermissionsAndSetPermissionCardWhenNeeded return true from
								// then on.
								DataAccess.Instance.CbManager.SaveLocalDoc("permissionsOnboarding");
							}
						}
						catch (Exception ex)
						{
							Locator.CrashLogService.Report(ex);
						}
					}
					));
			}
		}

		private void SetNextView()
		{
			// Runs on the UI thread because it changes the view. Example: on Photo with push still
			// NotDetermined the next card is PushNotification; with push already denied it goes
			// straight to Contacts.
			DispatcherHelper.CheckBeginInvokeOnUI(
				() =>
			{
				switch (CurrentPermissionType)
				{
				case DittyPermissionType.Photo:
					if (HasPermissionDetermined(DittyPermissionType.PushNotification) == false)
					{
						Locator.PermissionsOnBoardingViewService.SetPermissionType(DittyPermissionType.PushNotification);
					}
					else
					{
						Locator.PermissionsOnBoardingViewService.SetPermissionType(DittyPermissionType.Contacts);
					}
					break;
				case DittyPermissionType.PushNotification:
					Locator.PermissionsOnBoardingViewService.SetPermissionType(DittyPermissionType.Contacts);
					break;
				case DittyPermissionType.Contacts:
					HideCurrentView();
					NavigateToFindFriendsScreen();
					break;
				}
			});
		}

		private void ContactsPermissionDeclined()
		{
			DispatcherHelper.CheckBeginInvokeOnUI(
				() =>
				{
					HideCurrentView();
					NavigateToFindFriendsScreen();
				});
		}

		/// <summary>
		/// Hiding and saving the marker together keep onboarding from showing again once it has
		/// finished.
		/// </summary>
		private void HideCurrentView()
		{
			Locator.PermissionsOnBoardingViewService.Hide();
			DataAccess.Instance.CbManager.SaveLocalDoc("permissionsOnboarding");
		}

		private void NavigateToFindFriendsScreen()
		{
			try
			{
				// Contacts is the default; a logged-in session replaces it based on the login
				// type.
				ViewModelFindFriends.SelectedFriends = FriendsType.Contacts;
				// From ShareView the next screen key is left unchanged; from any other page, find
				// friends continues to MainFeedView.
				if (Locator.NavigationService.CurrentPageKey != "ShareView")
				{
					ViewModelFindFriends.NextScreenKey = "MainFeedView";
				}
				if (DAL.SessionManager.Instance.IsLoggedIn)
				{
					switch (DAL.SessionManager.Instance.UserSession.LoginType)
					{
					case LoginType.Email:
						ViewModelFindFriends.SelectedFriends = FriendsType.Contacts;
						break;
					case LoginType.Facebook:
						ViewModelFindFriends.SelectedFriends = FriendsType.Facebook;
						break;
					case LoginType.Twitter:
						ViewModelFindFriends.SelectedFriends = FriendsType.Twitter;
						break;
					default:
						ViewModelFindFriends.SelectedFriends = FriendsType.Contacts;
						break;
					}
				}
				Locator.NavigationService.NavigateTo(FindFriendsTargetPage, null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
			}
			catch (Exception ex)
			{
				Locator.CrashLogService.Report(ex);
			}
		}

		private void NavigateToNextPage()
		{
			try
			{
				// With a sign-up navigation key, navigate there; without one, go back only from
				// TakeYourProfilePicView, and otherwise do nothing.
				if (string.IsNullOrEmpty(Locator.LoginSignUpViewService.GetNavigationKey())
				    == false)
				{
					Locator.NavigationService.NavigateTo(Locator.LoginSignUpViewService.GetNavigationKey(), null, PageAnimationDirection.MoveLeft, PageAnimationDirection.None);
				}
				else
				{
					if (Locator.NavigationService.CurrentPageKey == "TakeYourProfilePicView")
					{
						Locator.NavigationService.GoBack(PageAnimationDirection.None, PageAnimationDirection.MoveRight);
					}
				}
			}
			catch (Exception ex)
			{
				Locator.CrashLogService.Report(ex);
			}
		}

		#endregion

		#region INITIAL SCREEN


		/// <summary>
		/// Returns false, meaning onboarding is needed, only when the marker document is missing.
		/// The first card is then PushNotification unless push is Authorized; a denied push still
		/// gets the card, and photo is never chosen here. Returns true when the marker exists or
		/// when an exception is caught.
		/// </summary>
		public bool CheckPermissionsAndSetPermissionCardWhenNeeded()
		{
			try
			{
				if (DataAccess.Instance.CbManager.DocExist("permissionsOnboarding", true) == false)
				{
					if (HasPermission(DittyPermissionType.PushNotification) == false)
					{
						Locator.PermissionsOnBoardingViewService.SetPermissionType(DittyPermissionType.PushNotification);
					}
					else
					{
						Locator.PermissionsOnBoardingViewService.SetPermissionType(DittyPermissionType.Contacts);
					}
					return false;
				}
			}
			catch (Exception ex)
			{
				Locator.CrashLogService.Report(ex);
			}
			return true;
		}

		public void RemovePermissionsOnboardingLocalDocument()
		{
			// With the marker removed, the next check returns false and the onboarding cards are
			// set up again.
			if (DataAccess.Instance.CbManager.DocExist("permissionsOnboarding", true))
			{
				DataAccess.Instance.CbManager.RemoveLocalDocument("permissionsOnboarding");
			}
		}


		#endregion
	}
}
