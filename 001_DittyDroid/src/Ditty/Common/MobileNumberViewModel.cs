using System.Collections.Generic;

using Ditty.ViewModel;
using Ditty.DAL;
using Ditty.DataAccessLayer;

namespace Ditty.Common
{
	// The mobile number of the private profile: the country picked from CountryCodeManager's list
	// ("US - United States") gives the dialling code that starts the number.
	public class MobileNumberViewModel : GenericViewModel
	{
		#region members
		private string _countryCodeText = string.Empty;
		private string _mobileNumberText = string.Empty;
		private List<string> _countryCodes = new List<string>();
		#endregion

		#region properties

		/// <summary>
		/// The country code picked ("US"), empty until one is picked.
		/// </summary>
		public string CountryCodeText
		{
			get { return _countryCodeText; }
			set { Set(ref _countryCodeText, value); }
		}

		/// <summary>
		/// The dialling code of the picked country ("+1"), which the number starts with.
		/// </summary>
		public string MobileNumberText
		{
			get { return _mobileNumberText; }
			set { Set(ref _mobileNumberText, value); }
		}

		/// <summary>
		/// The countries to pick from, as "code - name".
		/// </summary>
		public List<string> CountryCodes
		{
			get { return _countryCodes; }
			set { Set(ref _countryCodes, value); }
		}

		#endregion

		#region methods

		public MobileNumberViewModel()
		{
			Title = Locator.StringService.GetString("page_title_mobile_number");
		}

		public override void EnterWrapper()
		{
			base.EnterWrapper();

			CountryCodeManager.Instance.Init();
			CountryCodes = CountryCodeManager.Instance.GetAllCountries();
		}

		public override void LeaveWrapper()
		{
			base.LeaveWrapper();

			AccountManager.Instance.SetPrivateProfile();
		}

		/// <summary>
		/// The country picked in the list ("US - United States").
		/// </summary>
		public void HandleCountryChanged(string country)
		{
			var code = CodeOf(country);
			var tele = CountryCodeManager.Instance.GetTeleForLocalCode(code);

			CountryCodeText = code;
			MobileNumberText = string.IsNullOrEmpty(tele) ? string.Empty : (tele.StartsWith("+") ? tele : "+" + tele);
		}

		/// <summary>
		/// The place of the country code in CountryCodes, or 0 when it is not there.
		/// </summary>
		public int IndexOfLocaleCountry(string countryCode)
		{
			var index = CountryCodes.FindIndex(country => CodeOf(country) == countryCode);
			return index < 0 ? 0 : index;
		}

		static string CodeOf(string country)
		{
			if (string.IsNullOrEmpty(country))
			{
				return string.Empty;
			}

			var separator = country.IndexOf(" - ", System.StringComparison.Ordinal);
			return separator < 0 ? country : country.Substring(0, separator);
		}

		#endregion
	}
}
