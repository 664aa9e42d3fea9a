using Ditty.Common;

namespace Ditty.ViewModel
{
    /// <summary>
    /// What the splash screen waits for before it opens the next screen: the content database,
    /// and whether the user has seen onboarding (the "mosaicViewed 2.4.0" flag that onboarding
    /// and settings save through the local preferences).
    /// </summary>
    public class SplashViewModel : GenericViewModel
    {
        public bool DataBaseReady
        {
            get { return DataAccess.Instance.DbReady; }
        }

        public bool OnboardingSeen
        {
            get { return Locator.LocalPrefsService.GetBool("mosaicViewed 2.4.0"); }
        }
    }
}
