/*
 * Registers the splash and onboarding view models with SimpleIoc and exposes them as Locator
 * properties. RegisterStart is the first registration the ViewModelLocator constructor makes, and
 * each property returns the one shared instance of its type.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty.ViewModel
{
    public partial class ViewModelLocator
    {
        partial void RegisterStart()
        {
            SimpleIoc.Default.Register<SplashViewModel>();
            SimpleIoc.Default.Register<OnboardingViewModel>();
            SimpleIoc.Default.Register<PermissionsOnBoardingViewModel>();
        }

        public SplashViewModel Splash => ServiceLocator.Current.GetInstance<SplashViewModel>();
        public OnboardingViewModel Onboarding => ServiceLocator.Current.GetInstance<OnboardingViewModel>();
        public PermissionsOnBoardingViewModel PermissionsOnBoarding => ServiceLocator.Current.GetInstance<PermissionsOnBoardingViewModel>();
    }
}
