namespace Ditty.Common
{
	/// <summary>
	/// Where the legal pages that the onboarding and the sign up link to are.
	/// </summary>
	public class OnboardingTermsModel
	{
		public string TermsURL { get; }

		public string EulaURL { get; }

		public string PrivacyURL { get; }

		public OnboardingTermsModel(string termsURL, string eulaURL, string privacyURL)
		{
			TermsURL = termsURL;
			EulaURL = eulaURL;
			PrivacyURL = privacyURL;
		}
	}
}
