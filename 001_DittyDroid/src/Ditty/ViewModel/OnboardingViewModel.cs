/*
 * Backs the onboarding screen: the constructor fills the terms link model and the video model, and
 * two commands each store the same boolean preference as true, navigate to the composition page
 * and record a button press with the analytics service. The skip command records before
 * navigating, and the lets-go command records after. Each lifecycle override calls its base first;
 * creation then runs Initialize, entering stamps a screen name onto the shared login buttons view
 * model, and leaving asks the account manager to update profiles.
 */
using GalaSoft.MvvmLight.Command;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.Model;
using Ditty.DAL;

namespace Ditty.ViewModel
{
    public class OnboardingViewModel : GenericViewModel
    {
        private OnboardingTermsModel _termsModel;
        public OnboardingTermsModel TermsModel
        {
            get { return _termsModel; }
            set { Set(() => TermsModel, ref _termsModel, value); }
        }

        private OnboardingVideoModel _videoModel;
        public OnboardingVideoModel VideoModel
        {
            get { return _videoModel; }
            set { Set(() => VideoModel, ref _videoModel, value); }
        }
        /// <summary>
        /// Read from the locator on every access rather than cached, so it always returns whatever
        /// instance the locator holds at that moment.
        /// </summary>
        private LogInButtonsViewModel LoginButtonViewVM
        {
            get
            {
                return Locator.LogInButtonsViewModel;
            }
        }
		
        /// <summary>
        /// Page key used by LetsGoCommand; SkipCommand writes the same key as a literal, so
        /// changing only this field makes the two commands go to different pages.
        /// </summary>
        public string LetsGoButtonTargetPage = "CompositionView";
        public string SettigsButtonTargetPage = "SettingsView";

        public OnboardingViewModel()
        {
            TermsModel = new OnboardingTermsModel("http://maker.example/ditty/legal/termsofservice", "http://maker.example/ditty/legal/eula", "http://maker.example/ditty/legal/privacypolicy");
            VideoModel = new OnboardingVideoModel();
            VideoModel.video1 = "OnboardingVideo01";
        }

        private RelayCommand _letsGoCommand;

        public RelayCommand LetsGoCommand
        {
            get
            {
                // Created on first access and then reused, so every binding gets the same command
                // instance.
                return _letsGoCommand ?? (_letsGoCommand = new RelayCommand(() =>
                {
                    Locator.LocalPrefsService.SaveBool("mosaicViewed 2.4.0", true);
                    Locator.NavigationService.NavigateTo(LetsGoButtonTargetPage, null, PageAnimationDirection.None, PageAnimationDirection.MoveDown);
                    Locator.AnalyticsService.TrackButtonPress("Onboarding Carousel Page", "Lets Go", false);
                }));
            }
        }
		
		private RelayCommand _skipCommand;

        public RelayCommand SkipCommand
        {
            get
            {
                return _skipCommand ?? (_skipCommand = new RelayCommand(() =>
                {
					// The last argument is true here, while LetsGoCommand passes false for the
					// same page label.
					Locator.AnalyticsService.TrackButtonPress("Onboarding Carousel Page", "Skip SignUp", true);
                    Locator.LocalPrefsService.SaveBool("mosaicViewed 2.4.0", true);
                    Locator.NavigationService.NavigateTo("CompositionView", null, PageAnimationDirection.None, PageAnimationDirection.MoveDown);
                }));
            }
        }

        private bool isLoginFacebookOrTwitterLogin = false;
        public bool IsLoginFacebookOrTwitterLogin
        {
            get { return isLoginFacebookOrTwitterLogin; }
            set { isLoginFacebookOrTwitterLogin = value; }
        }

        public override void CreateWrapper()
        {
            base.CreateWrapper();
            Initialize();
        }

        public override void LeaveWrapper()
        {
            base.LeaveWrapper();
            AccountManager.Instance.UpdateProfiles();
        }

        public override void EnterWrapper()
        {
            base.EnterWrapper();
            // Set again on every entry, overwriting any name another screen gave the shared view
            // model.
            LoginButtonViewVM.EntryScreenName = "OnboardingPage4";
        }

        public void Initialize()
        {
        }
    }
}
