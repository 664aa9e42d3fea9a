namespace Ditty.ViewModel
{
    /// <summary>
    /// The videos that play behind the onboarding pages, by resource name.
    /// </summary>
    public class OnboardingVideoModel
    {
        public string video1 { get; set; }
    }
}
