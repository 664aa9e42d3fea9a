/*
 * An activity where the user picks a country calling code from a spinner and edits a mobile
 * number. The number box is bound two-way to the account's private profile phone number. Choosing
 * a country strips the old code prefix from that number and puts the view model's new prefix in
 * front. The view model's EnterWrapper runs before the layout is set and LeaveWrapper runs in
 * OnStop. At creation the spinner is preselected from the stored country code, or from the device
 * locale when none is stored.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Text;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.DAL;
using Java.Util;
using JimBobBennett.MvvmLight.AppCompat;
using Object = Java.Lang.Object;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
    [Activity(Label = "@string/page_title_mobile_number", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsAccountMobileNumberEntryActivity : DittyActivity
    {
        public MobileNumberViewModel ViewModelMobileNumber
        {
            get { return App.Locator.ChangeMobilenumber; }
        }

        Spinner _selectingCountries;

        public Spinner SelectingCountries
        {
            get { return _selectingCountries ?? (_selectingCountries = FindViewById<Spinner>(Resource.Id.specific_countries)); }
        }

        CheckBox _chkboxMobileNumber;

        public CheckBox CheckboxMobileNumber
        {
            get { return _chkboxMobileNumber ?? (_chkboxMobileNumber = FindViewById<CheckBox>(Resource.Id.chkbox_phone_number)); }
        }

        EditText _mobileNumberBox;

        public EditText MobileNumberBox
        {
            get { return _mobileNumberBox ?? (_mobileNumberBox = FindViewById<EditText>(Resource.Id.specific_mobile_no)); }
        }

        public string MobileNumberText
        {
            get { return MobileNumberBox.Text; }

            set
            {
                MobileNumberBox.Text = value;
                // Moves the caret to the end after each programmatic change; the value must not be
                // null.
                MobileNumberBox.SetSelection(value.Length);
            }
        }

        /// <summary>
        /// Keeps the bindings in a field so they stay referenced for as long as the activity lives.
        /// </summary>
        readonly System.Collections.Generic.List<GalaSoft.MvvmLight.Helpers.Binding> bindings = new System.Collections.Generic.List<GalaSoft.MvvmLight.Helpers.Binding>();

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ViewModelMobileNumber.EnterWrapper();
            SetContentView(Resource.Layout.SettingsAccountMobileNumberView);
            SetSupportActionBar(ActivityToolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            //Customize Action Bar
            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, DittyConstants.FontMontserratRegular);
            }

            MobileNumberBox.TextChanged += delegate
            {
                
            };

            //Handle country code change
            SelectingCountries.ItemSelected += Spinner_ItemSelected;

            // The spinner items are the view model's CountryCodes; Spinner_ItemSelected reads each
            // selected item back as a string.
            var adapter = new ArrayAdapter(this, Resource.Layout.SpinnerView, ViewModelMobileNumber.CountryCodes);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            SelectingCountries.Adapter = adapter;

            // TwoWay: edits in the box update PhoneNumber, and profile changes update the box,
            // including the prefix rewrite in Spinner_ItemSelected.
            bindings.Add(this.SetBinding(() => AccountManager.Instance.PrivateProfile.PhoneNumber,
                () => MobileNumberBox.Text,
                GalaSoft.MvvmLight.Helpers.BindingMode.TwoWay));

            // Runs after the adapter is attached, because SetSelection needs the items to be
            // present.
            Initialize();
        }

        /// <summary>
        /// Worked example: with the old prefix "+1" and the stored number "+15551234", removing the
        /// prefix gives "5551234". If HandleCountryChanged leaves "+44" as the prefix, the box
        /// becomes "+445551234".
        /// </summary>
        void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var itemSpinner = (Spinner)sender;
            // The position comes from the event, and the item is cast to string because the
            // adapter was built from string country codes.
            var getSelectedItem = (string)itemSpinner.GetItemAtPosition(e.Position);

            //Check if MobilNumber.Text already holds a country code, if so remove them before updating with the selected code
            if (!String.IsNullOrEmpty(ViewModelMobileNumber.MobileNumberText))
            {
                //Remove Country code
                MobileNumberText = AccountManager.Instance.PrivateProfile.PhoneNumber.Replace(ViewModelMobileNumber.MobileNumberText, string.Empty);
            }
            // Must run after the old prefix is removed and before the new one is added, since both
            // steps read ViewModelMobileNumber.MobileNumberText.
            ViewModelMobileNumber.HandleCountryChanged(getSelectedItem);
            MobileNumberText = string.Format("{0}{1}", ViewModelMobileNumber.MobileNumberText, MobileNumberText);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Plays the reverse slide as the activity closes; the toolbar's up arrow gets the same
            // animation through OnOptionsItemSelected.
            OverridePendingTransition(Resource.Drawable.reverse_slide_in, Resource.Drawable.reverse_slide_out);
        }

        void Initialize()
        {
            // no location selected yet
            if (ViewModelMobileNumber.CountryCodeText == string.Empty)
            {
                // An empty CountryCodeText means no country is stored, so the device locale's
                // country decides which item is selected.
                int indexOfItem = ViewModelMobileNumber.IndexOfLocaleCountry(Locale.Default.Country);
                SelectingCountries.SetSelection(indexOfItem);
            }
            else
            {
                // update spinner with country selected from profile

                int indexOfItem = ViewModelMobileNumber.IndexOfLocaleCountry(ViewModelMobileNumber.CountryCodeText);
                // Both branches select by IndexOfLocaleCountry; only the source of the country
                // string differs.
                SelectingCountries.SetSelection(indexOfItem);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnStop()
        {
            base.OnStop();

            // Ends the view model session begun by EnterWrapper in OnCreate.
            ViewModelMobileNumber.LeaveWrapper();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Treats the toolbar's up arrow as a back press.
            if (item.ItemId == Android.Resource.Id.Home)
                OnBackPressed();

            return base.OnOptionsItemSelected(item);
        }
    }
}
