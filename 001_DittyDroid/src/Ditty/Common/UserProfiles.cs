/*
 * Maps two kinds of user profile between a Couchbase Lite document's user properties and bindable
 * view-model objects. In each class, Initialize copies named keys from the document into
 * properties, and ToDictionary writes the same keys back out, so its output can be stored as
 * document properties and read again by Initialize. Most properties go through the MVVM Light Set
 * helper so bound views hear of changes, while AccountId and ProfileType are plain auto-properties
 * and raise no notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Couchbase.Lite;
using GalaSoft.MvvmLight;
using Newtonsoft.Json.Linq;

namespace Ditty.Common
{
	public class PrivateProfile : ViewModelBase
	{
		public PrivateProfile ()
		{
		}

		/// <summary>
		/// Converts the user properties to a JObject and looks up each key; a missing key yields an
		/// empty string, zero or false rather than throwing. A null document, null properties or an
		/// empty property set take the fallback path below instead. A dittyCount that is not an
		/// integer string makes Convert.ToInt32 throw FormatException: "7" gives 7, but "7.5"
		/// throws.
		/// </summary>
		public void Initialize (Document doc)
		{
			if (doc != null && doc.UserProperties != null && doc.UserProperties.Count > 0) {
				JObject jo = JObject.FromObject (doc.UserProperties);
				AccountId = jo.SelectToken ("account") != null ? jo.SelectToken ("account").ToString () : "";
				EMail = jo.SelectToken ("email") != null ? jo.SelectToken ("email").ToString () : "";
				PhoneNumber = jo.SelectToken ("phone") != null ? jo.SelectToken ("phone").ToString () : "";
				BirthDay = jo.SelectToken ("birthDay") != null ? jo.SelectToken ("birthDay").ToString () : "";
				ProfileType = jo.SelectToken ("type") != null ? jo.SelectToken ("type").ToString () : "";
				Gender = jo.SelectToken ("gender") != null ? jo.SelectToken ("gender").ToString () : "";
				AgeRange = jo.SelectToken ("ageRange") != null ? jo.SelectToken ("ageRange").ToString () : "";
				DittyCount = jo.SelectToken ("dittyCount") != null ? Convert.ToInt32 (jo.SelectToken ("dittyCount").ToString ()) : 0;
				FilterContent = jo.SelectToken ("filterContent") != null ? jo.SelectToken ("filterContent").ToObject<bool> () : false;
				return;
			}
			// Fallback for a missing or empty document: the string fields and the filter flag are
			// cleared, while DittyCount keeps its current value.
			AccountId = "";
			EMail = "";
			PhoneNumber = "";
			BirthDay = "";
			ProfileType = "";
			Gender = "";
			AgeRange = "";
			FilterContent = false;
		}

		/// <summary>
		/// Builds a new dictionary with the same keys Initialize reads, so a profile survives a
		/// save and reload; each key is added once, so Add never meets a duplicate key.
		/// </summary>
		public Dictionary<string, object> ToDictionary ()
		{
			Dictionary<string, object> dictionary = new Dictionary<string, object> ();
			dictionary.Add ("account", AccountId);
			dictionary.Add ("email", EMail);
			dictionary.Add ("phone", PhoneNumber);
			dictionary.Add ("birthDay", BirthDay);
			dictionary.Add ("type", ProfileType);
			dictionary.Add ("gender", Gender);
			dictionary.Add ("ageRange", AgeRange);
			dictionary.Add ("dittyCount", DittyCount);
			dictionary.Add ("filterContent", FilterContent);
			return dictionary;
		}

		string _eMail = String.Empty;

		public string AccountId{ get; set; }

		public string EMail {
			get {
				return _eMail;
			}
			// Set assigns the field and raises PropertyChanged only when the new value differs
			// from the current one; the other Set-backed properties below behave the same way.
			set { Set (ref _eMail, value); }
		}

		string _phoneNumber = String.Empty;

		public string PhoneNumber {
			get {
				return _phoneNumber;
			}
			set { Set (ref _phoneNumber, value); }
		}

		string _birthDay = String.Empty;

		public string BirthDay {
			get {
				return _birthDay;
			}
			set { Set (ref _birthDay, value); }
		}

		string _gender = String.Empty;

		public string Gender {
			get {
				return _gender;
			}
			set { Set (ref _gender, value); }
		}

		string _ageRange = String.Empty;

		public string AgeRange {
			get {
				return _ageRange;
			}
			set { Set (ref _ageRange, value); }
		}

		int _dittyCount = 0;

		public int DittyCount {
			get {
				return _dittyCount;
			}
			set { Set (ref _dittyCount, value); }
		}

		bool _filterContent = false;

		public bool FilterContent {
			get {
				return _filterContent;
			}
			set { Set (ref _filterContent, value); }
		}

		public string ProfileType { get; set; }
	}

	public class PublicProfile : ViewModelBase
	{
		public PublicProfile ()
		{
		}

		/// <summary>
		/// Same pattern as the private profile: missing keys become empty strings, and a null or
		/// empty document clears all five properties.
		/// </summary>
		public void Initialize (Document doc)
		{
			if (doc != null && doc.UserProperties != null && doc.UserProperties.Count > 0) {
				JObject jo = JObject.FromObject (doc.UserProperties);
				AccountId = jo.SelectToken ("account") != null ? jo.SelectToken ("account").ToString () : "";
				DisplayName = jo.SelectToken ("displayName") != null ? jo.SelectToken ("displayName").ToString () : "";
				UserName = jo.SelectToken ("userName") != null ? jo.SelectToken ("userName").ToString () : "";
				Photo = jo.SelectToken ("photo") != null ? jo.SelectToken ("photo").ToString () : "";
				ProfileType = jo.SelectToken ("type") != null ? jo.SelectToken ("type").ToString () : "";
				return;
			}
			AccountId = "";
			DisplayName = "";
			UserName = "";
			Photo = "";
			ProfileType = "";
		}

		public Dictionary<string, object> ToDictionary ()
		{
			Dictionary<string, object> dictionary = new Dictionary<string, object> ();
			dictionary.Add ("account", AccountId);
			dictionary.Add ("displayName", DisplayName);
			dictionary.Add ("userName", UserName);
			dictionary.Add ("photo", Photo);
			dictionary.Add ("type", ProfileType);
			return dictionary;
		}

		string _displayName = String.Empty;

		public string AccountId{ get; set; }

		public string DisplayName {
			get {
				return _displayName;
			}
			set { Set (ref _displayName, value); }
		}

		string _userName = String.Empty;

		public string UserName {
			get {
				return _userName;
			}
			set { Set (ref _userName, value); }
		}

		string _photo = String.Empty;

		public string Photo {
			get {
				return _photo;
			}
			set { Set (ref _photo, value); }
		}

		public string ProfileType { get; set; }
	}
}
