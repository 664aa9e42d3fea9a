/*
 * Shows the sign-up and guest-share prompts as dialogs over the current activity and hides them on
 * request. Only one dialog is held at a time: each Show variant first calls Hide, which closes and
 * disposes a showing dialog and notifies HideMethodFired subscribers. The guest-share variant
 * forwards its share button's click to GuestShareClicked. The other variant builds a terms
 * sentence whose three phrases become bold links taken from the onboarding terms model. A page key
 * string is stored and returned for navigation callers.
 */
using System;
using Android.Support.V7.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Content;
using Android.Preferences;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using GalaSoft.MvvmLight.ExtendedHelpers;
using GalaSoft.MvvmLight.Platform;
using GalaSoft.MvvmLight.Views;
using GalaSoft.MvvmLight.Helpers;
using Refractored.Controls;
using FFImageLoading;
using FFImageLoading.Work;
using Ditty.DAL;
using Ditty.Common;
using Ditty.Model;
using Ditty.Network;
using JimBobBennett.MvvmLight.AppCompat;
using Button = Android.Widget.Button;
using View = Android.Views.View;

namespace Ditty_Droid
{
    public class LoginSignUpViewService : ILoginSignUpView
    {
        public event GuestShareEventHandler GuestShareClicked;
        public event HideEventHandler HideMethodFired;

        public string NavigationPageKey;

        Dialog guestUserDailogView;

        #region ILoginSignUpView implementation

        /// <summary>
        /// With no dialog held, nothing happens. When a dialog is held, HideMethodFired is raised
        /// even if that dialog is not showing, but only a showing dialog is closed, disposed and
        /// released.
        /// </summary>
        public void Hide()
        {
            if (GuestUserDailogView != null)
            {
                if (GuestUserDailogView.IsShowing)
                {
                    GuestUserDailogView.Hide();

                    GuestUserDailogView.Dispose();
                    GuestUserDailogView = null;
                }

                if(HideMethodFired != null)
                    HideMethodFired(null, null);
            }
        }

        public Dialog GuestUserDailogView
        {
            get { return guestUserDailogView; }

            set { guestUserDailogView = value; }
        }

        public void ShowForGuestShare(int resourceId)
        {
            Hide();
            // A new dialog is created on every call, so the click handlers below are attached once
            // per dialog.
            GuestUserDailogView = new Dialog(AppCompatActivityBase.CurrentActivity, 16973840);
            GuestUserDailogView.SetContentView(resourceId);
            // Not cancelable, so the back key and taps outside the dialog leave it open; only the
            // dismiss button closes it, through Hide.
            GuestUserDailogView.SetCancelable(false);

            // The layout passed as resourceId must contain both of these ids, or the lookups
            // return null and the Click wiring throws.
            var dismisButton = GuestUserDailogView.FindViewById<AppCompatImageButton>(Resource.Id.imagebutton_dismiss);
            var shareButton = GuestUserDailogView.FindViewById<DittyButton>(Resource.Id.DittyButton);

            dismisButton.Click += delegate {
                Hide();
            };

            // The dialog stays open after a share; whether to hide it is up to GuestShareClicked
            // subscribers.
            shareButton.Click += (sender, e) => {
                if (GuestShareClicked != null)
                    GuestShareClicked(sender, e);
            };

            // The window animation is set before Show so the slide-down applies to the opening.
            GuestUserDailogView.Window.Attributes.WindowAnimations = Resource.Style.SlideDownDialogAnimation;
            GuestUserDailogView.Show();
        }

        public void Show(int resourceId)
        {
            Hide();
            // This dialog is shown before its buttons and text are wired, so the setup below runs
            // on a visible dialog.
            GuestUserDailogView = new Dialog(AppCompatActivityBase.CurrentActivity, Resource.Style.Dialog_FullScreen);
            GuestUserDailogView.SetContentView(resourceId);
            GuestUserDailogView.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            GuestUserDailogView.Show();

            var dismisButton = GuestUserDailogView.FindViewById<AppCompatImageButton>(Resource.Id.imagebutton_dismiss);
            var termsView = GuestUserDailogView.FindViewById<TextView>(Resource.Id.terms);

            #region Terms and Conditions

            var firstPart = AppCompatActivityBase.CurrentActivity.Resources.GetString(Resource.String.tos_first_part);
            var agreeService = AppCompatActivityBase.CurrentActivity.Resources.GetString(Resource.String.tos_agree_service);
            var termsConditionEula = AppCompatActivityBase.CurrentActivity.Resources.GetString(Resource.String.tos_terms_condition_eula);
            var and = AppCompatActivityBase.CurrentActivity.Resources.GetString(Resource.String.tos_and);
            var privacyPolicy = AppCompatActivityBase.CurrentActivity.Resources.GetString(Resource.String.tos_privacy_policy);

            // Joined with single spaces; the span offsets below count exactly one character for
            // each space.
            var termsString = firstPart + " " + agreeService + " " + termsConditionEula + " " + and + " " + privacyPolicy;

            var spannableTermString = new SpannableString(termsString);

            OnboardingTermsModel onboardingModel = App.Locator.Onboarding.TermsModel;

            // Worked example: with part lengths 10, 16, 20, 3 and 14, the spans cover 11–27, 28–48
            // and 53–67 (end exclusive), and 67 is the full string length.
            var clickString = firstPart.Length + 1;
            
            //Clicking on Terms of Service
            spannableTermString.SetSpan(new URLSpan(onboardingModel.TermsURL), clickString, clickString + agreeService.Length, default(SpanTypes));
            // Bold is applied over the same range as the link, so each clickable phrase stands
            // out.
            spannableTermString.SetSpan(new StyleSpan(TypefaceStyle.Bold), clickString, clickString + agreeService.Length, default(SpanTypes));
            clickString += agreeService.Length + 1;

            //Clicking on Eula
            spannableTermString.SetSpan(new URLSpan(onboardingModel.EulaURL), clickString, clickString + termsConditionEula.Length, default(SpanTypes));
            spannableTermString.SetSpan(new StyleSpan(TypefaceStyle.Bold), clickString, clickString + termsConditionEula.Length, default(SpanTypes));
            // Skips the EULA phrase plus the "and" text and its spaces on either side, reaching
            // the start of the privacy phrase.
            clickString += termsConditionEula.Length + and.Length + 2;

            //Clicking Privacy Policy
            spannableTermString.SetSpan(new URLSpan(onboardingModel.PrivacyURL), clickString, clickString + privacyPolicy.Length, default(SpanTypes));
            spannableTermString.SetSpan(new StyleSpan(TypefaceStyle.Bold), clickString, clickString + privacyPolicy.Length, default(SpanTypes));

            // LinkMovementMethod makes the URLSpans respond to taps; without it the text only
            // shows as styled.
            termsView.MovementMethod = LinkMovementMethod.Instance;
            termsView.SetText(spannableTermString, TextView.BufferType.Spannable);

            #endregion

            // A Dialog has no dismiss handler of its own here, so Hide is what closes, disposes
            // and notifies.
            dismisButton.Click += delegate {
                Hide();
            };
        }

        public string GetNavigationKey()
        {
            return this.NavigationPageKey;
        }

        public void SetNavigationKey(string pageKey)
        {
            this.NavigationPageKey = pageKey;
        }
        #endregion
    }
}
