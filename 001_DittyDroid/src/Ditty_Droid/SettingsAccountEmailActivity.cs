/*
 * Hosts the email-change screen. It binds the email EditText two-way to
 * ChangeEmailViewModel.EntryEmailText. Both the hardware back key and the toolbar home button go
 * to the view model's BackPressed command. CreateWrapper runs in OnCreate and LeaveWrapper runs in
 * every OnStop.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;


using GalaSoft.MvvmLight.Helpers;

using System.Collections.Generic;
using Ditty.Common;

namespace Ditty_Droid
{
	[Activity (
		Label = "@string/page_title_email",
		Theme = "@style/AppTheme",
		ScreenOrientation = ScreenOrientation.Portrait)]
	public class SettingsAccountEmailActivity : DittyActivity
	{
		public ChangeEmailViewModel ViewModelChangeEmail {
			get { return App.Locator.ChangeEmail; }
		}

		private EditText _textEmail;
		public EditText TextEntryEmail {
			get {
				if (_textEmail == null) {
					// The lookup only finds the view after SetContentView in OnCreate has inflated
					// the layout.
					_textEmail = FindViewById<EditText> (Resource.Id.ssEmail);
				}
				return _textEmail;
			}
		}

		/// <summary>
		/// Holds the MvvmLight bindings so they stay referenced for the activity's lifetime.
		/// </summary>
		private readonly List<Binding> bindings = new List<Binding>();
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			SetContentView (Resource.Layout.activity_settings_account_email);
			SetSupportActionBar (ActivityToolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
			SupportActionBar.SetDisplayShowHomeEnabled (true);
			if (ToolbarTitleTextView != null) {
				AndroidUtils.SetFont (ToolbarTitleTextView, "Regular");
			}

			bindings.Add (this.SetBinding (() => ViewModelChangeEmail.EntryEmailText, () => TextEntryEmail.Text, BindingMode.TwoWay));

			ViewModelChangeEmail.CreateWrapper ();
		}

		public override void OnBackPressed ()
		{
			// Base is not called, so leaving the screen depends entirely on what the command does.
			ViewModelChangeEmail.BackPressed.Execute (null);
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			ViewModelChangeEmail.LeaveWrapper ();
		}

		public override bool OnOptionsItemSelected (Android.Views.IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home) {
				ViewModelChangeEmail.BackPressed.Execute (null);
			}
			return base.OnOptionsItemSelected (item);
		}
	}
}
