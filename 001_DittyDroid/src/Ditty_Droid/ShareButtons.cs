/*
 * Shows an inline, non-editable caption field and share buttons, and opens a full-screen
 * ShareCaptionDialog when the caption is tapped. The inline field and the dialog's entry are both
 * bound two-way to ShareViewModel.CaptionText, so text typed in the dialog appears inline. The
 * dialog's private and post buttons close it and fire commands on SaveFeedViewModel and
 * ShareViewModel. A global layout listener on the dialog's layout tracks the soft keyboard and
 * dismisses the dialog once the keyboard hides.
 */
using System;

using Android.Content;
using Android.Net;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;

using Ditty.ViewModel;
using Ditty.Common;


using Android.Gms.Common.Apis;
using Com.Facebook.Appevents;

using System.Collections.Generic;

using GalaSoft.MvvmLight.Helpers;

using Java.Text;
using Ditty.Common.Enums;

using Android.Text;
using Android.Views.InputMethods;

namespace Ditty_Droid
{
	public class ShareButtons : RelativeLayout, ViewTreeObserver.IOnGlobalLayoutListener
	{
		private DittyButton _buttonPrivate;
		private DittyButton _buttonPost;

		private EditText _textCaption;
		public EditText TextCaption {
			get {
				if (_textCaption == null) {
					// Searches this view's inflated children, so it must not run before Inflate in
					// Initialize.
					_textCaption = FindViewById<EditText> (Resource.Id.ssCaption);
				}
				return _textCaption;
			}
		}

		private EditText _entryCaption;
		private LinearLayout _viewAroundEntry;
		private TextView _textCaptionLength;

		public DittyButton ButtonPrivate {
			get {
				if (_buttonPrivate == null) {
					_buttonPrivate = FindViewById<DittyButton> (Resource.Id.ssbPrivate);
				}
				return _buttonPrivate;
			}
		}

		public DittyButton ButtonPost {
			get {
				if (_buttonPost == null) {
					_buttonPost = FindViewById<DittyButton> (Resource.Id.ssbPost);
				}
				return _buttonPost;
			}
		}

		private RelativeLayout captionLayout;

		private ShareCaptionDialog _captionDialog;

		public ShareCaptionDialog CaptionDialog {
			get { return _captionDialog; }
			set { _captionDialog = value; }
		}



		/// <summary>
		/// Null unless the ShareActivity constructor was used, and every keyboard toggle checks it
		/// first.
		/// </summary>
		ShareActivity activity;

		public ShareButtons (Context context) : base (context)
		{
			Initialize ();
		}

		public ShareButtons (Context context, ShareActivity activity) : base (context)
		{   
			// Assigned before Initialize so that the activity check inside Initialize sees the
			// value.
			this.activity = activity;
			Initialize ();
		}

		public ShareButtons (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Initialize ();
		}


		public ShareButtons (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			Initialize ();
		}

		private readonly List<Binding> bindings = new List<Binding> ();

		public ShareViewModel ViewModelShare {
			get { return App.Locator.Share; }
		}

		private SaveFeedViewModel ViewModelSaveFeed {
			get { return App.Locator.SaveFeed; }
		}

		private void Initialize ()
		{
			Inflate (Context, Resource.Layout.sharebuttons_layout, this);
			CaptionDialog = new ShareCaptionDialog (Context, Android.Resource.Style.ThemeNoTitleBarFullScreen);
			// These share ids with ButtonPrivate and ButtonPost but are looked up in the dialog,
			// so they are the dialog's own buttons.
			DittyButton captionPrivateButton = CaptionDialog.FindViewById<DittyButton> (Resource.Id.ssbPrivate);
			DittyButton captionPostButton = CaptionDialog.FindViewById<DittyButton> (Resource.Id.ssbPost);

			captionLayout = CaptionDialog.FindViewById<RelativeLayout> (Resource.Id.imageLayout);
			captionLayout.ViewTreeObserver.AddOnGlobalLayoutListener (this);

			// Not focusable, so a tap opens the dialog through Click instead of editing inline.
			TextCaption.Focusable = false;
			TextCaption.Clickable = true;
			TextCaption.Click += TextCaption_Click;

			captionPrivateButton.Click += (sender, e) => {
				HideOverlay ();
			};

			captionPostButton.Click += (sender, e) => {
				HideOverlay ();
			};

			if (activity != null) {
				activity.ToggleKeyboard (false, TextCaption);
			}

			captionPrivateButton.SetCommand ("Click", ViewModelSaveFeed.SavePrivateButtonCommand);
			captionPostButton.SetCommand ("Click", ViewModelSaveFeed.PostsButtonCommand);

			// The same command runs for both buttons, and the sharePrivate or sharePublic
			// parameter tells them apart.
			captionPrivateButton.SetCommand (nameof (DittyButton.Click), ViewModelShare.ShareIfLoggedInCommand, ViewModelShare.sharePrivate);
			captionPostButton.SetCommand (nameof (DittyButton.Click), ViewModelShare.ShareIfLoggedInCommand, ViewModelShare.sharePublic);

			_textCaptionLength = CaptionDialog.FindViewById<TextView> (Resource.Id.captionText);
			_entryCaption = CaptionDialog.FindViewById<EditText> (Resource.Id.ssCaption);
			_viewAroundEntry = CaptionDialog.FindViewById<LinearLayout> (Resource.Id.cardLayout);

			_entryCaption.TextChanged += TextCaption_TextChanged;
			_entryCaption.ShowSoftInputOnFocus = true;
			_entryCaption.KeyPress += (sender, e) => {
				// Only Enter is consumed, closing the keyboard and the dialog; other keys fall
				// through to normal typing.
				e.Handled = false;
				if (e.KeyCode == Keycode.Enter) {
					e.Handled = true;
					if (activity != null) {
						activity.ToggleKeyboard (false, _entryCaption);
						IsKeyBoardUp = false;
					}
					if (CaptionDialog.IsShowing) {
						CaptionDialog.Dismiss ();
					}
				}
			};

			_viewAroundEntry.Click += delegate {
				HideOverlay ();
			};

			bindings.Add (this.SetBinding (() => ViewModelShare.CaptionText, () => TextCaption.Text, BindingMode.TwoWay));
			bindings.Add (this.SetBinding (() => ViewModelShare.CaptionText, () => _entryCaption.Text, BindingMode.TwoWay));
		}

		private void TextCaption_Click (object sender, EventArgs e)
		{
			// Resets the video and sets the play icon before the caption dialog covers the screen.
			DittyManager.Instance.ResetVideo();

			ViewModelShare.ReplayButtonStateProperty = ReplayButtonState.PlayIcon;
			ShowOverlay ();
		}

		private void TextCaption_TextChanged (object sender, Android.Text.TextChangedEventArgs e)
		{
			// Displays the current length against 110, so 42 characters shows "42/110". It does
			// not limit input.
			_textCaptionLength.Text = string.Format ("{0}/110", _entryCaption.Text.Length);
		}

		private void ShowOverlay ()
		{
			CaptionDialog.Show ();
		}

		private void HideOverlay ()
		{
			if (activity != null) {
				activity.ToggleKeyboard (false, _entryCaption);
			}

			if (CaptionDialog.IsShowing) {
				CaptionDialog.Dismiss ();
			}
		}

		#region IOnGlobalLayoutListener
		private bool IsKeyBoardUp;

		public void OnGlobalLayout ()
		{
			// Compares this view's root height with the dialog layout's height. A gap above the
			// threshold marks the keyboard as up, and the first layout after the gap closes
			// dismisses the dialog.
			int heightDiff = RootView.Height - captionLayout.Height;
			if (heightDiff > AndroidUtils.ConvertDpToPixels (200)) { // if more than 200 dp, it's probably a keyboard...
				IsKeyBoardUp = true;
			} else if (IsKeyBoardUp) {
				CaptionDialog.Dismiss ();
				IsKeyBoardUp = false;
			}
		}
		#endregion


	}
}
